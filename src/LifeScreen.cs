using UnityEngine;

/// <summary>
/// Shop panel for buying extra lives. One of four layouts is drawn, chosen by screen aspect ratio.
/// Each layout is designed at a fixed reference resolution and scaled to the actual screen through
/// GUI.matrix.
/// </summary>
public class LifeScreen : MonoBehaviour {

	// Value showing if show screen should show "No Money"
	bool ShowNoMoney;
	
	// Timer value is used to time no money show screen
	float timer;

	// Screen width and height holders and the Ratio will be used for drawing the correct UI for the life screen 
	float screenWidth;
	float screenHeight;
	float SetRatio;

	// If the user touches the screen when the no money input is on then close the screen
	bool CloseMadi;

	Vector3 firstVect3_1_7;
	Vector3 secondVect3_1_7;
	
	public GUISkin skin_1_7;
	
	public Texture2D BuyLivesBG_1_7;
	public Texture2D tintBG_1_7;
	public Texture2D NoMoney_1_7;
	
	Rect Buy1Rect_1_7;
	Rect Buy2Rect_1_7;
	Rect Buy3Rect_1_7;
	Rect Buy4Rect_1_7;
	Rect BuyLivesBG_Rect_1_7;
	Rect tintRect_1_7;
	Rect CloseRect_1_7;
	Rect NoMoneyRect_1_7;

	Vector3 firstVect3_1_3;
	Vector3 secondVect3_1_3;
	
	public GUISkin skin_1_3;
	
	public Texture2D BuyLivesBG_1_3;
	public Texture2D tintBG_1_3;
	public Texture2D NoMoney_1_3;
	
	Rect Buy1Rect_1_3;
	Rect Buy2Rect_1_3;
	Rect Buy3Rect_1_3;
	Rect Buy4Rect_1_3;
	Rect BuyLivesBG_Rect_1_3;
	Rect tintRect_1_3;
	Rect CloseRect_1_3;
	Rect NoMoneyRect_1_3;

	Vector3 firstVect3_1_6;
	Vector3 secondVect3_1_6;
	
	public GUISkin skin_1_6;
	
	public Texture2D BuyLivesBG_1_6;
	public Texture2D tintBG_1_6;
	public Texture2D NoMoney_1_6;
	
	Rect Buy1Rect_1_6;
	Rect Buy2Rect_1_6;
	Rect Buy3Rect_1_6;
	Rect Buy4Rect_1_6;
	Rect BuyLivesBG_Rect_1_6;
	Rect tintRect_1_6;
	Rect CloseRect_1_6;
	Rect NoMoneyRect_1_6;

	Vector3 firstVect3_1_5;
	Vector3 secondVect3_1_5;
	
	public GUISkin skin_1_5;
	
	public Texture2D BuyLivesBG_1_5;
	public Texture2D tintBG_1_5;
	public Texture2D NoMoney_1_5;
	
	Rect Buy1Rect_1_5;
	Rect Buy2Rect_1_5;
	Rect Buy3Rect_1_5;
	Rect Buy4Rect_1_5;
	Rect BuyLivesBG_Rect_1_5;
	Rect tintRect_1_5;
	Rect CloseRect_1_5;
	Rect NoMoneyRect_1_5;

	// Use this for initialization
	void Start () {
		//Get the screen width, height then get a screen ratio to know which UI to draw
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		// The ratio is taken once here, so a later resize or rotation does not change which layout
		// is drawn. Examples: 1024x768 gives 1.333, 1280x800 gives 1.6, 960x640 gives 1.5, and
		// 1920x1080 gives 1.778.
		SetRatio = screenWidth/screenHeight;
		//allset the Show no money false and the timer to 2 seconds 
		//also the Close close madi setting to false, nothing is closing at the start :D
		ShowNoMoney = false;
		// The notice lasts two seconds. The timer only counts down while the notice is shown and
		// is put back to 2 each time it closes, so every notice gets the full time.
		timer = 2f;
		CloseMadi = false;

		//1.777778 UI
		//set the vectors to the correct screen width and height
		firstVect3_1_7 = new Vector3(1f ,1f ,1f);
		// Float division gives a scale per axis from the 1920x1080 design size. For example,
		// 1280x720 gives 0.667 on both axes, so a rect 620 wide draws about 413 pixels wide.
		secondVect3_1_7 = new Vector3(Screen.width/1920f ,Screen.height/1080f ,1f);
		/*
		 * Have the press areas for the UI if they are the area of the actual button simple!
		 * the mouse position will be calculated to those which when clicked make that action
		 */
		CloseRect_1_7 = new Rect(1285f,50f,118f,124f);
		Buy1Rect_1_7 = new Rect(600f,325f,620f,100f);
		Buy2Rect_1_7 = new Rect(600f,450f,620f,100f);
		Buy3Rect_1_7 = new Rect(600f,575f,620f,100f);
		Buy4Rect_1_7 = new Rect(600f,700f,620f,100f);
		// The tint starts at -2 and spans the whole design area, so it covers the full screen
		// behind the panel.
		tintRect_1_7 = new Rect(-2f, -2f, 1920f, 1080f);
		BuyLivesBG_Rect_1_7 = new Rect(500f,100f,825f,820f);
		NoMoneyRect_1_7 = new Rect(500f, 400f,829f ,352f);



		//1.333333 UI
		//set the vectors to the correct screen width and height
		firstVect3_1_3 = new Vector3(1f ,1f ,1f);
		// The 2048x1536 design size has a 4:3 ratio, which matches the 1.2 to 1.4 range that
		// selects this layout.
		secondVect3_1_3 = new Vector3(Screen.width/2048f ,Screen.height/1536f ,1f);
		/*
		 * Have the press areas for the UI if they are the area of the actual button simple!
		 * the mouse position will be calculated to those which when clicked make that action
		 */
		CloseRect_1_3 = new Rect(1585f,40f,172f,176f);
		Buy1Rect_1_3 = new Rect(645f,363f,853f,141f);
		Buy2Rect_1_3 = new Rect(645f,550f,853f,141f);
		Buy3Rect_1_3 = new Rect(645f,745f,853f,141f);
		Buy4Rect_1_3 = new Rect(645f,960f,853f,141f);
		tintRect_1_3 = new Rect(-2f, -2f, 2048f, 1536f);
		BuyLivesBG_Rect_1_3 = new Rect(500f,100f,1136f,1166f);
		NoMoneyRect_1_3 = new Rect(500f, 400f,1141f ,500f);


		//1.6 UI
		//set the vectors to the correct screen width and height
		firstVect3_1_6 = new Vector3(1f ,1f ,1f);
		// The 1280x768 design size gives a ratio of about 1.667, which lies inside the 1.6 to 1.71
		// range that selects this layout.
		secondVect3_1_6 = new Vector3(Screen.width/1280f ,Screen.height/768f ,1f);
		/*
		 * Have the press areas for the UI if they are the area of the actual button simple!
		 * the mouse position will be calculated to those which when clicked make that action
		 */
		CloseRect_1_6 = new Rect(885f,52f,86f,89f);
		Buy1Rect_1_6 = new Rect(423f,218f,422f,72f);
		Buy2Rect_1_6 = new Rect(423f,318f,422f,72f);
		Buy3Rect_1_6 = new Rect(423f,419f,422f,72f);
		Buy4Rect_1_6 = new Rect(423f,515f,422f,72f);
		tintRect_1_6 = new Rect(-2f, -2f, 1280f, 768f);
		BuyLivesBG_Rect_1_6 = new Rect(350f,75f,561f,584f);
		NoMoneyRect_1_6 = new Rect(350f, 300f,564f ,251f);

		//1.5 UI
		//set the vectors to the correct screen width and height
		firstVect3_1_5 = new Vector3(1f ,1f ,1f);
		// The 960x640 design size gives a ratio of exactly 1.5, which lies inside the 1.45 to 1.55
		// range that selects this layout.
		secondVect3_1_5 = new Vector3(Screen.width/960f ,Screen.height/640f, 1f);
		/*
		 * Have the press areas for the UI if they are the area of the actual button simple!
		 * the mouse position will be calculated to those which when clicked make that action
		 */
		CloseRect_1_5 = new Rect(660f,15f,74f,75f);
		Buy1Rect_1_5 = new Rect(290f,145f,363f,60f);
		Buy2Rect_1_5 = new Rect(290f,232f,363f,60f);
		Buy3Rect_1_5 = new Rect(290f,322f,363f,60f);
		Buy4Rect_1_5 = new Rect(290f,413f,363f,60f);
		tintRect_1_5 = new Rect(-2f, -2f, 960f ,640f);
		BuyLivesBG_Rect_1_5 = new Rect(235f,40f,482f,487f);
		NoMoneyRect_1_5 = new Rect(235f, 200f,484f ,210f);

	}
	
	// Update is called once per frame
	void Update () {
		// GetMouseButtonDown is true only in the frame the button goes down. CloseMadi is
		// therefore a one-frame pulse, and holding the button does not keep it set.
		if(Input.GetMouseButtonDown(0)){
			// If the user clicks the screen then CloseMadi so long as "No Money" is activated will close
			CloseMadi = true;
		}
		else{
			CloseMadi = false;
		}
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, once per GUI event. The layout, skin and matrix are
	/// set again on every call.
	/// </summary>
	void OnGUI(){
		//If the ratio is... draw this UI
		//else if the ratio is ... etc.
		//else default it too...
		if(SetRatio >= 1.2f && SetRatio <= 1.4f){
			DrawLifeScreenUI_1_3();
		}
		else if(SetRatio >= 1.6f && SetRatio <= 1.71f){
			// A 16:10 screen (1.6) lands here. A 16:9 screen (1.778) is above 1.71 and uses the
			// default layout.
			DrawLifeScreenUI_1_6();
		}
		else if(SetRatio > 1.45f && SetRatio < 1.55f){
			DrawLifeScreenUI_1_5();
		}
		else{
			// This is the default layout for every ratio not matched above.
			DrawLifeScreenUI_1_7();
		}
	}

	//Draw the UI for the ratio 1.7 screen size
	void DrawLifeScreenUI_1_7(){
		// first setting the GUI to that of the GUISkin
		//Then set the matrix from the vectors to the second vector which holds the screen width and height so all 
		//UI is drawn to the size of the screen actually using this.
		GUI.skin = skin_1_7;
		// TRS applies the scale first and then the translation. Design coordinates are scaled to
		// the screen and then shifted by one pixel on each axis.
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
		//required to have the depth set!
		GUI.depth = -2;

		// so long as this screen should be shown
		if(MenuUI.ShowBuyLives == true){
			//The menu buttons will then turn off so no other menu buttons can be interacted with
			MenuUI.ButtonsEnabled = false;
			//Draw the tint and the backing of the BuyLivesUI
			GUI.DrawTexture(tintRect_1_7, tintBG_1_7);
			// The tint is drawn before the background. IMGUI draws in call order, so later draws
			// appear on top.
			GUI.DrawTexture(BuyLivesBG_Rect_1_7, BuyLivesBG_1_7);
			
			//and Draw the options to the user which they can use to buy 
			if(GUI.Button(Buy1Rect_1_7, "","Buy1"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.

				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 5000)
				{
					// Only the notice flag is set here. Coins and lives stay unchanged when the
					// balance is short.
					ShowNoMoney = true;
				}
				else
				{
					// The check uses "<", so a balance exactly equal to the price is allowed, and
					// these buttons never take the coin count below zero. The price list is 5000
					// coins for 1 life, 10000 for 5, 15000 for 10 and 20000 for 15.
					MenuUI.coinCount -= 5000;
					MenuUI.lifeCount += 1;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					// The saved values are written straight after the change, so the stored coin
					// and life counts stay matched. The keys "Coins" and "LifeCount" must match
					// wherever the balances are loaded.
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			// The button text is empty. Its look comes entirely from the "Buy2" style, so each
			// skin must define that style.
			if(GUI.Button(Buy2Rect_1_7,"","Buy2"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 10000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 10000;
					MenuUI.lifeCount += 5;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy3Rect_1_7,"","Buy3"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 15000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 15000;
					MenuUI.lifeCount += 10;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy4Rect_1_7,"","Buy4"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount <20000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 20000;
					MenuUI.lifeCount += 15;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			// If the user clicks close then close the UI and and enable the menu.
			if(GUI.Button(CloseRect_1_7,"","Close"))
			{
				// Clearing ShowBuyLives stops this panel from drawing on the next GUI pass.
				// ButtonsEnabled is given back to the menu here because the block above turns it
				// off on every pass while the panel is shown.
				MenuUI.ShowBuyLives = false;
				MenuUI.ButtonsEnabled = true;
			}
			//If the buy lives UI should show no money then
			if(ShowNoMoney == true){
				//display the no money message then wait 2 seconds or the user clicks the screen
				GUI.DrawTexture(NoMoneyRect_1_7,NoMoney_1_7);
				// OnGUI runs once for each GUI event, so Time.deltaTime is subtracted in the repaint
				// event alone while the notice is shown.
				if (Event.current.type == EventType.Repaint)
					timer -= Time.deltaTime;
				// The notice closes when the timer runs out or when a press happened this frame.
				// The timer is reset either way.
				if(timer < 0f || CloseMadi == true){
					ShowNoMoney = false;
					timer = 2f;
				}
			}
		}
	}



	//Draw the UI for the ratio 1.333333 screen size
	void DrawLifeScreenUI_1_3(){
		// first setting the GUI to that of the GUISkin
		//Then set the matrix from the vectors to the second vector which holds the screen width and height so all 
		//UI is drawn to the size of the screen actually using this.
		GUI.skin = skin_1_3;
		// The same scale-then-shift matrix as the other layouts, using the 2048x1536 design scale.
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_3, Quaternion.identity, secondVect3_1_3);
		//required to have the depth set!
		GUI.depth = -2;
		
		// so long as this screen should be shown
		if(MenuUI.ShowBuyLives == true){
			//The menu buttons will then turn off so no other menu buttons can be interacted with
			MenuUI.ButtonsEnabled = false;
			//Draw the tint and the backing of the BuyLivesUI
			GUI.DrawTexture(tintRect_1_3, tintBG_1_3);
			// The tint goes behind the panel background because it is drawn first.
			GUI.DrawTexture(BuyLivesBG_Rect_1_3, BuyLivesBG_1_3);
			
			//and Draw the options to the user which they can use to buy 
			if(GUI.Button(Buy1Rect_1_3, "","Buy1"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 5000)
				{
					ShowNoMoney = true;
				}
				else
				{
					// Same price list and ">=" rule as the other layouts: 5000 coins for 1 life.
					MenuUI.coinCount -= 5000;
					MenuUI.lifeCount += 1;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy2Rect_1_3,"","Buy2"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 10000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 10000;
					MenuUI.lifeCount += 5;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy3Rect_1_3,"","Buy3"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 15000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 15000;
					MenuUI.lifeCount += 10;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy4Rect_1_3,"","Buy4"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 20000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 20000;
					MenuUI.lifeCount += 15;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			// If the user clicks close then close the UI and and enable the menu.
			if(GUI.Button(CloseRect_1_3,"","Close"))
			{
				MenuUI.ShowBuyLives = false;
				MenuUI.ButtonsEnabled = true;
			}
			//If the buy lives UI should show no money then
			if(ShowNoMoney == true){
				//display the no money message then wait 2 seconds or the user clicks the screen
				GUI.DrawTexture(NoMoneyRect_1_3,NoMoney_1_3);
				// The two-second countdown for the notice, the same as in the other layouts.
				if (Event.current.type == EventType.Repaint)
					timer -= Time.deltaTime;
				if(timer < 0f || CloseMadi == true){
					ShowNoMoney = false;
					timer = 2f;
				}
			}
		}
		
	}



	//Draw the UI for the ratio 1.6 screen size
	void DrawLifeScreenUI_1_6(){
		// first setting the GUI to that of the GUISkin
		//Then set the matrix from the vectors to the second vector which holds the screen width and height so all 
		//UI is drawn to the size of the screen actually using this.
		GUI.skin = skin_1_6;
		// The same scale-then-shift matrix, using the 1280x768 design scale.
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_6, Quaternion.identity, secondVect3_1_6);
		//required to have the depth set!
		GUI.depth = -2;
		
		// so long as this screen should be shown
		if(MenuUI.ShowBuyLives == true){
			//The menu buttons will then turn off so no other menu buttons can be interacted with
			MenuUI.ButtonsEnabled = false;
			//Draw the tint and the backing of the BuyLivesUI
			GUI.DrawTexture(tintRect_1_6, tintBG_1_6);
			GUI.DrawTexture(BuyLivesBG_Rect_1_6, BuyLivesBG_1_6);
			
			//and Draw the options to the user which they can use to buy 
			if(GUI.Button(Buy1Rect_1_6, "","Buy1"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 5000)
				{
					ShowNoMoney = true;
				}
				else
				{
					// Same price list and ">=" rule as the other layouts: 5000 coins for 1 life.
					MenuUI.coinCount -= 5000;
					MenuUI.lifeCount += 1;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy2Rect_1_6,"","Buy2"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 10000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 10000;
					MenuUI.lifeCount += 5;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy3Rect_1_6,"","Buy3"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 15000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 15000;
					MenuUI.lifeCount += 10;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy4Rect_1_6,"","Buy4"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 20000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 20000;
					MenuUI.lifeCount += 15;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			// If the user clicks close then close the UI and and enable the menu.
			if(GUI.Button(CloseRect_1_6,"","Close"))
			{
				MenuUI.ShowBuyLives = false;
				MenuUI.ButtonsEnabled = true;
			}
			//If the buy lives UI should show no money then
			if(ShowNoMoney == true){
				//display the no money message then wait 2 seconds or the user clicks the screen
				GUI.DrawTexture(NoMoneyRect_1_6,NoMoney_1_6);
				if (Event.current.type == EventType.Repaint)
					timer -= Time.deltaTime;
				if(timer < 0f || CloseMadi == true){
					ShowNoMoney = false;
					timer = 2f;
				}
			}
		}
		
	}
	

	
	//Draw the UI for the ratio 1.5 screen size
	void DrawLifeScreenUI_1_5(){
		// first setting the GUI to that of the GUISkin
		//Then set the matrix from the vectors to the second vector which holds the screen width and height so all 
		//UI is drawn to the size of the screen actually using this.
		GUI.skin = skin_1_5;
		// The same scale-then-shift matrix, using the 960x640 design scale.
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_5, Quaternion.identity, secondVect3_1_5);
		//required to have the depth set!
		GUI.depth = -2;
		
		// so long as this screen should be shown
		if(MenuUI.ShowBuyLives == true){
			//The menu buttons will then turn off so no other menu buttons can be interacted with
			MenuUI.ButtonsEnabled = false;
			//Draw the tint and the backing of the BuyLivesUI
			GUI.DrawTexture(tintRect_1_5, tintBG_1_5);
			GUI.DrawTexture(BuyLivesBG_Rect_1_5, BuyLivesBG_1_5);
			
			//and Draw the options to the user which they can use to buy 
			if(GUI.Button(Buy1Rect_1_5, "","Buy1"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 5000)
				{
					ShowNoMoney = true;
				}
				else
				{
					// Same price list and ">=" rule as the other layouts: 5000 coins for 1 life.
					MenuUI.coinCount -= 5000;
					MenuUI.lifeCount += 1;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy2Rect_1_5,"","Buy2"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 10000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 10000;
					MenuUI.lifeCount += 5;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy3Rect_1_5,"","Buy3"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 15000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 15000;
					MenuUI.lifeCount += 10;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			if(GUI.Button(Buy4Rect_1_5,"","Buy4"))
			{
				//If the user doesn't have the coin count then show "no money"
				//Otherwise take the cost of the transaction
				//and give the user thier bought lives.
				
				//also always update player prefs when user has interacted and after they have purchased an item.
				if(MenuUI.coinCount < 20000)
				{
					ShowNoMoney = true;
				}
				else
				{
					MenuUI.coinCount -= 20000;
					MenuUI.lifeCount += 15;
					//update player prefs
					PlayerPrefs.SetInt ("Coins",MenuUI.coinCount);
					PlayerPrefs.SetInt ("LifeCount",MenuUI.lifeCount);
				}
			}
			// If the user clicks close then close the UI and and enable the menu.
			if(GUI.Button(CloseRect_1_5,"","Close"))
			{
				MenuUI.ShowBuyLives = false;
				MenuUI.ButtonsEnabled = true;
			}
			//If the buy lives UI should show no money then
			if(ShowNoMoney == true){
				//display the no money message then wait 2 seconds or the user clicks the screen
				GUI.DrawTexture(NoMoneyRect_1_5,NoMoney_1_5);
				if (Event.current.type == EventType.Repaint)
					timer -= Time.deltaTime;
				if(timer < 0f || CloseMadi == true){
					ShowNoMoney = false;
					timer = 2f;
				}
			}
		}
		
	}
}
