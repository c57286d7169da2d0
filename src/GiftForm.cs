using UnityEngine;
using System.Collections;

/// <summary>
/// The gift form on the InGame camera. On a new best score the game-over Gift button sets
/// PlayerControl.ShowForm; the form then asks for a name and a phone and sends the score to the
/// high-score server. One layout, made at 1920x1080 and scaled to the screen.
/// </summary>
public class GiftForm : MonoBehaviour {

	public GUISkin skin_1_7;
	public Texture2D tintBG_1_7;
	public Texture2D FormBG_1_7;
	public Font MessageFont;
	GUIStyle MessageStyle;
	string Name;
	string Phone;
	string Message;
	Rect tintRect_1_7;
	Rect FormBG_Rect_1_7;
	Rect NameLabelRect_1_7;
	Rect NameRect_1_7;
	Rect PhoneLabelRect_1_7;
	Rect PhoneRect_1_7;
	Rect SubmitRect_1_7;
	Rect MessageRect_1_7;
	Vector3 firstVect3_1_7;
	Vector3 secondVect3_1_7;

	void Start () {
		Name = string.Empty;
		Phone = string.Empty;
		Message = string.Empty;
		MessageStyle = new GUIStyle();
		MessageStyle.font = MessageFont;
		MessageStyle.normal.textColor = Color.yellow;
		MessageStyle.fontSize = 40;
		firstVect3_1_7 = new Vector3(1f, 1f, 1f);
		secondVect3_1_7 = new Vector3(Screen.width/1920f, Screen.height/1080f, 1f);
		tintRect_1_7 = new Rect(-2,-2,1920,1080);
		FormBG_Rect_1_7 = new Rect(600,200,746,680);
		MessageRect_1_7 = new Rect(680,230,600,60);
		NameLabelRect_1_7 = new Rect(680,300,200,80);
		NameRect_1_7 = new Rect(880,300,400,80);
		PhoneLabelRect_1_7 = new Rect(680,420,200,80);
		PhoneRect_1_7 = new Rect(880,420,400,80);
		// Below the Save Me button, which stays drawn under the form.
		SubmitRect_1_7 = new Rect(830,720,299,133);
	}

	void OnGUI () {
		if (!PlayerControl.ShowForm) {
			return;
		}
		// The run stays frozen behind the form, as under the game-over screen.
		Time.timeScale = 0.0f;
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
		GUI.DrawTexture(tintRect_1_7, tintBG_1_7);
		GUI.DrawTexture(FormBG_Rect_1_7, FormBG_1_7);
		GUI.Label(MessageRect_1_7, Message, MessageStyle);
		GUI.Label(NameLabelRect_1_7, "NAME", MessageStyle);
		Name = GUI.TextField(NameRect_1_7, Name);
		GUI.Label(PhoneLabelRect_1_7, "PHONE", MessageStyle);
		Phone = GUI.TextField(PhoneRect_1_7, Phone);

		if (GUI.Button(SubmitRect_1_7, string.Empty, "Submit")) {
			if (Name == string.Empty || Phone == string.Empty) {
				Message = "PLEASE FILL IN YOUR NAME AND PHONE";
			}
			else {
				StartCoroutine("SendScore");
			}
		}
	}

	IEnumerator SendScore () {
		// Kept for the leaderboard, which asks the server for the rank of this phone.
		PlayerPrefs.SetString("Phone", Phone);
		WWWForm form = new WWWForm();
		form.AddField("name", Name);
		form.AddField("phone", Phone);
		form.AddField("score", PlayerControl.NewHighScore.ToString());
		Message = "SENDING...PLEASE WAIT";
		WWW webRequest = new WWW("http://games.example/highScore/setScore.php", form);
		yield return webRequest;
		if (!string.IsNullOrEmpty(webRequest.error) || webRequest.text.IndexOf("success") == -1) {
			Message = "AN UNEXPECTED ERROR OCCURED...PLEASE TRY LATER";
		}
		else {
			Message = string.Empty;
			PlayerControl.ShowForm = false;
			PlayerControl.ShowGameOver = true;
		}
	}
}
