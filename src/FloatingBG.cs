/*
 * Scrolls this object's main texture by device tilt, adding 0.1 UV units per second on one axis
 * while tilt passes 0.2. Offsets accumulate without bound.
 */
using UnityEngine;

public class FloatingBG : MonoBehaviour
{
	private float speed;
	private float Xaccel;
	private float Yaccel;
	private float Xoffset;
	private float Yoffset;
	private float AccelThreshold;
	private void Start()
	{
		this.speed = 0.1f;
		this.AccelThreshold = 0.2f;
	}
	private void Update()
	{
		this.Xaccel = Input.acceleration.x;
		this.Yaccel = Input.acceleration.y;
		// X tilt wins; y is checked only while x stays within ±0.2, so a diagonal tilt moves only
		// x. Holding x at 0.5 for one second adds 0.1 to Xoffset.
		if (this.Xaccel > this.AccelThreshold)
		{
			this.Xoffset += Time.deltaTime * this.speed;
		}
		else
		{
			if (this.Xaccel < -this.AccelThreshold)
			{
				this.Xoffset -= Time.deltaTime * this.speed;
			}
			else
			{
				if (this.Yaccel > this.AccelThreshold)
				{
					this.Yoffset += Time.deltaTime * this.speed;
				}
				else
				{
					if (this.Yaccel < -this.AccelThreshold)
					{
						this.Yoffset -= Time.deltaTime * this.speed;
					}
				}
			}
		}
		base.renderer.material.mainTextureOffset = new Vector2(this.Xoffset, this.Yoffset);
	}
}
