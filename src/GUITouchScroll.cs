/*
 * Shows an About screen with a scrolling credits image that can be dragged by touch, and closes it
 * through MenuUI flags. Start computes the screen aspect ratio into the static SetRatio and a
 * scale for each of four layouts. OnGUI uses that ratio to pick one layout, draw it and refresh
 * windowRect and listSize. Update reads those two fields to hit-test touches and limit inertia, so
 * until OnGUI has run they are zero and no touch counts as inside the list. The scroll view and
 * touch handling both write scrollPosition.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class GUITouchScroll : MonoBehaviour
{
	/// <summary>
	/// Row index under the current touch, or -1 once the touch moves, is cancelled, leaves the list
	/// or is released.
	/// </summary>
	private int selected = -1;
	/// <summary>
	/// Speed in pixels per second set on release; it decays to zero over inertiaDuration seconds.
	/// </summary>
	private float scrollVelocity;
	public float inertiaDuration = 0.75f;
	private float timeTouchPhaseEnded;
	public Vector2 scrollPosition;
	public int numRows;
	public Vector2 rowSize;
	public Vector2 windowMargin;
	public Vector2 listMargin;
	private Rect windowRect;
	public GUIStyle rowSelectedStyle;
	public GUISkin optionsSkin;
	private Vector2 listSize;
	private float screenWidth;
	private float screenHeight;
	/// <summary>
	/// Screen width divided by height, set in Start; 2048 by 1536 gives 1.333, which picks the _1_3
	/// layout.
	/// </summary>
	public static float SetRatio;
	private Vector3 firstVect3_1_7;
	private Vector3 secondVect3_1_7;
	public GUISkin skin_1_7;
	public Texture2D credits_1_7;
	public Texture2D AboutOverlay_1_7;
	public Texture2D tint_1_7;
	private Rect CloseRect_1_7;
	private Rect tintRect_1_7;
	private Vector3 firstVect3_1_3;
	private Vector3 secondVect3_1_3;
	public GUISkin skin_1_3;
	public Texture2D credits_1_3;
	public Texture2D AboutOverlay_1_3;
	public Texture2D tint_1_3;
	private Rect CloseRect_1_3;
	private Rect tintRect_1_3;
	private Vector3 firstVect3_1_6;
	private Vector3 secondVect3_1_6;
	public GUISkin skin_1_6;
	public Texture2D credits_1_6;
	public Texture2D AboutOverlay_1_6;
	public Texture2D tint_1_6;
	private Rect CloseRect_1_6;
	private Rect tintRect_1_6;
	private Vector3 firstVect3_1_5;
	private Vector3 secondVect3_1_5;
	public GUISkin skin_1_5;
	public Texture2D credits_1_5;
	public Texture2D AboutOverlay_1_5;
	public Texture2D tint_1_5;
	private Rect CloseRect_1_5;
	private Rect tintRect_1_5;
	private void Start()
	{
		this.firstVect3_1_7 = new Vector3(1f, 1f, 1f);
		// Scale from the 1920x1080 layout to the real screen, with a one-pixel shift from
		// firstVect3. On a 1280x720 screen the scale is 0.667, so the close button at (1200, 50)
		// draws at about (801, 34).
		this.secondVect3_1_7 = new Vector3(Screen.width / 1920f, Screen.height / 1080f, 1f);
		this.tintRect_1_7 = new Rect(-2f, -2f, 1920f, 1080f);
		this.CloseRect_1_7 = new Rect(1200f, 50f, 118f, 124f);
		this.firstVect3_1_3 = new Vector3(1f, 1f, 1f);
		this.secondVect3_1_3 = new Vector3(Screen.width / 2048f, Screen.height / 1536f, 1f);
		this.tintRect_1_3 = new Rect(-2f, -2f, 2048f, 1536f);
		this.CloseRect_1_3 = new Rect(1500f, 150f, 172f, 176f);
		this.firstVect3_1_6 = new Vector3(1f, 1f, 1f);
		this.secondVect3_1_6 = new Vector3(Screen.width / 1280f, Screen.height / 768f, 1f);
		this.tintRect_1_6 = new Rect(-2f, -2f, 1280f, 768f);
		this.CloseRect_1_6 = new Rect(800f, 50f, 86f, 89f);
		this.firstVect3_1_5 = new Vector3(1f, 1f, 1f);
		this.secondVect3_1_5 = new Vector3(Screen.width / 960f, Screen.height / 640f, 1f);
		this.tintRect_1_5 = new Rect(-2f, -2f, 960f, 640f);
		this.CloseRect_1_5 = new Rect(690f, 55f, 75f, 75f);
		this.screenWidth = Screen.width;
		this.screenHeight = Screen.height;
		GUITouchScroll.SetRatio = this.screenWidth / this.screenHeight;
	}
	private void Update()
	{
		// Any touch count other than one, including zero, lets the list glide.
		if (Input.touchCount != 1)
		{
			this.selected = -1;
			if (this.scrollVelocity != 0f)
			{
				// Fraction of the inertia period used: with a 0.75 s period, 0.375 s after release
				// t is 0.5, so a 400 px/s fling glides at 200.
				float t = (Time.time - this.timeTouchPhaseEnded) / this.inertiaDuration;
				// At or past either end of the list the velocity flips sign on every frame it
				// stays there, turning the glide back.
				if (this.scrollPosition.y <= 0f || this.scrollPosition.y >= this.numRows * this.rowSize.y - this.listSize.y)
				{
					this.scrollVelocity = -this.scrollVelocity;
				}
				float glideVelocity = Mathf.Lerp(this.scrollVelocity, 0f, t);
				this.scrollPosition.y = this.scrollPosition.y + glideVelocity * Time.deltaTime;
				// At t of 1 or more Lerp has already given zero, so the velocity is cleared and
				// gliding stops.
				if (t >= 1f)
				{
					this.scrollVelocity = 0f;
				}
			}
		}
		else
		{
			Touch touch = Input.touches[0];
			bool insideList = this.IsTouchInsideList(touch.position);
			if (touch.phase == TouchPhase.Began && insideList)
			{
				this.selected = this.TouchToRowIndex(touch.position);
				this.scrollVelocity = 0f;
			}
			else
			{
				// A cancel or a touch outside the list drops the selection, so the Moved and Ended
				// branches below are reached only inside the list.
				if (touch.phase == TouchPhase.Canceled || !insideList)
				{
					this.selected = -1;
				}
				else
				{
					if (touch.phase == TouchPhase.Moved && insideList)
					{
						this.selected = -1;
						// A drag moves the list at ten times the finger's motion.
						this.scrollPosition.y = this.scrollPosition.y + touch.deltaPosition.y * 10f;
					}
					else
					{
						if (touch.phase == TouchPhase.Ended)
						{
							// A selection survives only a tap with no Moved frame, so a drag ends
							// in the else branch.
							if (this.selected > -1 && insideList)
							{
								Debug.Log("Player selected row " + this.selected);
							}
							else
							{
								// Starts inertia only for a final frame delta of at least 10
								// pixels; the speed is truncated to a whole number.
								if (Mathf.Abs(touch.deltaPosition.y) >= 10f)
								{
									this.scrollVelocity = (int)(touch.deltaPosition.y / touch.deltaTime);
								}
								this.timeTouchPhaseEnded = Time.time;
							}
						}
					}
				}
			}
		}
	}
	private void OnGUI()
	{
		// Same band order as the camera code; anything outside the three bands gets the 1920x1080
		// layout.
		if (GUITouchScroll.SetRatio >= 1.2f && GUITouchScroll.SetRatio <= 1.4f)
		{
			this.DrawScrollUI_1_3();
		}
		else
		{
			if (GUITouchScroll.SetRatio >= 1.6f && GUITouchScroll.SetRatio <= 1.71f)
			{
				this.DrawScrollUI_1_6();
			}
			else
			{
				if (GUITouchScroll.SetRatio > 1.45f && GUITouchScroll.SetRatio < 1.55f)
				{
					this.DrawScrollUI_1_5();
				}
				else
				{
					this.DrawScrollUI_1_7();
				}
			}
		}
	}
	private void DrawScrollUI_1_7()
	{
		GUI.skin = this.skin_1_7;
		// Lower GUI depth draws over OnGUI calls from scripts with higher depth.
		GUI.depth = -2;
		GUI.matrix = Matrix4x4.TRS(this.firstVect3_1_7, Quaternion.identity, this.secondVect3_1_7);
		// The tint starts at -2 in layout units and covers the full layout size, so it fills the
		// screen behind the panel.
		GUI.DrawTexture(this.tintRect_1_7, this.tint_1_7);
		// Built from real screen pixels, not layout units, because Update's hit tests and inertia
		// limits compare these fields with raw touch positions.
		this.windowRect = new Rect(this.windowMargin.x, this.windowMargin.y, Screen.width - 2f * this.windowMargin.x, Screen.height - 2f * this.windowMargin.y);
		this.listSize = new Vector2(this.windowRect.width - 2f * this.listMargin.x, this.windowRect.height - 2f * this.listMargin.y);
		// The 2291-tall content in an 805-tall view scrolls vertically, and its 200 width fits in
		// 670, so there is no horizontal scroll.
		this.scrollPosition = GUI.BeginScrollView(new Rect(583f, 172f, 670f, 805f), this.scrollPosition, new Rect(0f, 80f, 200f, 2291f), false, false);
		GUI.DrawTexture(new Rect(117f, 100f, 431f, 1781f), this.credits_1_7);
		GUI.EndScrollView();
		// Drawn after the scroll view so the frame overlays the clipped credits.
		GUI.DrawTexture(new Rect(550f, 50f, 738f, 961f), this.AboutOverlay_1_7);
		// A button with empty text in the skin's Close style; a click hides the About screen and
		// re-enables the menu buttons.
		if (GUI.Button(this.CloseRect_1_7, string.Empty, "Close"))
		{
			MenuUI.ShowAboutScreen = false;
			MenuUI.ButtonsEnabled = true;
		}
	}
	private void DrawScrollUI_1_3()
	{
		GUI.skin = this.skin_1_3;
		GUI.depth = -2;
		GUI.matrix = Matrix4x4.TRS(this.firstVect3_1_3, Quaternion.identity, this.secondVect3_1_3);
		GUI.DrawTexture(this.tintRect_1_3, this.tint_1_3);
		this.windowRect = new Rect(this.windowMargin.x, this.windowMargin.y, Screen.width - 2f * this.windowMargin.x, Screen.height - 2f * this.windowMargin.y);
		this.listSize = new Vector2(this.windowRect.width - 2f * this.listMargin.x, this.windowRect.height - 2f * this.listMargin.y);
		this.scrollPosition = GUI.BeginScrollView(new Rect(700f, 272f, 938f, 1144f), this.scrollPosition, new Rect(0f, 80f, 200f, 2800f), false, false);
		GUI.DrawTexture(new Rect(147f, 200f, 610f, 2560f), this.credits_1_3);
		GUI.EndScrollView();
		GUI.DrawTexture(new Rect(650f, 100f, 1038f, 1366f), this.AboutOverlay_1_3);
		if (GUI.Button(this.CloseRect_1_3, string.Empty, "Close"))
		{
			MenuUI.ShowAboutScreen = false;
			MenuUI.ButtonsEnabled = true;
		}
	}
	private void DrawScrollUI_1_6()
	{
		GUI.skin = this.skin_1_6;
		GUI.depth = -2;
		GUI.matrix = Matrix4x4.TRS(this.firstVect3_1_6, Quaternion.identity, this.secondVect3_1_6);
		GUI.DrawTexture(this.tintRect_1_6, this.tint_1_6);
		this.windowRect = new Rect(this.windowMargin.x, this.windowMargin.y, Screen.width - 2f * this.windowMargin.x, Screen.height - 2f * this.windowMargin.y);
		this.listSize = new Vector2(this.windowRect.width - 2f * this.listMargin.x, this.windowRect.height - 2f * this.listMargin.y);
		this.scrollPosition = GUI.BeginScrollView(new Rect(375f, 135f, 471f, 574f), this.scrollPosition, new Rect(0f, 80f, 304f, 1616f), false, false);
		GUI.DrawTexture(new Rect(90f, 100f, 304f, 1616f), this.credits_1_6);
		GUI.EndScrollView();
		GUI.DrawTexture(new Rect(350f, 50f, 521f, 685f), this.AboutOverlay_1_6);
		if (GUI.Button(this.CloseRect_1_6, string.Empty, "Close"))
		{
			MenuUI.ShowAboutScreen = false;
			MenuUI.ButtonsEnabled = true;
		}
	}
	private void DrawScrollUI_1_5()
	{
		GUI.skin = this.skin_1_5;
		GUI.depth = -2;
		GUI.matrix = Matrix4x4.TRS(this.firstVect3_1_5, Quaternion.identity, this.secondVect3_1_5);
		GUI.DrawTexture(this.tintRect_1_5, this.tint_1_5);
		this.windowRect = new Rect(this.windowMargin.x, this.windowMargin.y, Screen.width - 2f * this.windowMargin.x, Screen.height - 2f * this.windowMargin.y);
		this.listSize = new Vector2(this.windowRect.width - 2f * this.listMargin.x, this.windowRect.height - 2f * this.listMargin.y);
		this.scrollPosition = GUI.BeginScrollView(new Rect(320f, 120f, 412f, 482f), this.scrollPosition, new Rect(0f, 100f, 263f, 1398f), false, false);
		GUI.DrawTexture(new Rect(90f, 100f, 247f, 1024f), this.credits_1_5);
		GUI.EndScrollView();
		GUI.DrawTexture(new Rect(300f, 50f, 451f, 571f), this.AboutOverlay_1_5);
		if (GUI.Button(this.CloseRect_1_5, string.Empty, "Close"))
		{
			MenuUI.ShowAboutScreen = false;
			MenuUI.ButtonsEnabled = true;
		}
	}
	private int TouchToRowIndex(Vector2 touchPos)
	{
		// Flips y from the touch origin at the bottom to GUI rows from the top, then adds the
		// scroll and removes both margins. With height 768, touch y 568, scroll 100, margins 20
		// and 10, and rows 50 tall, y is 270 and the row is 5.
		float y = Screen.height - touchPos.y;
		y += this.scrollPosition.y;
		y -= this.windowMargin.y;
		y -= this.listMargin.y;
		// The cast truncates toward zero, so a y of -30 with 50-high rows also gives row 0.
		int row = (int)(y / this.rowSize.y);
		// Caps the result at numRows.
		return Mathf.Min(row, this.numRows);
	}
	private bool IsTouchInsideList(Vector2 touchPos)
	{
		// Flips y the same way as TouchToRowIndex, then tests against the list area inset by
		// listMargin inside windowRect.
		Vector2 position = new Vector2(touchPos.x, Screen.height - touchPos.y);
		Rect rect = new Rect(this.listMargin.x + this.windowRect.x, this.listMargin.y + this.windowRect.y, this.listSize.x, this.listSize.y);
		return rect.Contains(position);
	}
}
