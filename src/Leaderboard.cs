/*
 * Shows a top-five leaderboard and the player's own rank in an immediate-mode GUI panel. Update
 * watches the static MenuUI.SendData flag and starts the LoadScores coroutine. LoadScores fetches
 * names and scores, then posts the stored phone string to fetch the rank, and writes the results
 * into string fields and the fetching/error flags. OnGUI reads those fields every frame and picks
 * one of four fixed layouts by screen aspect ratio. Each layout is drawn in its own reference
 * resolution and scaled to the screen through GUI.matrix, using the rects, skin and font size
 * prepared in Start. Opening and closing go through MenuUI.ShowLeaderboards and
 * MenuUI.ButtonsEnabled.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using System.Linq;

public class Leaderboard : MonoBehaviour {
	private string MyRank;
	public GUIStyle TextStyle;
	public GUIStyle RankStyle;
	private GUIStyle MessageStyle;
	public Font MessageFont;
	public Font TextFont;
	/// <summary>
	/// Static and set once in Start from the screen size at that moment, so OnGUI keeps using the
	/// layout picked then even if the resolution changes later.
	/// </summary>
	public static float ScreenRatio;
	private float screenWidth;
	private float screenHeight;
	private string str;
	private string PhoneStr;
	private string Name_1;
	private string Name_2;
	private string Name_3;
	private string Name_4;
	private string Name_5;
	private string Score_1;
	private string Score_2;
	private string Score_3;
	private string Score_4;
	private string Score_5;
	/// <summary>
	/// Set by LoadScores and cleared by any close button; OnGUI draws both messages in the same
	/// MessageRect.
	/// </summary>
	private bool ShowFetchingData;
	private bool ShowError;
	private string FetchingData;
	private string Error;
	public GUISkin skin_1_7;
	public GUISkin skin_1_3;
	public GUISkin skin_1_6;
	public GUISkin skin_1_5;
	public Texture2D LeaderboardBG_1_7,tintBG_1_7;
	/// <summary>
	/// In each suffixed group, the first Vector3 is the GUI.matrix translation and the second is
	/// its scale. The rects are given in that layout's reference pixels, not in screen pixels.
	/// </summary>
	Vector3 firstVect3_1_7,secondVect3_1_7;
	Rect LeaderboardBG_Rect_1_7, tintRect_1_7,CloseRect_1_7,RankFieldRect_1_7,Name_1_Rect_1_7, Name_2_Rect_1_7, Name_3_Rect_1_7, Name_4_Rect_1_7, Name_5_Rect_1_7, 
		Score_1_Rect_1_7, Score_2_Rect_1_7, Score_3_Rect_1_7, Score_4_Rect_1_7, Score_5_Rect_1_7;
	public Texture2D LeaderboardBG_1_3,tintBG_1_3;
	Vector3 firstVect3_1_3,secondVect3_1_3;
	Rect LeaderboardBG_Rect_1_3, tintRect_1_3,CloseRect_1_3,RankFieldRect_1_3,Name_1_Rect_1_3, Name_2_Rect_1_3, Name_3_Rect_1_3, Name_4_Rect_1_3, Name_5_Rect_1_3, 
		Score_1_Rect_1_3, Score_2_Rect_1_3, Score_3_Rect_1_3, Score_4_Rect_1_3, Score_5_Rect_1_3;
	public Texture2D LeaderboardBG_1_6,tintBG_1_6;
	Vector3 firstVect3_1_6,secondVect3_1_6;
	Rect LeaderboardBG_Rect_1_6, tintRect_1_6,CloseRect_1_6,RankFieldRect_1_6,Name_1_Rect_1_6, Name_2_Rect_1_6, Name_3_Rect_1_6, Name_4_Rect_1_6, Name_5_Rect_1_6, 
		Score_1_Rect_1_6, Score_2_Rect_1_6, Score_3_Rect_1_6, Score_4_Rect_1_6, Score_5_Rect_1_6;
	public Texture2D LeaderboardBG_1_5,tintBG_1_5;
	Vector3 firstVect3_1_5,secondVect3_1_5;
	Rect LeaderboardBG_Rect_1_5, tintRect_1_5,CloseRect_1_5,RankFieldRect_1_5,Name_1_Rect_1_5, Name_2_Rect_1_5, Name_3_Rect_1_5, Name_4_Rect_1_5, Name_5_Rect_1_5, 
		Score_1_Rect_1_5, Score_2_Rect_1_5, Score_3_Rect_1_5, Score_4_Rect_1_5, Score_5_Rect_1_5;
	/// <summary>
	/// A single fixed rect shared by the fetching and error messages in every layout.
	/// </summary>
	Rect MessageRect;
	void Start()
	{
		// Read once and later sent as the "phone" field of the rank request; PlayerPrefs.GetString
		// returns an empty string when the key is absent.
		PhoneStr = PlayerPrefs.GetString ("Phone");
		MessageStyle = new GUIStyle ();
		MessageStyle.font = MessageFont;
		MessageStyle.normal.textColor = Color.red;
		MessageStyle.fontStyle = FontStyle.Normal;
		MessageStyle.fontSize = 15;
		FetchingData = "FETCHING DATA...PLEASE WAIT";
		Error = "AN UNEXPECTED ERROR OCCURED...PLEASE TRY LATER";
		MessageRect = new Rect(15,2,800,100);
		Name_1 = string.Empty;
		Name_2 = string.Empty;
		Name_3 = string.Empty;
		Name_4 = string.Empty;
		Name_5 = string.Empty;
		Score_1 = string.Empty;
		Score_2 = string.Empty;
		Score_3 = string.Empty;
		Score_4 = string.Empty;
		Score_5 = string.Empty;
		MyRank = string.Empty;
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// Picks the layout in OnGUI: for example 1024x768 gives 1.333, 960x640 gives 1.5, 1280x800
		// gives 1.6, and 1920x1080 gives 1.778.
		ScreenRatio = screenWidth / screenHeight;
		Debug.Log ("screen ratio = " + ScreenRatio);
		// Both public styles are replaced with new instances here, so inspector settings on them
		// are not kept; only the fonts carry over. Font size is set later by each draw method.
		RankStyle = new GUIStyle ();
		RankStyle.font = TextFont;
		RankStyle.normal.textColor = Color.white;
		RankStyle.clipping = TextClipping.Overflow;
		RankStyle.alignment = TextAnchor.MiddleCenter;
		TextStyle = new GUIStyle ();
		TextStyle.font = TextFont;
		TextStyle.normal.textColor = Color.white;
		TextStyle.clipping = TextClipping.Overflow;
		firstVect3_1_7 = new Vector3 (1, 1, 1);
		// Maps the 1920x1080 reference canvas onto the screen. On 1280x720 both factors are 0.667,
		// so Name_1_Rect_1_7 at (625,285) lands near (417,190).
		secondVect3_1_7 = new Vector3 ((float)Screen.width / 1920, (float)Screen.height / 1080, 1.0f);
		CloseRect_1_7 = new Rect (1265,60,118,124);
		// Starts just off the canvas edge and spans the full reference size, so the tint covers
		// the whole screen behind the panel.
		tintRect_1_7 = new Rect (-2, -2, 1920, 1080);
		LeaderboardBG_Rect_1_7 = new Rect (500, 100, 804, 934);
		RankFieldRect_1_7 = new Rect (800,930,220,100);
		// Names sit in a column at x 625 and scores at x 1050, with rows about 125 reference
		// pixels apart.
		Name_1_Rect_1_7 = new Rect (625,285,350,100);
		Name_2_Rect_1_7 = new Rect (625,413,350,100);
		Name_3_Rect_1_7 = new Rect (625,540,350,100);
		Name_4_Rect_1_7 = new Rect (625,665,350,100);
		Name_5_Rect_1_7 = new Rect (625,788,350,100);
		Score_1_Rect_1_7 = new Rect (1050,285,200,100);
		Score_2_Rect_1_7 = new Rect (1050,413,200,100);
		Score_3_Rect_1_7 = new Rect (1050,540,200,100);
		Score_4_Rect_1_7 = new Rect (1050,665,200,100);
		Score_5_Rect_1_7 = new Rect (1050,788,200,100);

		firstVect3_1_3 = new Vector3 (1, 1, 1);
		// Reference canvas of 2048x1536 for ratios around 4:3.
		secondVect3_1_3 = new Vector3 ((float)Screen.width / 2048, (float)Screen.height / 1536, 1.0f);
		CloseRect_1_3 = new Rect (1585, 50, 118, 124);
		tintRect_1_3 = new Rect (-2, -2, 2048, 1536);
		LeaderboardBG_Rect_1_3 = new Rect (500, 100, 1138, 1327);
		RankFieldRect_1_3 = new Rect (915,1310,300,100);
		Name_1_Rect_1_3 = new Rect (675, 360, 570, 100);
		Name_2_Rect_1_3 = new Rect (675, 525, 570, 100);
		Name_3_Rect_1_3 = new Rect (675, 695, 570, 100);
		Name_4_Rect_1_3 = new Rect (675, 875, 570, 100);
		Name_5_Rect_1_3 = new Rect (675, 1050, 570, 100);
		Score_1_Rect_1_3 = new Rect (1300, 360, 250, 100);
		Score_2_Rect_1_3 = new Rect (1300, 525, 250, 100);
		Score_3_Rect_1_3 = new Rect (1300, 695, 250, 100);
		Score_4_Rect_1_3 = new Rect (1300, 875, 250, 100);
		Score_5_Rect_1_3 = new Rect (1300, 1050, 250, 100);

		firstVect3_1_6 = new Vector3 (1, 1, 1);
		// Reference canvas of 1280x768 for ratios from 1.6 to 1.71.
		secondVect3_1_6 = new Vector3 ((float)Screen.width / 1280, (float)Screen.height / 768, 1.0f);
		CloseRect_1_6 = new Rect (920, 30, 86, 89);
		tintRect_1_6 = new Rect (-2, -2, 1280, 768);
		LeaderboardBG_Rect_1_6 = new Rect (350,50,601,665);
		RankFieldRect_1_6 = new Rect (555,625,180,100);
		Name_1_Rect_1_6 = new Rect (445,180,300,100);
		Name_2_Rect_1_6 = new Rect (445,265,300,100);
		Name_3_Rect_1_6 = new Rect (445,355,300,100);
		Name_4_Rect_1_6 = new Rect (445,445,300,100);
		Name_5_Rect_1_6 = new Rect (445,535,300,100);
		Score_1_Rect_1_6 = new Rect (780,180,250,100);
		Score_2_Rect_1_6 = new Rect (780,265,250,100);
		Score_3_Rect_1_6 = new Rect (780,355,250,100);
		Score_4_Rect_1_6 = new Rect (780,445,250,100);
		Score_5_Rect_1_6 = new Rect (780,535,250,100);

		firstVect3_1_5 = new Vector3 (1, 1, 1);
		// Reference canvas of 960x640 for ratios around 3:2.
		secondVect3_1_5 = new Vector3 ((float)Screen.width / 960, (float)Screen.height / 640, 1.0f);
		CloseRect_1_5 = new Rect (700, 22, 74, 75);
		tintRect_1_5 = new Rect (-2, -2, 960, 640);
		LeaderboardBG_Rect_1_5 = new Rect (235,40,491,555);
		RankFieldRect_1_5 = new Rect (420,510,120,100);
		Name_1_Rect_1_5 = new Rect (320,157,210,100);
		Name_2_Rect_1_5 = new Rect (320,225,210,100);
		Name_3_Rect_1_5 = new Rect (320,293,210,100);
		Name_4_Rect_1_5 = new Rect (320,370,210,100);
		Name_5_Rect_1_5 = new Rect (320,450,210,100);
		Score_1_Rect_1_5 = new Rect (590,157,200,100);
		Score_2_Rect_1_5 = new Rect (590,225,200,100);
		Score_3_Rect_1_5 = new Rect (590,293,200,100);
		Score_4_Rect_1_5 = new Rect (590,370,200,100);
		Score_5_Rect_1_5 = new Rect (590,450,200,100);
	}

	/// <summary>
	/// Runs two requests one after the other: the rank is only requested once the top-five request
	/// succeeds. If a request fails, the fields it would have set keep their earlier values.
	/// </summary>
	IEnumerator LoadScores()
	{
		//Connect to server and retrieve data
		WWW webRequest = new WWW("http://games.example/highScore/getScore.php");
		// The waiting message shows while the top-five request is in flight.
		ShowFetchingData = true;
		// WWW is a yield instruction, so the coroutine resumes here only after the download has
		// finished or failed.
		yield return webRequest;
		str = string.Empty;
		str += "\n fetching...";
		ShowFetchingData = true;
		if (!string.IsNullOrEmpty(webRequest.error))
		{
			str += "\n Error please try again later";
			ShowFetchingData = false;
			ShowError = true;
			yield return false;
		}
		else
		{
			// The reply is split on "</next>" and read as alternating name/score fields: index 0
			// is name 1, index 1 is score 1, up to index 9 as score 5. Empty fields are added at the
			// end, so a reply with fewer than five names leaves the rest of the table empty.
			string[] received_data = Regex.Split (webRequest.text, "</next>").Concat (Enumerable.Repeat (string.Empty, 10)).ToArray ();
			Name_1 = received_data [0];
			Name_2 = received_data [2];
			Name_3 = received_data [4];
			Name_4 = received_data [6];
			Name_5 = received_data [8];
			Score_1 = received_data [1];
			Score_2 = received_data [3];
			Score_3 = received_data [5];
			Score_4 = received_data [7];
			Score_5 = received_data [9];
			//Connect to server and retrieve rank
			WWWForm form = new WWWForm ();
			form.AddField ("phone", PhoneStr);
			// Passing a form makes WWW send the request as a POST.
			webRequest = new WWW ("http://games.example/highScore/getRank.php", form);
			str += "\n getting";
			ShowFetchingData = true;
			ShowError = false;
			yield return webRequest;
			if (!string.IsNullOrEmpty (webRequest.error))
			{
				str += "\n Error please try again";
				ShowError = true;
				ShowFetchingData = false;
				Debug.Log ("Error");
			}
			else
			{
				string result = webRequest.text;
				// A reply counts only if it contains "success". Every occurrence is stripped and
				// the rest is shown as the rank as-is, so "success12" gives "12".
				if (result.IndexOf ("success") != -1)
				{
					result = result.Replace ("success", string.Empty);
					Debug.Log ("Success");
					ShowFetchingData = false;
					ShowError = false;
					str += "\n\n\nYour rank: " + result;
					MyRank = result;
					Debug.Log ("my rank = " + MyRank);
				}
				else
				{
					str += "\n Error please try again";
					ShowError = true;
					ShowFetchingData = false;
				}
			}
		}

	}
	void Update()
	{
		// One fetch for each press of the Leaderboards button.
		if (MenuUI.SendData) {
			// Cleared before the coroutine starts, so the flag triggers one request per setting.
			MenuUI.SendData = false;
			StartCoroutine ("LoadScores");
		}
	}
	void OnGUI()
	{
		// The messages appear only while the panel is open, although a fetch runs whether or not
		// the panel is showing.
		if (MenuUI.ShowLeaderboards)
		{
			if (ShowFetchingData)
			{
				GUI.Label (MessageRect, FetchingData, MessageStyle);
			}
			if (ShowError)
			{
				GUI.Label (MessageRect, Error, MessageStyle);
			}
		}
		// Ranges are tested in this order. Ratios in the gaps, such as 1.42 or 1.58, and anything
		// wider than 1.71, fall through to the 1920x1080 layout.
		if (ScreenRatio >= 1.2f && ScreenRatio <= 1.4f)
		{
			DrawLeaderboardUI_1_3 ();
		}
		else if (ScreenRatio >= 1.6f && ScreenRatio <= 1.71f)
		{
			DrawLeaderboardUI_1_6 ();
		}
		else if (ScreenRatio > 1.45f && ScreenRatio < 1.55f)
		{
			DrawLeaderboardUI_1_5 ();
		}
		else
		{
			DrawLeaderboardUI_1_7 ();
		}
	}
	/// <summary>
	/// Sets the skin, matrix, depth and font size on every call, even while the panel is hidden;
	/// the panel is drawn only when MenuUI.ShowLeaderboards is true.
	/// </summary>
	void DrawLeaderboardUI_1_7()
	{
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS (firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
		GUI.depth = -2;
		// Sizes are in reference pixels and scaled by the matrix, so 50 here is about 33 screen
		// pixels on 1280x720.
		TextStyle.fontSize = 50;
		RankStyle.fontSize = 50;
		if (MenuUI.ShowLeaderboards)
		{
			// Set every frame the panel is open, which keeps the menu buttons disabled until the
			// close button turns them back on.
			MenuUI.ButtonsEnabled = false;
			GUI.DrawTexture (tintRect_1_7, tintBG_1_7);
			GUI.DrawTexture (LeaderboardBG_Rect_1_7, LeaderboardBG_1_7);
			// Uses the style named "Close" from the active skin, so each of the four skins needs a
			// style by that name.
			if (GUI.Button (CloseRect_1_7, string.Empty, "Close"))
			{
				MenuUI.ShowLeaderboards = false;
				MenuUI.ButtonsEnabled = true;
				// The message flags are cleared on close, so an old message does not show again
				// the next time the panel opens.
				ShowError = false;
				ShowFetchingData = false;
			}
			// RankStyle centres the rank in its rect, while names and scores use TextStyle's
			// default alignment.
			GUI.Label (RankFieldRect_1_7, MyRank, RankStyle);
			GUI.Label (Name_1_Rect_1_7, Name_1, TextStyle);
			GUI.Label (Name_2_Rect_1_7, Name_2, TextStyle);
			GUI.Label (Name_3_Rect_1_7, Name_3, TextStyle);
			GUI.Label (Name_4_Rect_1_7, Name_4, TextStyle);
			GUI.Label (Name_5_Rect_1_7, Name_5, TextStyle);
			GUI.Label (Score_1_Rect_1_7, Score_1, TextStyle);
			GUI.Label (Score_2_Rect_1_7, Score_2, TextStyle);
			GUI.Label (Score_3_Rect_1_7, Score_3, TextStyle);
			GUI.Label (Score_4_Rect_1_7, Score_4, TextStyle);
			GUI.Label (Score_5_Rect_1_7, Score_5, TextStyle);
		}
	}
	/// <summary>
	/// Same steps as the 1920x1080 layout, but on the 2048x1536 canvas with font size 80.
	/// </summary>
	void DrawLeaderboardUI_1_3()
	{
		GUI.skin = skin_1_3;
		GUI.matrix = Matrix4x4.TRS (firstVect3_1_3, Quaternion.identity, secondVect3_1_3);
		GUI.depth = -2;
		TextStyle.fontSize = 80;
		RankStyle.fontSize = 80;
		if (MenuUI.ShowLeaderboards)
		{
			MenuUI.ButtonsEnabled = false;
			GUI.DrawTexture (tintRect_1_3, tintBG_1_3);
			GUI.DrawTexture (LeaderboardBG_Rect_1_3, LeaderboardBG_1_3);
			if (GUI.Button (CloseRect_1_3, string.Empty, "Close"))
			{
				MenuUI.ShowLeaderboards = false;
				MenuUI.ButtonsEnabled = true;
				ShowError = false;
				ShowFetchingData = false;
			}
			GUI.Label (RankFieldRect_1_3, MyRank, RankStyle);
			GUI.Label (Name_1_Rect_1_3, Name_1, TextStyle);
			GUI.Label (Name_2_Rect_1_3, Name_2, TextStyle);
			GUI.Label (Name_3_Rect_1_3, Name_3, TextStyle);
			GUI.Label (Name_4_Rect_1_3, Name_4, TextStyle);
			GUI.Label (Name_5_Rect_1_3, Name_5, TextStyle);
			GUI.Label (Score_1_Rect_1_3, Score_1, TextStyle);
			GUI.Label (Score_2_Rect_1_3, Score_2, TextStyle);
			GUI.Label (Score_3_Rect_1_3, Score_3, TextStyle);
			GUI.Label (Score_4_Rect_1_3, Score_4, TextStyle);
			GUI.Label (Score_5_Rect_1_3, Score_5, TextStyle);
		}
	}
	/// <summary>
	/// Same steps on the 1280x768 canvas with font size 40.
	/// </summary>
	void DrawLeaderboardUI_1_6()
	{
		GUI.skin = skin_1_6;
		GUI.matrix = Matrix4x4.TRS (firstVect3_1_6, Quaternion.identity, secondVect3_1_6);
		GUI.depth = -2;
		TextStyle.fontSize = 40;
		RankStyle.fontSize = 40;
		if (MenuUI.ShowLeaderboards)
		{
			MenuUI.ButtonsEnabled = false;
			GUI.DrawTexture (tintRect_1_6, tintBG_1_6);
			GUI.DrawTexture (LeaderboardBG_Rect_1_6, LeaderboardBG_1_6);
			if (GUI.Button (CloseRect_1_6, string.Empty, "Close"))
			{
				MenuUI.ShowLeaderboards = false;
				MenuUI.ButtonsEnabled = true;
				ShowError = false;
				ShowFetchingData = false;
			}
			GUI.Label (RankFieldRect_1_6, MyRank, RankStyle);
			GUI.Label (Name_1_Rect_1_6, Name_1, TextStyle);
			GUI.Label (Name_2_Rect_1_6, Name_2, TextStyle);
			GUI.Label (Name_3_Rect_1_6, Name_3, TextStyle);
			GUI.Label (Name_4_Rect_1_6, Name_4, TextStyle);
			GUI.Label (Name_5_Rect_1_6, Name_5, TextStyle);
			GUI.Label (Score_1_Rect_1_6, Score_1, TextStyle);
			GUI.Label (Score_2_Rect_1_6, Score_2, TextStyle);
			GUI.Label (Score_3_Rect_1_6, Score_3, TextStyle);
			GUI.Label (Score_4_Rect_1_6, Score_4, TextStyle);
			GUI.Label (Score_5_Rect_1_6, Score_5, TextStyle);
		}
	}
	/// <summary>
	/// Same steps on the 960x640 canvas with font size 30.
	/// </summary>
	void DrawLeaderboardUI_1_5()
	{
		GUI.skin = skin_1_5;
		GUI.matrix = Matrix4x4.TRS (firstVect3_1_5, Quaternion.identity, secondVect3_1_5);
		GUI.depth = -2;
		TextStyle.fontSize = 30;
		RankStyle.fontSize = 30;
		if (MenuUI.ShowLeaderboards)
		{
			MenuUI.ButtonsEnabled = false;
			GUI.DrawTexture (tintRect_1_5, tintBG_1_5);
			GUI.DrawTexture (LeaderboardBG_Rect_1_5, LeaderboardBG_1_5);
			if (GUI.Button (CloseRect_1_5, string.Empty, "Close"))
			{
				MenuUI.ShowLeaderboards = false;
				MenuUI.ButtonsEnabled = true;
				ShowError = false;
				ShowFetchingData = false;
			}
			GUI.Label (RankFieldRect_1_5, MyRank, RankStyle);
			GUI.Label (Name_1_Rect_1_5, Name_1, TextStyle);
			GUI.Label (Name_2_Rect_1_5, Name_2, TextStyle);
			GUI.Label (Name_3_Rect_1_5, Name_3, TextStyle);
			GUI.Label (Name_4_Rect_1_5, Name_4, TextStyle);
			GUI.Label (Name_5_Rect_1_5, Name_5, TextStyle);
			GUI.Label (Score_1_Rect_1_5, Score_1, TextStyle);
			GUI.Label (Score_2_Rect_1_5, Score_2, TextStyle);
			GUI.Label (Score_3_Rect_1_5, Score_3, TextStyle);
			GUI.Label (Score_4_Rect_1_5, Score_4, TextStyle);
			GUI.Label (Score_5_Rect_1_5, Score_5, TextStyle);
		}
	}
}
