/*
 * Keeps the camera's x a fixed distance behind the CameraTarget-tagged object, with the distance
 * picked by PlayerControl.SetRatio, while y and z stay put. Other code can clear the static
 * shouldFollow to freeze the camera, and Start sets it true again.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
	public GameObject CameraTarget;
	public static bool shouldFollow;
	private void Start()
	{
		CameraFollow.shouldFollow = true;
		this.CameraTarget = GameObject.FindGameObjectWithTag("CameraTarget");
		if (this.CameraTarget == null)
		{
			return;
		}
	}
	/// <summary>
	/// LateUpdate runs after every Update, so the camera uses the target position already moved
	/// this frame.
	/// </summary>
	private void LateUpdate()
	{
		if (CameraFollow.shouldFollow)
		{
			// Same band order as Boost: ratios between or beyond the bands, such as 1.78, fall to
			// the last case and trail by 1 unit.
			if (PlayerControl.SetRatio >= 1.2f && PlayerControl.SetRatio <= 1.4f)
			{
				base.transform.position = new Vector3(this.CameraTarget.transform.position.x - 2f, base.transform.position.y, base.transform.position.z);
			}
			else
			{
				if (PlayerControl.SetRatio >= 1.6f && PlayerControl.SetRatio <= 1.71f)
				{
					base.transform.position = new Vector3(this.CameraTarget.transform.position.x - 1.2f, base.transform.position.y, base.transform.position.z);
				}
				else
				{
					if (PlayerControl.SetRatio > 1.45f && PlayerControl.SetRatio < 1.55f)
					{
						base.transform.position = new Vector3(this.CameraTarget.transform.position.x - 1.5f, base.transform.position.y, base.transform.position.z);
					}
					else
					{
						base.transform.position = new Vector3(this.CameraTarget.transform.position.x - 1f, base.transform.position.y, base.transform.position.z);
					}
				}
			}
		}
	}
}
