/*
 * Runs the player character of a side-scrolling runner and its on-screen HUD. Update reads flags
 * from Boost and MenuUI to pick the normal or powered form, checks the ground with a raycast,
 * queues jumps from taps, turns hit flags into the revive prompt and works out the score from
 * elapsed time. FixedUpdate applies the forward force and any queued jump. The collision and
 * trigger callbacks set the hit flags and count coins. OnGUI draws the revive bar and one of four
 * HUD layouts chosen by aspect ratio, and state crosses scene reloads through PlayerPrefs keys and
 * public static fields.
 */
using UnityEngine;


/// <summary>
/// Start resets the instance fields each time the scene loads. The public static fields keep their
/// values across Application.LoadLevel, so Start or the GUI code sets each one by hand.
/// </summary>
public class PlayerControl : MonoBehaviour
{

	/// <summary>
	/// ShowNoMoney, timer and CloseMadi drive the no-lives panel: Update raises ShowNoMoney and
	/// sets CloseMadi on a tap, and the layout methods count timer down from 2 s and then close the
	/// panel.
	/// </summary>
	public bool didPlaySound;
	bool ShowNoMoney;
	float timer;
	bool CloseMadi = false;

	/// <summary>
	/// Copied from the hero rigidbody's x velocity on every Update.
	/// </summary>
	public static float velocity = 0;
	/// <summary>
	/// Delay in seconds between running out of lives and the game-over screen; it starts at 1 and
	/// counts down only while lifeCount is 0 and a revive was asked for.
	/// </summary>
	float chummaWait;
	/// <summary>
	/// Points earned in powered form above the normal 5-per-second rate, added back in normal form
	/// so the score never drops when the form ends.
	/// </summary>
	int newCurrScore;

	/// <summary>
	/// Set when a scene load is started, and shows the loading label in the layout methods.
	/// </summary>
	bool GameIsLoading = false;

	public GameObject TrailObject;

	/// <summary>
	/// While true, Update makes the sprite blink and moves the hero to z -1. resetHeroPos puts it
	/// back at z 0, fully opaque.
	/// </summary>
	public bool changeHeroPos;
	public bool resetHeroPos;
	int tempCheck;
	/// <summary>
	/// Countdown used by ResetPlayer; it is rearmed to 2 each time it runs out.
	/// </summary>
	float resetTimer = 2f;
	public Transform FightFab;

	/// <summary>
	/// When false, the layout methods set GUI.enabled to false before drawing the game-over
	/// buttons, so those buttons take no input.
	/// </summary>
	public static bool GameOverButtonsEnabled;

	public static bool BeatHighScore;
	public static int scoreMultiplier;
	/// <summary>
	/// Score carried from the previous life. Start reads it from the GetScore key and the scoring
	/// formulas add to it.
	/// </summary>
	private int getScorePlease;

	public Texture2D SaveMeBarBG;
	public Texture2D SaveMeBarFG;
	Rect SaveMeBarBG_Rect;
	public float progressSpeed;
	/// <summary>
	/// Width in GUI units of the revive bar's filled part; 336 is full and the prompt times out at
	/// 0.
	/// </summary>
	public float progress = 336f;
	/// <summary>
	/// Blink phase from 1 down to 0. At 4 per second it wraps every 0.25 s.
	/// </summary>
	public float colorTimer = 1.0f;

	public static bool SaveMyAss;
	public static bool assSaved;

	public Transform JumpSmoke;

	public Vector3 otherTransform;


	/// <summary>
	/// Revive is set by the SaveMe button and read by Update. ShowSaveMe shows the revive prompt
	/// once a hit flag is set.
	/// </summary>
	bool Revive = false;
	bool ShowSaveMe = false;


	bool ResumeGame = false;
	/// <summary>
	/// Counts down after a hit and is held at 0.05 once it gets there.
	/// </summary>
	public float waitingTime = 0.15f;

	float speedTimerCount;
	Vector3 ghodaTransform;

	/// <summary>
	/// Picks the form applied in Update; it is worked out again on every frame from
	/// Boost.DecreaseCount.
	/// </summary>
	public bool DoTransformation;
	public Sprite onlyHero;
	public Sprite unicornSprite;
	public RuntimeAnimatorController HeroAnimControl;
	public RuntimeAnimatorController GhodaAnimControl;
	public GameObject UnicornDestroyer;
	public bool boostAttempt;
	public static bool GamePauseClicked;
	public static bool GameHelpClicked;
	public AudioClip BGmusic;
	public float BG_ScrollSpeed;
	public float minDistance;
	public static bool playAgain;
	public GameObject MainCam;
	public bool DidGameStart;
	public GameObject Hero;
	public bool jump;
	public Animator anim;
	public float speed;
	public int lifeCount;
	public bool hitObstacle;
	public bool hitBhoot;
	public AudioClip hitSound;
	public AudioClip coinSound;
	public AudioClip gameOverSound;
	public AudioClip jumpSound;
	int score;
	public static int currScore;
	public static int NewHighScore;
	float timeCalc;
	public static bool ShowGameOver;
	public static bool ShowForm;
	public bool OnGround;
	float DistanceTravelled;
	Vector3 LastPosition;
	int coinCount;
	GUIStyle GameOverStatsStyle;
	public Font GameOverFont;
	public GUIStyle scoreStyle;
	public Font ScoreFont;
	Rect scoreRect;
	public SpriteRenderer heroSprite;
	public Camera cam;
	public Transform BG;
	public float distanceToGround;
	public float JumpSpeed;
	public Transform camTarget;
	/// <summary>
	/// Seconds spent with boostAttempt set; at more than 5 it clears the attempt.
	/// </summary>
	float boostTimer;

	/// <summary>
	/// Every reload for a revive or restart comes back through here. getScorePlease must be read
	/// before currScore is set from it at the end.
	/// </summary>
	void Start()
	{
		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
		AdMobAndroid.createBanner(AdMobAndroidAd.SMART, AdMobAdPlacement.TopCenter);

		ShowNoMoney = false;
		timer = 2f;
		CloseMadi = false;
		chummaWait = 1f;
		GameIsLoading = false;
		// Score carried in from a revive reload. Tap to Play and Restart write 0 and revive writes
		// the current score before reloading; with nothing saved it is 0.
		getScorePlease = PlayerPrefs.GetInt ("GetScore", 0);
		TrailObject.SetActive(false);
		speed = 0f;
		AdMobAndroid.hideBanner (false);
		scoreMultiplier = 5;
		// With no saved value this reads 0.
		tempCheck = PlayerPrefs.GetInt ("tempCheck");
		// With MenuUI.MusicButtonClicked set, the hero AudioSource gets no clip, so the Play calls
		// in Update make no music.
		if (MenuUI.MusicButtonClicked)
		{
			Hero.GetComponent<AudioSource>().clip = null;
		}
		else if (!MenuUI.MusicButtonClicked)
		{
			Hero.GetComponent<AudioSource>().clip = BGmusic;
		}
		ShowSaveMe = false;

		ResumeGame = false;
		GameOverButtonsEnabled = true;
		ghodaTransform = new Vector3(transform.localPosition.x, -0.34f, 0.82f);
		anim = GetComponent<Animator>();
		// Game over sets the time scale and listener volume to 0. Both are global and outlast a
		// scene load, so they must be restored here.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// The width and height are floats, so the ratio keeps its fraction; 1920x1080 gives 1.78
		// and 2048x1536 gives 1.33.
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		SetRatio = screenWidth / screenHeight;
		ShowGameOver = false;
		Chartboost.CBBinding.init();
		boostAttempt = false;
		DoTransformation = false;
		UnicornDestroyer.SetActive(false);
		anim.enabled = true;
		OnGround = false;
		scoreStyle = new GUIStyle();
		scoreStyle.font = ScoreFont;
		scoreStyle.normal.textColor = Color.yellow;
		scoreRect = new Rect(130, 5, 100, 20);

		GameOverStatsStyle = new GUIStyle();
		GameOverStatsStyle.font = GameOverFont;
		GameOverStatsStyle.normal.textColor = Color.yellow;
		GameOverStatsStyle.clipping = TextClipping.Clip;

		// Each layout is laid out for one design resolution, and the second vector scales it to
		// the screen. On a 1280x720 screen the 1920x1080 design scales by 0.667, so a rect at x
		// 600 draws at x 400.
		firstVect3_1_7 = new Vector3(1f, 1f, 1f);
		secondVect3_1_7 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);
		ScoreRect_1_7 = new Rect(23, 10, 37, 67);
		CoinRect_1_7 = new Rect(20, 85, 48, 58);
		LifeRect_1_7 = new Rect(15, 160, 65.8f, 51.2f);
		ScoreTextRect_1_7 = new Rect(100, 10, 200, 50);
		CoinTextRect_1_7 = new Rect(100, 80, 200, 50);
		LifeTextRect_1_7 = new Rect(100, 150, 200, 50);
		GameOverBG_Rect_1_7 = new Rect(600, 200, 746, 510);
		MenuRect_1_7 = new Rect(1250, 600, 151, 160);
		RestartRect_1_7 = new Rect(585, 600, 151, 160);
		FB_Share_Rect_1_7 = new Rect(775, 650, 452, 152);
		tintRect_1_7 = new Rect(-2, -2, 1920, 1080);
		PauseRect_1_7 = new Rect(1750, 10, 140, 144);
		HelpRect_1_7 = new Rect(1620, 15, 134, 135);
		GameOverScore_1_7 = new Rect(900, 380, 400, 100);
		GameOverBestScore_1_7 = new Rect(1010, 460, 300, 100);
		GameOverCoins_1_7 = new Rect(880, 548, 300, 100);
		GiftRect_1_7 = new Rect(830, 650, 299, 133);
		NewHighScoreRect_1_7 = new Rect(1100, 345, 171, 172);
		LoadingRect_1_7 = new Rect(1520, 785, 200, 100);
		NoMoneyRect_1_7 = new Rect(500, 400, 829, 352);


		// The 1_3 layout is designed for 2048x1536.
		firstVect3_1_3 = new Vector3(1f, 1f, 1f);
		secondVect3_1_3 = new Vector3(Screen.width / 2048f, Screen.height / 1536f, 1f);
		ScoreRect_1_3 = new Rect(23, 5, 72, 97);
		CoinRect_1_3 = new Rect(20, 106, 72, 90);
		LifeRect_1_3 = new Rect(15, 193, 98, 91);
		ScoreTextRect_1_3 = new Rect(130, 10, 200, 50);
		CoinTextRect_1_3 = new Rect(130, 93, 200, 50);
		LifeTextRect_1_3 = new Rect(130, 175, 200, 50);
		GameOverBG_Rect_1_3 = new Rect(500, 300, 1119, 725);
		MenuRect_1_3 = new Rect(1450, 850, 226, 227);
		RestartRect_1_3 = new Rect(505, 850, 226, 227);
		FB_Share_Rect_1_3 = new Rect(755, 900, 678, 215);
		tintRect_1_3 = new Rect(-2, -2, 2048, 1536);
		PauseRect_1_3 = new Rect(1800, 20, 182, 188);
		HelpRect_1_3 = new Rect(1620, 18, 183, 191);
		GameOverScore_1_3 = new Rect(950, 555, 350, 150);
		GameOverBestScore_1_3 = new Rect(1128, 672, 350, 150);
		GameOverCoins_1_3 = new Rect(900, 780, 350, 150);
		GiftRect_1_3 = new Rect(855, 950, 436, 189);
		NewHighScoreRect_1_3 = new Rect(1300, 500, 247, 243);
		LoadingRect_1_3 = new Rect(1300, 1050, 200, 100);
		NoMoneyRect_1_3 = new Rect(500, 400, 1141, 500);

		// The 1_6 layout is designed for 1280x768.
		firstVect3_1_6 = new Vector3(1f, 1f, 1f);
		secondVect3_1_6 = new Vector3(Screen.width / 1280f, Screen.height / 768f, 1f);
		ScoreRect_1_6 = new Rect(23, 10, 26, 46);
		CoinRect_1_6 = new Rect(20, 60, 33, 40);
		LifeRect_1_6 = new Rect(15, 117, 54.8f, 42.6f);
		ScoreTextRect_1_6 = new Rect(70, 10, 200, 50);
		CoinTextRect_1_6 = new Rect(70, 60, 200, 50);
		LifeTextRect_1_6 = new Rect(80, 115, 200, 50);
		GameOverBG_Rect_1_6 = new Rect(400, 150, 545, 363);
		MenuRect_1_6 = new Rect(900, 425, 110, 114);
		RestartRect_1_6 = new Rect(340, 425, 110, 114);
		FB_Share_Rect_1_6 = new Rect(500, 455, 330, 109);
		tintRect_1_6 = new Rect(-2, -2, 1280, 768);
		PauseRect_1_6 = new Rect(1155, 10, 106, 107);
		HelpRect_1_6 = new Rect(1055, 15, 96, 97);
		GameOverScore_1_6 = new Rect(610, 270, 300, 100);
		GameOverBestScore_1_6 = new Rect(692, 335, 300, 100);
		GameOverCoins_1_6 = new Rect(595, 390, 300, 100);
		GiftRect_1_6 = new Rect(545, 470, 222, 95);
		NewHighScoreRect_1_6 = new Rect(755, 245, 127, 124);
		LoadingRect_1_6 = new Rect(950, 550, 200, 100);
		NoMoneyRect_1_6 = new Rect(350, 300, 564, 251);



		// The 1_5 layout is designed for 960x640.
		firstVect3_1_5 = new Vector3(1f, 1f, 1f);
		secondVect3_1_5 = new Vector3(Screen.width / 960f, Screen.height / 640f, 1f);
		ScoreRect_1_5 = new Rect(23, 10, 36, 47);
		CoinRect_1_5 = new Rect(20, 65, 34, 42);
		LifeRect_1_5 = new Rect(15, 110, 47, 43);
		ScoreTextRect_1_5 = new Rect(75, 10, 200, 50);
		CoinTextRect_1_5 = new Rect(75, 60, 200, 50);
		LifeTextRect_1_5 = new Rect(75, 110, 200, 50);
		GameOverBG_Rect_1_5 = new Rect(270, 150, 461, 303);
		MenuRect_1_5 = new Rect(665, 370, 93, 95);
		RestartRect_1_5 = new Rect(265, 375, 93, 95);
		FB_Share_Rect_1_5 = new Rect(365, 400, 279, 91);
		tintRect_1_5 = new Rect(-2, -2, 960, 640);
		PauseRect_1_5 = new Rect(825, 10, 81, 80);
		HelpRect_1_5 = new Rect(735, 10, 81, 82);
		GameOverScore_1_5 = new Rect(440, 257, 200, 100);
		GameOverBestScore_1_5 = new Rect(520, 303, 200, 100);
		GameOverCoins_1_5 = new Rect(430, 354, 200, 100);
		GiftRect_1_5 = new Rect(425, 430, 187, 80);
		NewHighScoreRect_1_5 = new Rect(500, 250, 109, 104);
		LoadingRect_1_5 = new Rect(655, 460, 200, 100);
		NoMoneyRect_1_5 = new Rect(235, 200, 484, 210);

		score = PlayerPrefs.GetInt("Score");
		coinCount = PlayerPrefs.GetInt("Coins");
		// The life count starts at 3 when none has been saved, and goes down by one on each
		// revive.
		lifeCount = PlayerPrefs.GetInt("LifeCount", 3);
		// After a revive this carried score shows at once, before the first Update adds elapsed
		// time.
		currScore = getScorePlease;
		playAgain = false;
		GamePauseClicked = false;
		GameHelpClicked = false;
	}


	/// <summary>
	/// Each frame this runs the form switch, the ground check, input, hit handling, scoring and
	/// game over, in that order, so scoring sees the form picked this frame.
	/// </summary>
	void Update()
	{
		// characterHit is set on a hit in OnCollisionEnter and clears once more than 3 s of frame
		// time has built up.
		if (characterHit)
		{
			characterTimer += Time.deltaTime;
		}

		if (characterTimer > 3f)
		{
			characterHit = false;
			characterTimer = 0f;
		}

		if (Boost.ControlSpeed)
		{
			speed = 0.2f;
			anim.speed = 1f;
		}
		velocity = Hero.rigidbody.velocity.x;


		// Color32.Lerp runs from alpha 0 to 255 with colorTimer as weight, so the sprite fades
		// from opaque to clear over 0.25 s and then snaps back. A colorTimer of 0.5 gives alpha
		// about 127.
		if (changeHeroPos)
		{
			colorTimer -= Time.deltaTime * 4;
			if (colorTimer < 0f)
			{
				colorTimer = 1.0f;
			}
			//Using the Lerp
			heroSprite.color = Color32.Lerp(new Color32(255, 255, 255, 0), new Color32(255, 255, 255, 255), colorTimer);
			transform.position = new Vector3(transform.position.x, transform.position.y, -1f);

		}


		if (resetHeroPos)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, 0f);
			heroSprite.color = Color.white;
		}

		// A smoke puff is spawned on every frame that the hero's y lies between -2 and -1.9.
		if (transform.position.y >= -2f)
			if (transform.position.y <= -1.9f)
		{
			JumpEffect();
		}

		// The timer keeps running while boostAttempt is set, and after 5 s it clears the attempt
		// and the form flag.
		if (boostAttempt)
		{
			if (!hitBhoot || !hitObstacle)
				DoTransformation = true;
			boostTimer += Time.deltaTime;

			if (boostTimer > 5f)
			{
				DoTransformation = false;
				boostAttempt = false;
				boostTimer = 0f;
			}
		}

		// This runs after the boostAttempt check and sets DoTransformation on both branches, so
		// Boost.DecreaseCount decides the form used below.
		if (Boost.DecreaseCount)
		{
			DoTransformation = true;
		}

		else if (!Boost.DecreaseCount)
		{
			DoTransformation = false;
		}

		//=======================   TRANSFORMATION - IF CLAUSE      ==================================

		if (DoTransformation == false)
		{
			// Normal form: hero sprite and animator, scale 0.24, short collider, force 0.4 and the
			// camera target far ahead at x 15.6. Music resumes if it stopped.
			TrailObject.SetActive(false);


			if (!audio.isPlaying)
				audio.Play();

			rigidbody.AddForce(Vector3.zero, ForceMode.VelocityChange);
			UnicornDestroyer.SetActive(false);
			heroSprite.sprite = onlyHero;
			anim.runtimeAnimatorController = HeroAnimControl;
			anim.speed = 1f;
			Hero.transform.localScale = new Vector3(0.24f, 0.24f, 0.82f);
			Hero.GetComponent<BoxCollider>().center  = new Vector3(-0.01f, 0.03f, 0f);
			Hero.GetComponent<BoxCollider>().size = new Vector3(2.69f, 3.97f, 2.17f);
			speed = 0.4f;
			camTarget.localPosition = new Vector3(15.6f, -0.36f, 0f);

		}

		//=======================   TRANSFORMATION = IF CLAUSE     ==================================

		if (DoTransformation == true)
		{
			// Powered form: the trail and destroyer objects are switched on, the scale is 0.36,
			// the collider is taller and centred at y 2.5, force is 2.5 and the camera target
			// moves in to x 6.1. Music is paused.
			TrailObject.SetActive(true);
			if (audio.isPlaying)
				audio.Pause();
			UnicornDestroyer.SetActive(true);
			heroSprite.sprite = unicornSprite;
			anim.runtimeAnimatorController = GhodaAnimControl;
			Hero.transform.localScale = new Vector3(0.36f, 0.36f, 0.826f);
			Hero.GetComponent<BoxCollider>().center  = new Vector3(-0.01f, 2.5f, 0f);
			Hero.GetComponent<BoxCollider>().size = new Vector3(2.69f, 6.2f, 2.17f);
			speed = 2.5f;
			anim.speed = 1f;
			camTarget.localPosition = new Vector3(6.1f, -0.36f, 0f);
		}

		RaycastHit hit;
		// The ray goes up to 100 units straight down. Only hits tagged ground update OnGround; a
		// miss or any other tag keeps the last value.
		if (Physics.Raycast(Hero.transform.position, -Vector3.up, out hit, 100))
		{
			if (hit.transform.tag == "ground")
			{
				distanceToGround = hit.distance;
				if (distanceToGround < minDistance)
				{
					OnGround = true;
				}
				else
				{
					OnGround = false;
				}
			}
		}

		// While airborne the animator is off, which freezes the run animation.
		if (OnGround == false)
			anim.enabled = false;


		if (hitObstacle == false && hitBhoot == false)
		{
			// GetMouseButton is true for as long as the button is held, so holding queues a jump
			// on every frame until GameLogic takes it.
			if (Input.GetMouseButton(0))
			{
				jump = true;
			}
		}
		// After a hit the prompt is shown and the current score is saved under CurrScore on every
		// frame.
		if (hitObstacle == true || hitBhoot == true)
		{
			rigidbody.AddForce(Vector3.right * 0f, ForceMode.VelocityChange);
			anim.enabled = false;
			waitingTime -= Time.deltaTime;
			ShowSaveMe = true;
			PlayerPrefs.SetInt("CurrScore", currScore);
			// With a life left, the scene reloads and this component's Start runs again. The call
			// returns at once, so the carried score and the lower life count are saved before that
			// Start reads them.
			if (Revive == true)
			{
				if (lifeCount >= 1)
				{
					Application.LoadLevel(Application.loadedLevel);
					GameIsLoading = true;
					getScorePlease = currScore;
					PlayerPrefs.SetInt("GetScore", getScorePlease);
					lifeCount--;
					PlayerPrefs.SetInt("LifeCount", lifeCount);
				}
				// With no lives, the no-money panel shows and chummaWait counts down. After 1 s
				// the game-over screen shows, unless the gift form is open.
				if (lifeCount == 0)
				{
					ShowNoMoney = true;
					chummaWait -= Time.deltaTime;
					if (chummaWait <= 0f && !ShowForm)
					{
						ShowGameOver = true;
						ShowNoMoney = false;
					}

					// CloseMadi is true only on the frame of a tap, and the layout method closes
					// the panel then.
					if (Input.GetMouseButtonDown (0))
					{
						CloseMadi = true;
					}

					else
					{
						CloseMadi = false;
					}
				}
			}

			// This holds waitingTime at or above 0.05.
			if (waitingTime <= 0.05f)
			{
				waitingTime = 0.05f;
			}
		}


		// timeCalc uses scaled frame time, so once game over sets the time scale to 0 the score
		// stops rising.
		timeCalc += Time.deltaTime;

		if (DoTransformation == true)
		{
			// Powered scoring is 15 points per second on top of the carried score. For example,
			// carry 10 and timeCalc 4 give 70. What that is above the normal score is kept in
			// newCurrScore.
			currScore = Mathf.RoundToInt(getScorePlease + (timeCalc * 15f));
			// In the example above, normal scoring would give 10 + 20 = 30, so newCurrScore
			// becomes 70 - 30 = 40.
			newCurrScore = currScore - Mathf.RoundToInt(getScorePlease + (timeCalc * 5f));
		}

		else if (DoTransformation == false)
		{
			// Normal scoring is 5 per second on the carried score, plus what the last powered run
			// earned above it, so the score goes on from where the powered form left it.
			currScore = Mathf.RoundToInt(getScorePlease + (timeCalc * 5f)) + newCurrScore;
		}

		// This runs on every frame while game over shows, so the totals are written and saved each
		// frame.
		if (ShowGameOver == true)
		{

			Time.timeScale = 0.0f;
			AudioListener.volume = 0;

			// If the scores are equal, BeatHighScore keeps whatever value it had.
			if (currScore > score)
			{
				BeatHighScore = true;
				score = currScore;
				NewHighScore = score;
			}
			else if (currScore < score)
			{
				BeatHighScore = false;
			}

			tempCheck = currScore;
			PlayerPrefs.SetInt("Score", score);
			PlayerPrefs.SetInt("Coins", coinCount);
			PlayerPrefs.SetInt("CurrScore", currScore);
			PlayerPrefs.Save();
		}


	}


	/// <summary>
	/// Movement forces are applied on the physics step instead of on each rendered frame.
	/// </summary>
	void FixedUpdate()
	{
		GameLogic();
	}

	/// <summary>
	/// A forward force of speed is pushed on every physics step while no hit flag is set. A queued
	/// jump becomes an upward velocity change of JumpSpeed and is then cleared.
	/// </summary>
	void GameLogic()
	{
		if (hitObstacle == false && hitBhoot == false)
		{
			rigidbody.AddForce(Vector3.right * speed, ForceMode.Force);
		}

		// The animator is off only on the step that applies a jump and is turned back on for the
		// steps after.
		if (jump == true)
		{
			anim.enabled = false;
			rigidbody.AddForce(Vector3.up * JumpSpeed, ForceMode.VelocityChange);
			jump = false;
		}
		else
		{
			anim.enabled = true;
		}

		// Each step's distance is rounded before it is added, so a step shorter than 0.5 units
		// adds nothing; 0.3 adds 0 and 0.7 adds 1.
		DistanceTravelled += Mathf.RoundToInt(Vector3.Distance(transform.position, LastPosition));
		LastPosition = transform.position;
	}

	/// <summary>
	/// characterHit and soundPlayed stop the hit sound from replaying; characterTimer measures how
	/// long characterHit stays set.
	/// </summary>
	bool characterHit;
	string soundPlayed;
	float characterTimer;
	/// <summary>
	/// Obstacle and Bhoot tags first play the hit sound once, when sound is not muted. Then an
	/// obstacle slows the hero with drag 10 and stops the camera follow, while a Bhoot plays the
	/// fight effect and is destroyed. Both set the hit flag that Update turns into the revive
	/// prompt.
	/// </summary>
	void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.tag == "Obstacle")
		{
			if (characterHit == false && soundPlayed != "hitSound")
			{
				if (MenuUI.SoundButtonClicked == false)
					audio.PlayOneShot(hitSound);
				characterHit = true;
				soundPlayed = "hitSound";
			}
		}

		if (other.gameObject.tag == "Bhoot")
		{
			if (characterHit == false && soundPlayed != "hitSound")
			{
				if (MenuUI.SoundButtonClicked == false)
					audio.PlayOneShot(hitSound);
				characterHit = true;
				soundPlayed = "hitSound";
			}

		}

		// The obstacle's position is copied into otherTransform as a new vector.
		if (other.gameObject.tag == "Obstacle")
		{
			CameraFollow.shouldFollow = false;
			rigidbody.drag = 10;
			hitObstacle = true;
			otherTransform = new Vector3(other.transform.position.x, other.transform.position.y, other.transform.position.z );
			Handheld.Vibrate();
		}

		// The Bhoot object is destroyed here on contact; a Bhoot reaching OnTriggerEnter is
		// destroyed after 2 s instead.
		if (other.gameObject.tag == "Bhoot")
		{
			FightEffect();	
			Destroy(other.gameObject);
			hitBhoot = true;
			Handheld.Vibrate();

		}
	}

	/// <summary>
	/// This stops the camera follow, gives one more forward push, spawns FightFab at the hero and
	/// hides the hero sprite.
	/// </summary>
	void FightEffect()
	{
		CameraFollow.shouldFollow = false;
		rigidbody.AddForce(Vector3.right * speed, ForceMode.Force);
		Instantiate(FightFab, transform.position, Quaternion.identity);
		heroSprite.enabled = false;
	}

	/// <summary>
	/// The smoke spawns 0.5 units ahead of the hero and 0.3 below it.
	/// </summary>
	void JumpEffect()
	{
		Instantiate(JumpSmoke, transform.position + new Vector3(0.5f, -0.3f, -0f), Quaternion.identity);
	}

	/// <summary>
	/// The coin count is only written to PlayerPrefs during game over, so coins taken before a
	/// reload without a game over are not kept.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Coin")
		{
			coinCount++;

			if (MenuUI.SoundButtonClicked == false)
			{
				audio.PlayOneShot(coinSound, 0.5f);
			}
			Destroy(other.gameObject);
		}
		if (other.tag == "Bhoot")
		{
			Destroy(other.gameObject, 2f);
		}

	}


	/// <summary>
	/// Each call lowers resetTimer by the frame time. Once 2 s have built up, it ends the blink,
	/// turns the animator back on, hides the revive prompt and rearms the timer.
	/// </summary>
	void ResetPlayer()
	{
		
		// This undoes the drag of 10 set by an obstacle hit.
		Hero.rigidbody.drag = 0.1f;
	
	
		resetTimer -= Time.deltaTime;
		if (resetTimer < 0f)
		{
			changeHeroPos = false;
			resetTimer = 2f;
			anim.enabled = true;
			ShowSaveMe = false;
		}
	}

	/// <summary>
	/// Set in Start and used only to work out SetRatio.
	/// </summary>
	float screenWidth;
	float screenHeight;
	public static float SetRatio;
	/// <summary>
	/// GUI skins for each layout; the button style names such as Pause and Gift must exist in the
	/// skin in use.
	/// </summary>
	public GUISkin skin_1_7;
	public GUISkin skin_1_3;
	public GUISkin skin_1_6;
	public GUISkin skin_1_5;

	/// <summary>
	/// Each group of fields belongs to one layout. The first vector is the GUI origin offset and
	/// the second is the scale from design resolution to screen.
	/// </summary>
	Vector3 firstVect3_1_7;
	Vector3 secondVect3_1_7;
	Rect ScoreRect_1_7;
	Rect CoinRect_1_7;
	Rect LifeRect_1_7;
	public Texture2D tintBG_1_7;
	public Texture2D GameOverBG_1_7;
	public Texture2D ScoreIcon_1_7;
	public Texture2D Coin_1_7;
	public Texture2D Life_1_7;
	public Texture2D NewHighScore_1_7;
	public Texture2D NoMoney_1_7;
	Rect ScoreTextRect_1_7;
	Rect CoinTextRect_1_7;
	Rect LifeTextRect_1_7;
	Rect GameOverBG_Rect_1_7;
	Rect MenuRect_1_7;
	Rect RestartRect_1_7;
	Rect FB_Share_Rect_1_7;
	Rect tintRect_1_7;
	Rect PauseRect_1_7;
	Rect HelpRect_1_7;
	Rect GameOverScore_1_7;
	Rect GameOverBestScore_1_7;
	Rect GameOverCoins_1_7;
	Rect GiftRect_1_7;
	Rect NewHighScoreRect_1_7;
	Rect LoadingRect_1_7;
	Rect NoMoneyRect_1_7;

	Vector3 firstVect3_1_3;
	Vector3 secondVect3_1_3;
	Rect ScoreRect_1_3;
	Rect CoinRect_1_3;
	Rect LifeRect_1_3;
	Rect ScoreTextRect_1_3;
	Rect CoinTextRect_1_3;
	Rect LifeTextRect_1_3;
	public Texture2D tintBG_1_3;
	public Texture2D GameOverBG_1_3;
	public Texture2D ScoreIcon_1_3;
	public Texture2D Coin_1_3;
	public Texture2D Life_1_3;
	public Texture2D NewHighScore_1_3;
	public Texture2D NoMoney_1_3;
	Rect GameOverBG_Rect_1_3;
	Rect MenuRect_1_3;
	Rect RestartRect_1_3;
	Rect FB_Share_Rect_1_3;
	Rect tintRect_1_3;
	Rect PauseRect_1_3;
	Rect HelpRect_1_3;
	Rect GameOverScore_1_3;
	Rect GameOverBestScore_1_3;
	Rect GameOverCoins_1_3;
	Rect GiftRect_1_3;
	Rect NewHighScoreRect_1_3;
	Rect LoadingRect_1_3;
	Rect NoMoneyRect_1_3;

	Vector3 firstVect3_1_6;
	Vector3 secondVect3_1_6;
	Rect ScoreRect_1_6;
	Rect CoinRect_1_6;
	Rect LifeRect_1_6;
	Rect ScoreTextRect_1_6;
	Rect CoinTextRect_1_6;
	Rect LifeTextRect_1_6;
	public Texture2D tintBG_1_6;
	public Texture2D GameOverBG_1_6;
	public Texture2D ScoreIcon_1_6;
	public Texture2D Coin_1_6;
	public Texture2D Life_1_6;
	public Texture2D NewHighScore_1_6;
	public Texture2D NoMoney_1_6;
	Rect NewHighScoreRect_1_6;
	Rect GameOverBG_Rect_1_6;
	Rect MenuRect_1_6;
	Rect RestartRect_1_6;
	Rect FB_Share_Rect_1_6;
	Rect tintRect_1_6;
	Rect PauseRect_1_6;
	Rect HelpRect_1_6;
	Rect GameOverScore_1_6;
	Rect GameOverBestScore_1_6;
	Rect GameOverCoins_1_6;
	Rect GiftRect_1_6;
	Rect LoadingRect_1_6;
	Rect NoMoneyRect_1_6;


	Vector3 firstVect3_1_5;
	Vector3 secondVect3_1_5;
	Rect ScoreRect_1_5;
	Rect CoinRect_1_5;
	Rect LifeRect_1_5;
	Rect ScoreTextRect_1_5;
	Rect CoinTextRect_1_5;
	Rect LifeTextRect_1_5;
	public Texture2D tintBG_1_5;
	public Texture2D GameOverBG_1_5;
	public Texture2D ScoreIcon_1_5;
	public Texture2D Coin_1_5;
	public Texture2D Life_1_5;
	public Texture2D NewHighScore_1_5;
	public Texture2D NoMoney_1_5;
	Rect GameOverBG_Rect_1_5;
	Rect MenuRect_1_5;
	Rect RestartRect_1_5;
	Rect FB_Share_Rect_1_5;
	Rect tintRect_1_5;
	Rect PauseRect_1_5;
	Rect HelpRect_1_5;
	Rect GameOverScore_1_5;
	Rect GameOverBestScore_1_5;
	Rect GameOverCoins_1_5;
	Rect GiftRect_1_5;
	Rect NewHighScoreRect_1_5;
	Rect LoadingRect_1_5;
	Rect NoMoneyRect_1_5;

	void OnGUI()
	{

		// The revive bar starts 336 wide and shrinks by progressSpeed per second. When it reaches
		// 0 the game-over screen shows. OnGUI can run more than once a frame, once for each GUI
		// event, so the bar shrinks in the repaint event alone; a progressSpeed of 112 lasts 3 s.
		if (ShowSaveMe == true)
		{
			// The revive prompt is always drawn in the 1_7 layout's design space, and the chosen
			// HUD layout is drawn over it afterwards.
			GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
			GUI.skin = skin_1_7;
			// A click sets Revive, which Update reads on the next frame to reload or end the run.
			if (GUI.Button(new Rect(840, 485, 321, 147), string.Empty, "SaveMe"))
			{
				Revive = true;
			}

			GUI.DrawTexture(new Rect(800, 300, 510, 137), SaveMeBarBG);
			GUI.DrawTexture(new Rect(950, 335, progress, 68), SaveMeBarFG); 
		
			if (Event.current.type == EventType.Repaint)
				progress -= Time.deltaTime * progressSpeed;
			// The gift form hides the game-over screen until it is sent.
			if (progress <= 0f && !ShowForm)
			{
				ShowGameOver = true;
			}


		}

		// Layout choice by width over height: 1.2 to 1.4 gives 1_3, 1.6 to 1.71 gives 1_6, and
		// above 1.45 to below 1.55 gives 1_5. Anything else, such as 16:9 at 1.78, gives 1_7;
		// 960x640 is 1.5 and takes 1_5.
		if (SetRatio >= 1.2f && SetRatio <= 1.4f)
		{
			DrawInGameUI_1_3();
		}

		else if (SetRatio >= 1.6f && SetRatio <= 1.71f)
		{
			DrawInGameUI_1_6();
		}
		else if (SetRatio > 1.45f && SetRatio < 1.55f)
		{
			DrawInGameUI_1_5();
		}
		else
		{
			DrawInGameUI_1_7();
		}


	}

	/// <summary>
	/// The HUD shows score over best, coins and lives. Pause and Help set static flags and ask for
	/// an interstitial ad, and the game-over panel is drawn on top when ShowGameOver is set.
	/// </summary>
	void DrawInGameUI_1_7()
	{
		GUI.depth = -3;
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);

		scoreStyle.fontSize = 50;
		GameOverStatsStyle.fontSize = 50;

		// The label shows the running and best scores, for example "120 / 300".
		GUI.Label(ScoreTextRect_1_7, currScore + " / " + score, scoreStyle);
		GUI.Label(CoinTextRect_1_7, coinCount.ToString(), scoreStyle);
		GUI.Label(LifeTextRect_1_7, lifeCount.ToString(), scoreStyle);

		GUI.DrawTexture(ScoreRect_1_7, ScoreIcon_1_7);
		GUI.DrawTexture(CoinRect_1_7, Coin_1_7);
		GUI.DrawTexture(LifeRect_1_7, Life_1_7);

		if (ShowNoMoney == true)
		{
			GUI.DrawTexture(NoMoneyRect_1_7, NoMoney_1_7);
			// The same multiple-calls-per-frame rule applies here. The panel closes after 2 s, or on
			// a tap.
			if (Event.current.type == EventType.Repaint)
				timer -= Time.deltaTime;
			if (timer < 0f || CloseMadi == true)
			{
				ShowNoMoney = false;
				timer = 2f;
			}
		}


		if (GUI.Button(PauseRect_1_7, string.Empty, "Pause"))
		{
			GamePauseClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (GUI.Button(HelpRect_1_7, string.Empty, "Help"))
		{
			GameHelpClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		// An interstitial is requested on every OnGUI call while the game-over panel shows.
		if (ShowGameOver == true)
		{
			if (GameOverButtonsEnabled == false)
			{
				GUI.enabled = false;
			}

			Chartboost.CBBinding.showInterstitial(null);
			GUI.DrawTexture(tintRect_1_7, tintBG_1_7);
			GUI.DrawTexture(GameOverBG_Rect_1_7, GameOverBG_1_7);

			if (GUI.Button(MenuRect_1_7, string.Empty, "Menu"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				Application.LoadLevel("Menu");
				GameIsLoading = true;
			}

			// Restart clears the carried score so the next Start begins at 0, stops the hero, sets
			// playAgain, turns off MenuUI on the main camera and hides the panel.
			if (GUI.Button(RestartRect_1_7, string.Empty, "Restart"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				hitBhoot = false;
				Application.LoadLevel(Application.loadedLevel);
				GameIsLoading = true;
				PlayerPrefs.SetInt("GetScore", 0);
				speed = 0f;
				Hero.rigidbody.velocity = new Vector3(0f, 0f, 0f);
				playAgain = true;
				MainCam.GetComponent<MenuUI> ().enabled = false;
				ShowGameOver = false;
			}

			GUI.Label(GameOverScore_1_7, currScore.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverBestScore_1_7, score.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverCoins_1_7, coinCount.ToString(), GameOverStatsStyle);

			// The Gift button works only after a new best; it opens the form and hides the
			// game-over panel. Otherwise an InactiveGift button is drawn in its place and does
			// nothing.
			if (BeatHighScore == true)
			{
				GUI.DrawTexture(NewHighScoreRect_1_7, NewHighScore_1_7);
				if (GUI.Button(GiftRect_1_7, string.Empty, "Gift"))
				{
					ShowForm = true;
					ShowGameOver = false;
					Chartboost.CBBinding.showInterstitial (null);
				}

			}
			else if (BeatHighScore == false && GUI.Button(GiftRect_1_7, string.Empty, "InactiveGift"))
			{
			}



		}

		// The loading label stays up from a load request until the scene changes.
		if (GameIsLoading == true)
		{
			GUI.Label(LoadingRect_1_7, "LOADING...\nPLEASE WAIT", scoreStyle);
		}




	}

	/// <summary>
	/// Same flow as the 1_7 layout, but with the 2048x1536 design, font size 80 and styles from
	/// skin_1_7. Its Restart sets only the carried score, the hit flag, playAgain and the loading
	/// flag.
	/// </summary>
	void DrawInGameUI_1_3()
	{
		GUI.depth = -3;
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_3, Quaternion.identity, secondVect3_1_3);

		scoreStyle.fontSize = 80;
		GameOverStatsStyle.fontSize = 80;

		GUI.Label(ScoreTextRect_1_3, currScore + " / " + score, scoreStyle);
		GUI.Label(CoinTextRect_1_3, coinCount.ToString(), scoreStyle);
		GUI.Label(LifeTextRect_1_3, lifeCount.ToString(), scoreStyle);

		GUI.DrawTexture(ScoreRect_1_3, ScoreIcon_1_3);
		GUI.DrawTexture(CoinRect_1_3, Coin_1_3);
		GUI.DrawTexture(LifeRect_1_3, Life_1_3);

		if (ShowNoMoney == true)
		{
			GUI.DrawTexture(NoMoneyRect_1_3, NoMoney_1_3);
			if (Event.current.type == EventType.Repaint)
				timer -= Time.deltaTime;
			if (timer < 0f || CloseMadi == true)
			{
				ShowNoMoney = false;
				timer = 2f;
			}
		}





		if (GUI.Button(PauseRect_1_3, string.Empty, "Pause"))
		{
			GamePauseClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (GUI.Button(HelpRect_1_3, string.Empty, "Help"))
		{
			GameHelpClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (ShowGameOver == true)
		{
			if (GameOverButtonsEnabled == false)
			{
				GUI.enabled = false;
			}

			Chartboost.CBBinding.showInterstitial(null);
			GUI.DrawTexture(tintRect_1_3, tintBG_1_3);
			GUI.DrawTexture(GameOverBG_Rect_1_3, GameOverBG_1_3);

			if (GUI.Button(MenuRect_1_3, string.Empty, "Menu"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				Application.LoadLevel("Menu");
				GameIsLoading = true;
			}

			if (GUI.Button(RestartRect_1_3, string.Empty, "Restart"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				hitBhoot = false;
				Application.LoadLevel(Application.loadedLevel);
				PlayerPrefs.SetInt("GetScore", 0);
				Chartboost.CBBinding.showInterstitial(null);
				GameIsLoading = true;
				playAgain = true;
			}

			GUI.Label(GameOverScore_1_3, currScore.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverBestScore_1_3, score.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverCoins_1_3, coinCount.ToString(), GameOverStatsStyle);

			if (BeatHighScore == true)
			{
				GUI.DrawTexture(NewHighScoreRect_1_3, NewHighScore_1_3);
				if (GUI.Button(GiftRect_1_3, string.Empty, "Gift"))
				{
					Chartboost.CBBinding.showInterstitial(null);
					ShowForm = true;
					ShowGameOver = false;
				}

			}
			else if (BeatHighScore == false && GUI.Button(GiftRect_1_3, string.Empty, "InactiveGift"))
			{
			}
		}

		if (GameIsLoading == true)
		{
			GUI.Label(LoadingRect_1_3, "LOADING...\nPLEASE WAIT", scoreStyle);
		}


	}

	/// <summary>
	/// Same flow as the 1_7 layout with the 1280x768 design. Icons are drawn before the labels, the
	/// HUD font is 30 and the game-over font is 40.
	/// </summary>
	void DrawInGameUI_1_6()
	{
		GUI.depth = -3;
		GUI.skin = skin_1_6;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_6, Quaternion.identity, secondVect3_1_6);

		GUI.DrawTexture(ScoreRect_1_6, ScoreIcon_1_6);
		GUI.DrawTexture(CoinRect_1_6, Coin_1_6);
		GUI.DrawTexture(LifeRect_1_6, Life_1_6);

		scoreStyle.fontSize = 30;
		GameOverStatsStyle.fontSize = 40;

		GUI.Label(ScoreTextRect_1_6, currScore + " / " + score, scoreStyle);
		GUI.Label(CoinTextRect_1_6, coinCount.ToString(), scoreStyle);
		GUI.Label(LifeTextRect_1_6, lifeCount.ToString(), scoreStyle);

		if (ShowNoMoney == true)
		{
			GUI.DrawTexture(NoMoneyRect_1_6, NoMoney_1_6);
			if (Event.current.type == EventType.Repaint)
				timer -= Time.deltaTime;
			if (timer < 0f || CloseMadi == true)
			{
				ShowNoMoney = false;
				timer = 2f;
			}
		}

		if (GUI.Button(PauseRect_1_6, string.Empty, "Pause"))
		{
			GamePauseClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (GUI.Button(HelpRect_1_6, string.Empty, "Help"))
		{
			GameHelpClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (ShowGameOver == true)
		{
			if (GameOverButtonsEnabled == false)
			{
				GUI.enabled = false;
			}

			Chartboost.CBBinding.showInterstitial(null);
			GUI.DrawTexture(tintRect_1_6, tintBG_1_6);
			GUI.DrawTexture(GameOverBG_Rect_1_6, GameOverBG_1_6);

			if (GUI.Button(MenuRect_1_6, string.Empty, "Menu"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				Application.LoadLevel("Menu");
				GameIsLoading = true;
			}

			if (GUI.Button(RestartRect_1_6, string.Empty, "Restart"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				hitBhoot = false;
				Application.LoadLevel(Application.loadedLevel);
				
				PlayerPrefs.SetInt("GetScore", 0);
				GameIsLoading = true;
				playAgain = true;
				MainCam.GetComponent<MenuUI> ().enabled = false;
				ShowGameOver = false;
			}

			GUI.Label(GameOverScore_1_6, currScore.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverBestScore_1_6, score.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverCoins_1_6, coinCount.ToString(), GameOverStatsStyle);

			if (BeatHighScore == true)
			{
				GUI.DrawTexture(NewHighScoreRect_1_6, NewHighScore_1_6);
				if (GUI.Button(GiftRect_1_6, string.Empty, "Gift"))
				{
					ShowForm = true;
					ShowGameOver = false;
				}

			}
			else if (BeatHighScore == false && GUI.Button(GiftRect_1_6, string.Empty, "InactiveGift"))
			{
			}

			// Here the loading label, and an interstitial request on each call, appear only inside
			// the game-over panel.
			if (GameIsLoading == true)
			{
				Chartboost.CBBinding.showInterstitial(null);
				GUI.Label(LoadingRect_1_6, "LOADING...\nPLEASE WAIT", scoreStyle);
			}



		}

	}

	/// <summary>
	/// Same flow as the 1_7 layout, with the 960x640 design and font size 30.
	/// </summary>
	void DrawInGameUI_1_5()
	{

		GUI.depth = -3;
		GUI.skin = skin_1_5;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_5, Quaternion.identity, secondVect3_1_5);


		scoreStyle.fontSize = 30;
		GameOverStatsStyle.fontSize = 30;

		GUI.Label(ScoreTextRect_1_5, currScore + " / " + score, scoreStyle);
		GUI.Label(CoinTextRect_1_5, coinCount.ToString(), scoreStyle);
		GUI.Label(LifeTextRect_1_5, lifeCount.ToString(), scoreStyle);

		GUI.DrawTexture(ScoreRect_1_5, ScoreIcon_1_5);
		GUI.DrawTexture(CoinRect_1_5, Coin_1_5);
		GUI.DrawTexture(LifeRect_1_5, Life_1_5);

		if (ShowNoMoney == true)
		{
			GUI.DrawTexture(NoMoneyRect_1_5, NoMoney_1_5);
			if (Event.current.type == EventType.Repaint)
				timer -= Time.deltaTime;
			if (timer < 0f || CloseMadi == true)
			{
				ShowNoMoney = false;
				timer = 2f;
			}
		}

		if (GUI.Button(PauseRect_1_5, string.Empty, "Pause"))
		{
			GamePauseClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (GUI.Button(HelpRect_1_5, string.Empty, "Help"))
		{
			GameHelpClicked = true;
			Chartboost.CBBinding.showInterstitial(null);
		}

		if (ShowGameOver == true)
		{
			if (GameOverButtonsEnabled == false)
			{
				GUI.enabled = false;
			}

			Chartboost.CBBinding.showInterstitial(null);
			GUI.DrawTexture(tintRect_1_5, tintBG_1_5);
			GUI.DrawTexture(GameOverBG_Rect_1_5, GameOverBG_1_5);

			if (GUI.Button(MenuRect_1_5, string.Empty, "Menu"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				Application.LoadLevel("Menu");
				GameIsLoading = true;
			}

			if (GUI.Button(RestartRect_1_5, string.Empty, "Restart"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				hitBhoot = false;
				Application.LoadLevel(Application.loadedLevel);
				PlayerPrefs.SetInt("GetScore", 0);
				GameIsLoading = true;
				playAgain = true;
				ShowGameOver = false;
			}

			GUI.Label(GameOverScore_1_5, currScore.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverBestScore_1_5, score.ToString(), GameOverStatsStyle);
			GUI.Label(GameOverCoins_1_5, coinCount.ToString(), GameOverStatsStyle);

			if (BeatHighScore == true)
			{
				GUI.DrawTexture(NewHighScoreRect_1_5, NewHighScore_1_5);
				if (GUI.Button(GiftRect_1_5, string.Empty, "Gift"))
				{
					ShowForm = true;
					ShowGameOver = false;
					Chartboost.CBBinding.showInterstitial(null);
				}

			}
			else if (BeatHighScore == false && GUI.Button(GiftRect_1_5, string.Empty, "InactiveGift"))
			{
			}

		}

		// While loading, an interstitial is requested on every OnGUI call.
		if (GameIsLoading == true)
		{
			Chartboost.CBBinding.showInterstitial(null);
			GUI.Label(LoadingRect_1_5, "LOADING...\nPLEASE WAIT", scoreStyle);
		}

	}

	/// <summary>
	/// Unity runs OnEnable before Start on the first enable, so the ad binding is set up here as
	/// well as in Start, and again each time the component is enabled.
	/// </summary>
	void OnEnable()
	{
		Chartboost.CBBinding.init();
	}


}
