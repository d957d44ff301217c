using UnityEngine;

// Wobbles back and forth in local space.
public class UIWobble : MonoBehaviour
{
	public float m_rotationScale = 10.0f;	// In degrees.
	public float m_timeScale = 10.0f;

	void Update()
	{
        // Swings between ±m_rotationScale degrees with a period of 2π / m_timeScale, which is
        // about 0.63 s.
        transform.localRotation = Quaternion.Euler(0.0f, 0.0f, m_rotationScale * Mathf.Sin(m_timeScale * Time.time));
	}
}
