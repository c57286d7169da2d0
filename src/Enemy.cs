/*
 * Moves a floating enemy that plays an entry sound, bobs vertically and chases a point 4 units
 * behind the Player. The chase stops while the Player's PlayerControl reports hitBhoot. The Player
 * and main camera are found by tag in Start, so both must exist when this object starts.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
	public float speed = 3f;
	public GameObject MainCam;
	public Transform target;
	private Transform myTransform;
	public float timer;
	public float timer1;
	private Animator anim;
	public GameObject Hero;
	public bool shouldNotFollow;
	private Vector3 start;
	private Vector3 end;
	public AudioClip BhootEntry;
	private AudioSource HeroAudioSource;
	private void Start()
	{
		this.anim = base.GetComponent<Animator>();
		// The entry clip plays only while MenuUI.SoundButtonClicked is false.
		if (!MenuUI.SoundButtonClicked)
		{
			base.audio.PlayOneShot(this.BhootEntry);
		}
		this.timer = 2f;
		this.myTransform = base.transform;
		this.shouldNotFollow = false;
		this.Hero = GameObject.FindGameObjectWithTag("Player");
		this.MainCam = GameObject.FindGameObjectWithTag("MainCamera");
		this.target = this.Hero.transform;
		this.start = new Vector3(base.transform.position.x, base.transform.position.y + 2f, base.transform.position.z);
		this.end = new Vector3(base.transform.position.x, base.transform.position.y - 2f, base.transform.position.z);
		this.HeroAudioSource = this.Hero.GetComponent<AudioSource>();
	}
	private void Update()
	{
		this.timer1 += Time.deltaTime;
		this.shouldNotFollow = this.Hero.GetComponent<PlayerControl>().hitBhoot;
		// Lerp clamps its parameter to 0..1, so y rises to 0.75 while the sine is positive and
		// rests at -0.25 for the negative half of each cycle.
		base.transform.position = new Vector3(base.transform.position.x, Mathf.Lerp(-0.25f, 0.75f, Mathf.Sin(this.timer1 * 1.5f)), base.transform.position.z);
		if (this.timer < 1f)
		{
			this.timer = 1f;
		}
		this.timer -= Time.deltaTime;
		// Distance allowed this frame: at speed 3 and 0.02 s per frame it is 0.06 units.
		float step = this.speed * Time.deltaTime;
		if (!this.shouldNotFollow)
		{
			// MoveTowards runs after the bob and also shifts y toward the target, by at most step,
			// until the next frame's bob resets it.
			this.myTransform.position = Vector3.MoveTowards(this.myTransform.position, this.target.position - new Vector3(4f, 0f, 0f), step);
		}
	}
}
