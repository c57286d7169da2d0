/*
 * Shows a help overlay while PlayerControl.GameHelpClicked is set, freezing game time and audio
 * until a Close button clears that shared static flag. Start reads the screen size once and
 * builds, for each of four reference resolutions, the draw rectangles and a scale vector that maps
 * that resolution onto the real screen. Update pauses or resumes every frame from the flag, and
 * OnGUI picks one of four drawing methods by aspect ratio. Each drawing method sets its skin and
 * GUI matrix before drawing the tint, the panel and the button.
 */
using UnityEngine;


public class Help : MonoBehaviour {

	float screenWidth;
	float screenHeight;
	/// <summary>
	/// Width divided by height, set once in Start; for example 1920x1080 gives about 1.78. It is
	/// public and static, so other classes can read it.
	/// </summary>
	public static float SetRatio;
	
	
		//1:7 Variables----------------------------------
		public GUISkin skin_1_7;
		//Textures
		public Texture2D HelpBG_Tint_1_7 ;
		public Texture2D HelpBG_1_7;
		//Rects
		Rect closeRect_1_7;

		/// <summary>
		/// These rectangles are in 1920x1080 reference pixels, not screen pixels; the GUI matrix
		/// scales them when drawn.
		/// </summary>
		Rect HelpBG_Rect_1_7;
		Rect HelpBG_Tint_Rect_1_7;
		
		//Vectors
		Vector3 firstVect3_1_7;
		Vector3 secondVect3_1_7;
	//---------------------------------------------------
		//1:3 Variables----------------------------------
		public GUISkin skin_1_3;
		//Textures
		public Texture2D HelpBG_Tint_1_3;
		public Texture2D HelpBG_1_3;
		//Rects
		Rect closeRect_1_3;
		
		Rect HelpBG_Rect_1_3;
		Rect HelpBG_Tint_Rect_1_3;
		
		//Vectors
		Vector3 firstVect3_1_3;
		Vector3 secondVect3_1_3;
		//---------------------------------------------------
		//1:5 Variables----------------------------------
		public GUISkin skin_1_5;
		//Textures
		public Texture2D HelpBG_Tint_1_5 ;
		public Texture2D HelpBG_1_5;
		//Rects
		Rect closeRect_1_5;
		
		Rect HelpBG_Rect_1_5;
		Rect HelpBG_Tint_Rect_1_5;
		
		//Vectors
		Vector3 firstVect3_1_5;
		Vector3 secondVect3_1_5;
		//---------------------------------------------------
		//1:6 Variables----------------------------------
		public GUISkin skin_1_6;
		//Textures
		public Texture2D HelpBG_Tint_1_6 ;
		public Texture2D HelpBG_1_6;
		//Rects
		Rect closeRect_1_6;
		
		Rect HelpBG_Rect_1_6;
		Rect HelpBG_Tint_Rect_1_6;
		
		//Vectors
		Vector3 firstVect3_1_6;
		Vector3 secondVect3_1_6;
		//---------------------------------------------------


		bool pauseEnabled;
	
	void Start () {
		screenWidth = Screen.width;
		screenHeight = Screen.height;

		// Both fields are floats, so this is not integer division; 1024x768 gives 1.333, which
		// OnGUI sends to the 1_3 layout.
		SetRatio = screenWidth / screenHeight;
		pauseEnabled = false;
		Debug.Log("Set Ratio = " + SetRatio);
		//1:7 Variables----------------------------------
		//Rects
		closeRect_1_7 = new Rect(1350,188,126,124);
		
		// Starts at -2 and spans the whole reference size, so after scaling the tint reaches past
		// every screen edge.
		HelpBG_Tint_Rect_1_7 = new Rect(-2,-2,1920,1080);
		HelpBG_Rect_1_7 = new Rect(440,150,984,682);
		
		//Vectors
		firstVect3_1_7 = new Vector3(1f, 1f, 1f);
		// Per-axis scale from reference to screen; on a 1280x720 screen both axes become 0.667,
		// and the 1920-wide design shrinks to 1280.
		secondVect3_1_7 = new Vector3(Screen.width/1920f, Screen.height/1080f, 1f);
		//---------------------------------------------------
		//1:3 Variables----------------------------------
		//Rects
		closeRect_1_3 = new Rect(1660, 280, 174, 176);
		
		// The 1_3 layout is designed for 2048x1536.
		HelpBG_Tint_Rect_1_3= new Rect(-2,-2,2048,1536);
		HelpBG_Rect_1_3 = new Rect(350,250,1361,969);
		
		//Vectors
		firstVect3_1_3 = new Vector3(1f, 1f, 1f);
		secondVect3_1_3 = new Vector3(Screen.width/2048f, Screen.height/1536f, 1f);
		//---------------------------------------------------
		//1:5 Variables----------------------------------
		//Rects
		closeRect_1_5 = new Rect(745,120,74,75);
		
		HelpBG_Tint_Rect_1_5 = new Rect(-1,-1,960,640);
		HelpBG_Rect_1_5 = new Rect(190,100,584,406);
		
		//Vectors
		firstVect3_1_5 = new Vector3(1f, 1f, 1f);
		secondVect3_1_5 = new Vector3(Screen.width/960f, Screen.height/640f, 1f);
		//---------------------------------------------------
		//1:6 Variables----------------------------------
		//Rects
		closeRect_1_6 = new Rect(940,150,86,89);
		
		HelpBG_Tint_Rect_1_6 = new Rect(-1,-1,1280,768);
		HelpBG_Rect_1_6 = new Rect(275,135,700,486);
		
		//Vectors
		firstVect3_1_6 = new Vector3(1f, 1f, 1f);
		secondVect3_1_6 = new Vector3(Screen.width/1280f, Screen.height/768f, 1f);
		//---------------------------------------------------
	}
	
	void Update () {



		// Runs every frame, so pausing follows the flag; Update and OnGUI still run when timeScale
		// is 0, which keeps the overlay usable.
		if(PlayerControl.GameHelpClicked){
			pauseEnabled = false;
			Time.timeScale = 0.0f;
			AudioListener.pause = true;
			
			
		}
		else if(!PlayerControl.GameHelpClicked){
			pauseEnabled = true;
			Time.timeScale = 1;
			AudioListener.pause = false;
			
		}
	}
	void OnGUI()
	{
		if (PlayerControl.GameHelpClicked) {
			//Selects Scaling based on ratio
			//Ratio 1:3 or 1.33
			if (SetRatio >= 1.2f && SetRatio <= 1.4f) {
					DrawHelpMenu_1_3 ();
			}
				//Ratio 1:6 or 1.6f
			else if (SetRatio >= 1.6f && SetRatio <= 1.71f) {
					DrawHelpMenu_1_6 ();
			}
			//Ratio 1:5 or 1.5f
			else if (SetRatio > 1.45f && SetRatio < 1.55f) {
					DrawHelpMenu_1_5 ();
			}
			
			//Ratio 1:7 or 1.77f
			else {
					DrawHelpMenu_1_7 ();
			}
			
		}
	}
		
		void DrawHelpMenu_1_7()
		{
			GUI.skin = skin_1_7;
			// The translation (1,1,1) shifts drawing by one pixel before scaling; the scale comes
			// from Start, so a screen resize after Start is not picked up.
			GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);

			GUI.DrawTexture(HelpBG_Tint_Rect_1_7, HelpBG_Tint_1_7);
			GUI.DrawTexture (HelpBG_Rect_1_7, HelpBG_1_7);

			// Returns true only on the click event, using the "Close" style from the current skin;
			// clearing the flag lets the next Update restore time and audio.
			if(GUI.Button(closeRect_1_7, "", "Close"))
			{
				pauseEnabled = false;
				PlayerControl.GameHelpClicked = false;
				
				
			}
			else{
				// Keeps time frozen while the overlay stays open.
				Time.timeScale = 0.0f;
			}

			
		}
		/// <summary>
		/// The same steps as the 1_7 method, with the 2048x1536 layout.
		/// </summary>
		void DrawHelpMenu_1_3()
		{
		GUI.skin = skin_1_3;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_3, Quaternion.identity, secondVect3_1_3);
		
		GUI.DrawTexture(HelpBG_Tint_Rect_1_3, HelpBG_Tint_1_3);
		GUI.DrawTexture (HelpBG_Rect_1_3, HelpBG_1_3);
		
		if(GUI.Button(closeRect_1_3, "", "Close"))
		{
			pauseEnabled = false;
			PlayerControl.GameHelpClicked = false;
			
			
		}
		else{
			Time.timeScale = 0.0f;
		}
	}
		
		/// <summary>
		/// The same steps, with the 1280x768 layout.
		/// </summary>
		void DrawHelpMenu_1_6()
		{
		GUI.skin = skin_1_6;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_6, Quaternion.identity, secondVect3_1_6);
		
		GUI.DrawTexture(HelpBG_Tint_Rect_1_6, HelpBG_Tint_1_6);
		GUI.DrawTexture (HelpBG_Rect_1_6, HelpBG_1_6);
		
		if(GUI.Button(closeRect_1_6, "", "Close"))
		{
			pauseEnabled = false;
			PlayerControl.GameHelpClicked = false;
			
			
		}
		else{
			Time.timeScale = 0.0f;
		}
	}
		
		/// <summary>
		/// The same steps, with the 960x640 layout.
		/// </summary>
		void DrawHelpMenu_1_5()
		{
		GUI.skin = skin_1_5;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_5, Quaternion.identity, secondVect3_1_5);
		
		GUI.DrawTexture(HelpBG_Tint_Rect_1_5, HelpBG_Tint_1_5);
		GUI.DrawTexture (HelpBG_Rect_1_5, HelpBG_1_5);
		
		if(GUI.Button(closeRect_1_5, "", "Close"))
		{
			pauseEnabled = false;
			PlayerControl.GameHelpClicked = false;
			
			
		}
		else{
			Time.timeScale = 0.0f;
		}
	}
	void OnEnable()
	{
	}
}
