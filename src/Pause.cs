using UnityEngine;

/// <summary>
/// The pause overlay on the InGame camera. The HUD's Pause button sets PlayerControl.GamePauseClicked;
/// while it is set, time and audio stop and Resume, Restart and Menu are offered. One layout, made at
/// 1920x1080 and scaled to the screen.
/// </summary>
public class Pause : MonoBehaviour {

	public GUISkin skin_1_7;
	public Texture2D tintBG_1_7;
	Rect tintRect_1_7;
	Rect ResumeRect_1_7;
	Rect RestartRect_1_7;
	Rect MenuRect_1_7;
	Vector3 firstVect3_1_7;
	Vector3 secondVect3_1_7;

	void Start () {
		firstVect3_1_7 = new Vector3(1f, 1f, 1f);
		secondVect3_1_7 = new Vector3(Screen.width/1920f, Screen.height/1080f, 1f);
		tintRect_1_7 = new Rect(-2,-2,1920,1080);
		// The same places as MenuUI's ResumeRect_1_7, GamePauseRestartRect_1_7 and GamePauseMenuRect_1_7.
		ResumeRect_1_7 = new Rect(500,600,147,150);
		RestartRect_1_7 = new Rect(650,600,147,150);
		MenuRect_1_7 = new Rect(800,600,147,150);
	}

	void OnGUI () {
		if (!PlayerControl.GamePauseClicked) {
			return;
		}
		// Help's Update gives the time scale back on every frame that help is closed, so the pause
		// pins it here, as Help does while it is open.
		Time.timeScale = 0.0f;
		AudioListener.pause = true;
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
		GUI.DrawTexture(tintRect_1_7, tintBG_1_7);

		if (GUI.Button(ResumeRect_1_7, string.Empty, "Resume")) {
			Resume();
		}
		if (GUI.Button(RestartRect_1_7, string.Empty, "Restart")) {
			Resume();
			// As the game-over Restart: the new run starts from 0.
			PlayerPrefs.SetInt("GetScore", 0);
			Application.LoadLevel(Application.loadedLevel);
		}
		if (GUI.Button(MenuRect_1_7, string.Empty, "Menu")) {
			Resume();
			Application.LoadLevel("Menu");
		}
	}

	void Resume () {
		PlayerControl.GamePauseClicked = false;
		Time.timeScale = 1;
		AudioListener.pause = false;
	}
}
