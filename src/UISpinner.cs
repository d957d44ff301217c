using UnityEngine;

// Linearly spins an object in local space.
public class UISpinner : MonoBehaviour
{
	public float degreesPerSecond = 360f;	// In degrees/sec.

	/// <summary>
	/// The angle is absolute, not accumulated, so it cannot drift. At 360 degrees per second, t =
	/// 0.25 gives 90 degrees.
	/// </summary>
	void Update()
    {
        // Just spin - altering only localRotation works in both screen space and world space, gets all the transform right.
        transform.localRotation = Quaternion.Euler (transform.localRotation.eulerAngles.x, transform.localRotation.eulerAngles.y, Time.time * degreesPerSecond);	
	}
}
