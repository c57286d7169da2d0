/*
 * Shakes this object each frame while the Hero's PlayerControl reports hitBhoot, and otherwise
 * leaves it where the shake stopped.
 */
using UnityEngine;

public class BootyShake : MonoBehaviour
{
	public GameObject Hero;
	private bool shouldShake;
	private void Start()
	{
		this.shouldShake = false;
	}
	private void Update()
	{
		this.shouldShake = this.Hero.GetComponent<PlayerControl>().hitBhoot;
		if (this.shouldShake)
		{
			// Sets absolute world x, not an offset, moving between 0 and 0.5; the z tilt swings
			// between 0 and 1 degree.
			base.transform.position = new Vector3(Mathf.PingPong(Time.time * 7f, 0.5f), base.transform.position.y, base.transform.position.z);
			base.transform.localRotation = Quaternion.Euler(new Vector3(base.transform.localEulerAngles.x, base.transform.localEulerAngles.y, Mathf.PingPong(Time.time * 10f, 1f)));
		}
	}
}
