/*
 * Draws a credits texture inside a GUI scroll view next to a vertical scrollbar. The GUI matrix is
 * scaled so that layouts made for 1920x1080 fit the real screen. Touch drags in Update add to the
 * scrollbar value, which OnGUI then passes back through GUI.VerticalScrollbar.
 */
using UnityEngine;

public class ScrollTest : MonoBehaviour {
	public Vector2 scrollPosition = Vector2.zero;
	private Vector3 firstVect3_1_7;
	private Vector3 secondVect3_1_7;
	public float vScrollbarValue;
	public string innertext="FoundMe";
	public GUISkin skin;
	public Texture2D credits;
	// Use this for initialization
	void Start () {
		firstVect3_1_7=new Vector3(1f,1f,1f);
		// This is the scale per axis: on a 960x540 screen it is 0.5, so a Rect at x 600 is drawn
		// at pixel 300.
		secondVect3_1_7 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);//important line for orientation change
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Moved)
			{
				this.vScrollbarValue += touch.deltaPosition.y ;
			}
			
			if(touch.phase == TouchPhase.Moved)
			{
				this.vScrollbarValue += touch.deltaPosition.y ;
			}
		}
	}
	
	void OnGUI () {
		//fix the matrix
		GUI.skin=skin;
		GUI.depth = -2;
 		GUI.matrix = Matrix4x4.TRS(this.firstVect3_1_7, Quaternion.identity, this.secondVect3_1_7);
		
		//make scrollbar
		this.vScrollbarValue = GUI.VerticalScrollbar(new Rect(600, 300, 100, 30), this.vScrollbarValue, 1.0F, 0.0F, 10.0F);
		
			scrollPosition = GUI.BeginScrollView(new Rect(600, 200, 800, 800), scrollPosition, new Rect(0, 80, 200, 1300), false, false);

		GUI.DrawTexture(new Rect(100,100,500,1000),credits);
		    GUI.EndScrollView();
	}
}
