using UnityEngine;

// Transition an object to something, does not support World Space and 
// thus only supports a single render camera environment. Used for
// UI buttons in screen space, or world space characters with a single
// view camera (like a single player game).
public class UITransition : MonoBehaviour
{
    Vector3 m_originalLocalPosition;
    public Vector3 transitionOffset;
	public float transitionRate = 1.0f;

    void Awake()
    {
        m_originalLocalPosition = transform.localPosition;
    }

    void OnEnable()
    {
        // Each enable restarts the transition from the offset position.
        transform.localPosition = m_originalLocalPosition + transitionOffset  ;
    }

	void Update()
    {
        if (transform.localPosition != m_originalLocalPosition)
        {
            // The factor is clamped to [0, 1], so a long frame reaches the target but never
            // overshoots it.
            transform.localPosition = Vector3.Lerp(transform.localPosition, m_originalLocalPosition, Mathf.Clamp(Time.deltaTime * transitionRate, 0.0f, 1.0f));

            // A squared distance below 1 means less than one unit away. Snapping there ends the
            // asymptotic approach.
            if ((transform.localPosition - m_originalLocalPosition).sqrMagnitude < 1.0f)
            {
                transform.localPosition = m_originalLocalPosition;
            }
        }
	}
}
