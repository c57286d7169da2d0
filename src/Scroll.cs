/*
 * Scrolls the material texture sideways at a speed chosen each frame from the static Boost flags,
 * and holds still while the Player-tagged object's PlayerControl reports hitObstacle or hitBhoot.
 */
using UnityEngine;


public class Scroll : MonoBehaviour {

	public GameObject MainCam;
	public float speed;
	public bool shouldScroll;
	public GameObject Hero;
	public Texture[] BGs;
	
	private float _timer = 10f;
	// Use this for initialization
	void Start () {
		speed = 0;
		shouldScroll = false;
		Hero = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if (Boost.ControlSpeed)
		{
			speed = 0.05f;
		}

		else if (Boost.DecreaseCount)
		{
			speed = 0.35f;
		}
		else
		{
			_timer -= Time.deltaTime;
			if (_timer <0f)
			{
                speed = 0.05f;
			}
			else
			{
                speed = 0.05f;
			}
		}
        if (Hero.GetComponent<PlayerControl>().hitObstacle || Hero.GetComponent<PlayerControl>().hitBhoot)
		{
            shouldScroll = true;
		}
		else
		{
            shouldScroll = false;
		}

        if (shouldScroll==true)
		{
			return;
		}
        if (!shouldScroll)
		{
		// The offset is total elapsed time times speed, so a speed change rescales the whole
		// offset: Time.time 20 at speed 0.05 gives 1.0.
		float offset = Time.time * speed;
		renderer.material.mainTextureOffset = new Vector2(offset, 0);
		}
	}
}
