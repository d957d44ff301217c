/*
 * Moves the object from the local position it had on Awake along localPositionOffset, then snaps
 * back and repeats every localPositionOffsetDuration seconds. Each time the object is enabled, the
 * cycle restarts from that start position.
 */
using UnityEngine;

public class UIWalker : MonoBehaviour
{
    Vector3 startLocalPosition;
    public float startTime  ;
    public Vector3 localPositionOffset = new Vector3(1.0f, 0.0f, 0.0f);
    public float localPositionOffsetDuration = 0.5f;

    void Awake()
    {
        // Note localPosition is in parent space
        startLocalPosition = transform.localPosition;
    }

    void OnEnable()
    {
        startTime = Time.time;
        transform.localPosition = startLocalPosition;
    }

    /// <summary>
    /// With offset (1,0,0) and duration 0.5, at 0.6s elapsed Repeat gives 0.1, so x = start + 0.1.
    /// </summary>
    void Update()
    {
        // Note localPosition is in parent space
        transform.localPosition =  startLocalPosition + localPositionOffset *  Mathf.Repeat(Time.time - startTime, localPositionOffsetDuration);
    }
}
