using UnityEngine;
using System;
using System.Xml.Serialization;

public class MenuUI : MonoBehaviour
{
	bool GameIsLoading;
	public GUISkin skin_1_7,skin_1_3,skin_1_5,skin_1_6;
	public static bool GameStart;
	public GameObject AboutScreenObj;
	float screenWidth,screenHeight;
	public float SetRatio;
	public static bool SendData;
	int score;
	public static int coinCount;
	public static int lifeCount;
	public GUIStyle scoreStyle;
	public Font ScoreFont;
	public AudioClip MenuSound;
	public static bool ShowMenuButtons,ShowAboutScreen,ShowBuyLives,ShowLeaderboards;
	public static bool ButtonsEnabled;
	public static bool DisableSound,DisableMusic,SoundButtonClicked,MusicButtonClicked;
	
	public Camera cam;
	public Transform BG;
	Vector3 acceler;
	public float Xacc,Yacc;
	float Xcap,Ycap;
	
	void Start()
	{	
		#if UNITY_ANDROID
		Chartboost.CBBinding.init();
		AdMobAndroid.destroyBanner();	
		#endif
		
		SendData = false;
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		score = PlayerPrefs.GetInt("Score");
		coinCount = PlayerPrefs.GetInt("Coins");
		lifeCount = PlayerPrefs.GetInt("LifeCount",3);
		ButtonsEnabled = true;
		scoreStyle = new GUIStyle();
		scoreStyle.font = ScoreFont;
		scoreStyle.normal.textColor = Color.yellow;
		cam.orthographicSize = 4.43f;
		
		GameStart = false;
		ShowMenuButtons = true;
		ShowAboutScreen = false;
		ShowBuyLives = false;
		ShowLeaderboards = false;
		AboutScreenObj.SetActive(false);
		
		SetRatio = (float)Screen.width / Screen.height;
		
		DisableSound = false;
		DisableMusic = false;
		SoundButtonClicked = false;
		MusicButtonClicked = false;
		
		firstVect3_1_7 = new Vector3(1.0f, 1.0f, 1.0f);
		secondVect3_1_7 = new Vector3(Screen.width/1920.0f, Screen.height/1080.0f, 1.0f);

		scoreRect_1_7 = new Rect(130,5,100,20);
		AboutRect_1_7 = new Rect(80,900,328,134);
		MusicRect_1_7 = new Rect(1700,10,104,101);
		SoundRect_1_7 = new Rect(1570,10,101,100);
		TapToPlayRect_1_7 = new Rect(700,700,455,131);
		BuyLivesRect_1_7 = new Rect(785,900,273,133);
		LeaderboardsRect_1_7 = new Rect(1500,900,315,134);
		
		GameOverMenuRect_1_7 = new Rect(500,500,151,160);
		GameOverRestartRect_1_7 = new Rect(900,500,151,160);
		ShareOnFbRect_1_7 = new Rect(650,500,452,152);
		
		ResumeRect_1_7 = new Rect(500,600,147,150);
		GamePauseRestartRect_1_7 = new Rect(650,600,147,150);
		GamePauseMenuRect_1_7 = new Rect(800,600,147,150);
				
		CloseRect_1_7 = new Rect(1285,50,118,124);
		
		tintRect_1_7 = new Rect(-2,-2,1920,1080);
		TitleBG_Rect_1_7 = new Rect(600,10,764,826);
		ScoreRect_1_7 = new Rect(23,10,37,67);
		CoinRect_1_7 = new Rect(20,85,48,58);
		LifeRect_1_7 = new Rect(15,160,65.8f,51.2f);
		ScoreTextRect_1_7 = new Rect(100,10,200,50);
		CoinTextRect_1_7 = new Rect(100,80,200,50);
		LifeTextRect_1_7 = new Rect(100,150,200,50);
		LoadingRect_1_7 = new Rect(1520,785,200,100);
		
		firstVect3_1_3 = new Vector3(1.0f, 1.0f, 1.0f);
		secondVect3_1_3 = new Vector3(Screen.width/2048.0f, Screen.height/1536.0f, 1.0f);

		AboutRect_1_3 = new Rect(100,1250,453,189);
		MusicRect_1_3 = new Rect(1840,10,143,143);
		SoundRect_1_3 = new Rect(1690,10,139,141);
		TapToPlayRect_1_3 = new Rect(750,925,629,184);
		BuyLivesRect_1_3 = new Rect(830,1250,377,189);
		LeaderboardsRect_1_3 = new Rect(1420,1250,436,189);
		
		GameOverMenuRect_1_3 = new Rect(500,500,226,227);
		GameOverRestartRect_1_3 = new Rect(900,500,226,227);
		ShareOnFbRect_1_3 = new Rect(650,500,678,215);
		
		ResumeRect_1_3 = new Rect(500,600,212,212);
		GamePauseRestartRect_1_3 = new Rect(650,600,212,212);
		GamePauseMenuRect_1_3 = new Rect(800,600,212,213);
		
		CloseRect_1_3 = new Rect(1285,50,172,176);
		
		tintRect_1_3 = new Rect(-2,-2,2048,1536);
		TitleBG_Rect_1_3 = new Rect(550,50,1012,1094);
		ScoreRect_1_3 = new Rect(23,5,72,97);
		CoinRect_1_3 = new Rect(20,106,72,90);
		LifeRect_1_3 = new Rect(15,193,98,91);
		ScoreTextRect_1_3 = new Rect(130,10,200,50);
		CoinTextRect_1_3 = new Rect(130,93,200,50);
		LifeTextRect_1_3 = new Rect(130,175,200,50);
		LoadingRect_1_3 = new Rect(1300,1050,200,100);
		
		firstVect3_1_6 = new Vector3(1.0f, 1.0f, 1.0f);
		secondVect3_1_6 = new Vector3(Screen.width/1280.0f, Screen.height/768.0f, 1.0f);

		AboutRect_1_6 = new Rect(80,640,236,96);
		MusicRect_1_6 = new Rect(1155,10,75,72);
		SoundRect_1_6 = new Rect(1070,10,73,72);
		TapToPlayRect_1_6 = new Rect(500,525,327,94);
		BuyLivesRect_1_6 = new Rect(575,640,197,96);
		LeaderboardsRect_1_6 = new Rect(930,640,227,96);
		
		GameOverMenuRect_1_6 = new Rect(500,500,110,114);
		GameOverRestartRect_1_6 = new Rect(900,500,110,114);
		ShareOnFbRect_1_6 = new Rect(650,500,330,109);
		
		ResumeRect_1_6 = new Rect(500,600,106,107);
		GamePauseRestartRect_1_6 = new Rect(650,600,106,107);
		GamePauseMenuRect_1_6 = new Rect(800,600,106,107);
		
		CloseRect_1_6 = new Rect(1285,50,86,89);
		
		tintRect_1_6 = new Rect(-2,-2,1280,768);
		TitleBG_Rect_1_6 = new Rect(375,10,565,611);
		ScoreRect_1_6 = new Rect(23,10,26,46);
		CoinRect_1_6 = new Rect(20,60,33,40);
		LifeRect_1_6 = new Rect(15,117,54.8f,42.6f);
		ScoreTextRect_1_6 = new Rect(70,10,200,50);
		CoinTextRect_1_6 = new Rect(70,60,200,50);
		LifeTextRect_1_6 = new Rect(80,115,200,50);
		LoadingRect_1_6 = new Rect(950,550,200,100);
		
		firstVect3_1_5 = new Vector3(1.0f, 1.0f, 1.0f);
		secondVect3_1_5 = new Vector3(Screen.width/960.0f, Screen.height/640.0f, 1.0f);

		AboutRect_1_5 = new Rect(60,530,202,80);
		MusicRect_1_5 = new Rect(840,10,65,61);
		SoundRect_1_5 = new Rect(760,10,63,60);
		TapToPlayRect_1_5 = new Rect(300,420,281,79);
		BuyLivesRect_1_5 = new Rect(370,530,168,80);
		LeaderboardsRect_1_5 = new Rect(665,530,194,80);
		
		GameOverMenuRect_1_5 = new Rect(500,500,93,95);
		GameOverRestartRect_1_5 = new Rect(900,500,93,95);
		ShareOnFbRect_1_5 = new Rect(650,500,279,91);
		
		ResumeRect_1_5 = new Rect(500,600,91,90);
		GamePauseRestartRect_1_5 = new Rect(650,600,91,90);
		GamePauseMenuRect_1_5 = new Rect(800,600,91,90);
		
		CloseRect_1_5 = new Rect(1285,50,74,75);
		
		tintRect_1_5 = new Rect(-2,-2,960,640);
		TitleBG_Rect_1_5 = new Rect(235,10,459,496);
		ScoreRect_1_5 = new Rect(23,10,36,47);
		CoinRect_1_5 = new Rect(20,65,34,42);
		LifeRect_1_5 = new Rect(15,110,47,43);
		ScoreTextRect_1_5 = new Rect(75,10,200,50);
		CoinTextRect_1_5 = new Rect(75,60,200,50);
		LifeTextRect_1_5 = new Rect(75,110,200,50);
		LoadingRect_1_5 = new Rect(655,460,200,100);
	}
	
	void Update()
	{
		// << ABOUT SCREEN CODE >>	
		if(ShowAboutScreen==true) AboutScreenObj.SetActive(true);
		else if(ShowAboutScreen==false)AboutScreenObj.SetActive(false);
		// << END OF ABOUT SCREEN CODE >>
		
		acceler = Input.acceleration;
		acceler.Normalize();
		Xacc = acceler.x * Time.deltaTime * 2;							
		Yacc = acceler.y * Time.deltaTime * 2;		
		
		cam.orthographicSize = 3;				
		BG.position = new Vector3(Xcap,Ycap,BG.position.z);	
	}
	
	void OnGUI()
	{
		if(SetRatio>=1.2f && SetRatio<=1.4f)
		{
			DrawMenuUI_1_3();
		}
		else if(SetRatio>=1.6f && SetRatio<=1.71f)
		{
			DrawMenuUI_1_6();
		}
		else if(SetRatio>1.45f && SetRatio<1.55f)
		{
			DrawMenuUI_1_5();
		}
		else
		{
			DrawMenuUI_1_7();
		}
	}
	
	Vector3 firstVect3_1_7,secondVect3_1_7;
	public Texture2D TitleBG_1_7,ScoreIcon_1_7,Coin_1_7,Life_1_7,tintBG_1_7;
	Rect scoreRect_1_7,AboutRect_1_7,MusicRect_1_7,SoundRect_1_7,
		 TapToPlayRect_1_7,BuyLivesRect_1_7,LeaderboardsRect_1_7,WatchTrailerRect_1_7,
		 GameOverMenuRect_1_7,GameOverRestartRect_1_7,
		 GamePauseMenuRect_1_7,GamePauseRestartRect_1_7,
		 ResumeRect_1_7,CloseRect_1_7,ShareOnFbRect_1_7,
		 tintRect_1_7,TitleBG_Rect_1_7,ScoreRect_1_7,CoinRect_1_7,LifeRect_1_7,
		 ScoreTextRect_1_7,CoinTextRect_1_7,LifeTextRect_1_7,LoadingRect_1_7;
	void DrawMenuUI_1_7()
	{
		GUI.skin = skin_1_7;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_7, Quaternion.identity, secondVect3_1_7);
		GUI.DrawTexture(ScoreRect_1_7,ScoreIcon_1_7);
		GUI.DrawTexture(CoinRect_1_7,Coin_1_7);
		GUI.DrawTexture(LifeRect_1_7,Life_1_7);
		scoreStyle.fontSize = 50;
		GUI.Label(ScoreTextRect_1_7,score.ToString(),scoreStyle);
		GUI.Label(CoinTextRect_1_7,coinCount.ToString(),scoreStyle);
		GUI.Label(LifeTextRect_1_7,lifeCount.ToString(),scoreStyle);
		
		if(ButtonsEnabled) GUI.enabled = true;
		if(!ButtonsEnabled) GUI.enabled = false;
		
		if(ShowMenuButtons)
		{			
			GUI.DrawTexture(TitleBG_Rect_1_7,TitleBG_1_7);						
			if(GUI.Button(TapToPlayRect_1_7,string.Empty,"TapToPlay") || PlayerControl.playAgain)
			{
				Chartboost.CBBinding.showInterstitial(null);
				GameIsLoading = true;				
				GameStart = true;				
				Application.LoadLevel("InGame");		
				// A new run starts from 0, as Restart's does; only a revive carries a score.
				PlayerPrefs.SetInt("GetScore", 0);
				PlayerControl.ShowGameOver = false;
			}	
			if(GameIsLoading)
			{
				GUI.Label(LoadingRect_1_7,"LOADING...\nPLEASE WAIT",scoreStyle);
			}
			if(GUI.Button(AboutRect_1_7,string.Empty,"About"))
			{
				ShowAboutScreen = true;
				ButtonsEnabled = false;				
				Chartboost.CBBinding.showInterstitial("null");
			}
			if(GUI.Button(BuyLivesRect_1_7,string.Empty,"BuyLives"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				ShowBuyLives = true;
			}
			if(GUI.Button(LeaderboardsRect_1_7,string.Empty,"Leaderboards"))
			{
				SendData = true;
				Chartboost.CBBinding.showInterstitial(null);
				ShowLeaderboards = true;
			}
			MusicButtonClicked = GUI.Toggle(MusicRect_1_7,MusicButtonClicked,string.Empty,"Music");
			SoundButtonClicked = GUI.Toggle(SoundRect_1_7,SoundButtonClicked,string.Empty,"Sound");
			
			if(MusicButtonClicked)
			{
				audio.mute = true;
				DisableMusic = true;
			}
			if(!MusicButtonClicked)
			{
				audio.mute = false;
				DisableMusic = false;
			}
			
			if(SoundButtonClicked)
			{
				DisableSound = true;								
			}
			else if(!SoundButtonClicked)
			{
				DisableSound = false;				
			}
		}
	}
	
	Vector3 firstVect3_1_3,secondVect3_1_3;
	public Texture2D TitleBG_1_3,ScoreIcon_1_3,Coin_1_3,Life_1_3,tintBG_1_3;
	Rect scoreRect_1_3,AboutRect_1_3,MusicRect_1_3,SoundRect_1_3,
		 TapToPlayRect_1_3,BuyLivesRect_1_3,LeaderboardsRect_1_3,WatchTrailerRect_1_3,
		 GameOverMenuRect_1_3,GameOverRestartRect_1_3,
		 GamePauseMenuRect_1_3,GamePauseRestartRect_1_3,
		 ResumeRect_1_3,CloseRect_1_3,ShareOnFbRect_1_3,
		 tintRect_1_3,TitleBG_Rect_1_3,ScoreRect_1_3,CoinRect_1_3,LifeRect_1_3,
		 ScoreTextRect_1_3,CoinTextRect_1_3,LifeTextRect_1_3,LoadingRect_1_3;
	
	void DrawMenuUI_1_3()
	{
		GUI.skin = skin_1_3;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_3, Quaternion.identity, secondVect3_1_3);
		GUI.DrawTexture(ScoreRect_1_3,ScoreIcon_1_3);
		GUI.DrawTexture(CoinRect_1_3,Coin_1_3);
		GUI.DrawTexture(LifeRect_1_3,Life_1_3);
		scoreStyle.fontSize = 80;
		GUI.Label(ScoreTextRect_1_3,score.ToString(),scoreStyle);
		GUI.Label(CoinTextRect_1_3,coinCount.ToString(),scoreStyle);
		GUI.Label(LifeTextRect_1_3,lifeCount.ToString(),scoreStyle);
		
		if(ButtonsEnabled) GUI.enabled = true;
		if(!ButtonsEnabled) GUI.enabled = false;
		
		if(ShowMenuButtons)
		{			
			GUI.DrawTexture(TitleBG_Rect_1_3,TitleBG_1_3);						
			if(GUI.Button(TapToPlayRect_1_3,string.Empty,"TapToPlay") || PlayerControl.playAgain)
			{
				Chartboost.CBBinding.showInterstitial(null);
				GameIsLoading = true;
				GameStart = true;				
				Application.LoadLevel("InGame");		
				PlayerPrefs.SetInt("GetScore", 0);
				PlayerControl.ShowGameOver = false;			
			}		
			if(GameIsLoading)
			{
				GUI.Label(LoadingRect_1_3,"LOADING...\nPLEASE WAIT",scoreStyle);
			}
			if(GUI.Button(AboutRect_1_3,string.Empty,"About"))
			{
				ShowAboutScreen = true;
				ButtonsEnabled = false;				
				Chartboost.CBBinding.showInterstitial("null");
			}
			if(GUI.Button(BuyLivesRect_1_3,string.Empty,"BuyLives"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				ShowBuyLives = true;
			}
			if(GUI.Button(LeaderboardsRect_1_3,string.Empty,"Leaderboards"))
			{
				SendData = true;
				Chartboost.CBBinding.showInterstitial(null);
				ShowLeaderboards = true;
			}
			MusicButtonClicked = GUI.Toggle(MusicRect_1_3,MusicButtonClicked,string.Empty,"Music");
			SoundButtonClicked = GUI.Toggle(SoundRect_1_3,SoundButtonClicked,string.Empty,"Sound");
			
			if(MusicButtonClicked)
			{
				audio.mute = true;
				DisableMusic = true;
			}
			if(!MusicButtonClicked)
			{
				audio.mute = false;
				DisableMusic = false;
			}
			
			if(SoundButtonClicked)
			{
				DisableSound = true;								
			}
			else if(!SoundButtonClicked)
			{
				DisableSound = false;				
			}
		}
	}
	
	Vector3 firstVect3_1_6,secondVect3_1_6;
	public Texture2D TitleBG_1_6,ScoreIcon_1_6,Coin_1_6,Life_1_6,tintBG_1_6;
	Rect scoreRect_1_6,AboutRect_1_6,MusicRect_1_6,SoundRect_1_6,
		 TapToPlayRect_1_6,BuyLivesRect_1_6,LeaderboardsRect_1_6,WatchTrailerRect_1_6,
		 GameOverMenuRect_1_6,GameOverRestartRect_1_6,
		 GamePauseMenuRect_1_6,GamePauseRestartRect_1_6,
		 ResumeRect_1_6,CloseRect_1_6,ShareOnFbRect_1_6,
		 tintRect_1_6,TitleBG_Rect_1_6,ScoreRect_1_6,CoinRect_1_6,LifeRect_1_6,
		 ScoreTextRect_1_6,CoinTextRect_1_6,LifeTextRect_1_6,LoadingRect_1_6;
	
		void DrawMenuUI_1_6()
	{
		GUI.skin = skin_1_6;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_6, Quaternion.identity, secondVect3_1_6);
		GUI.DrawTexture(ScoreRect_1_6,ScoreIcon_1_6);
		GUI.DrawTexture(CoinRect_1_6,Coin_1_6);
		GUI.DrawTexture(LifeRect_1_6,Life_1_6);
		scoreStyle.fontSize = 30;
		GUI.Label(ScoreTextRect_1_6,score.ToString(),scoreStyle);
		GUI.Label(CoinTextRect_1_6,coinCount.ToString(),scoreStyle);
		GUI.Label(LifeTextRect_1_6,lifeCount.ToString(),scoreStyle);
		
		if(ButtonsEnabled) GUI.enabled = true;
		if(!ButtonsEnabled) GUI.enabled = false;
		
		if(ShowMenuButtons)
		{			
			GUI.DrawTexture(TitleBG_Rect_1_6,TitleBG_1_6);						
			if(GUI.Button(TapToPlayRect_1_6,string.Empty,"TapToPlay") || PlayerControl.playAgain)
			{
				Chartboost.CBBinding.showInterstitial(null);
				GameIsLoading = true;
				GameStart = true;				
				Application.LoadLevel("InGame");		
				PlayerPrefs.SetInt("GetScore", 0);
				PlayerControl.ShowGameOver = false;		
			}	
			if(GUI.Button(AboutRect_1_6,string.Empty,"About"))
			{
				ShowAboutScreen = true;
				ButtonsEnabled = false;
				Chartboost.CBBinding.showInterstitial("null");	
			}
			if(GUI.Button(BuyLivesRect_1_6,string.Empty,"BuyLives"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				ShowBuyLives = true;	
			}
			if(GUI.Button(LeaderboardsRect_1_6,string.Empty,"Leaderboards"))
			{
				SendData = true;
				Chartboost.CBBinding.showInterstitial(null);
				ShowLeaderboards = true;		
			}
			if(GameIsLoading)
			{
				GUI.Label(LoadingRect_1_6,"LOADING...\nPLEASE WAIT",scoreStyle);
			}
			MusicButtonClicked = GUI.Toggle(MusicRect_1_6,MusicButtonClicked,string.Empty,"Music");
			SoundButtonClicked = GUI.Toggle(SoundRect_1_6,SoundButtonClicked,string.Empty,"Sound");
			
			if(MusicButtonClicked)
			{
				audio.mute = true;
				DisableMusic = true;
			}
			if(!MusicButtonClicked)
			{
				audio.mute = false;
				DisableMusic = false;
			}
			
			if(SoundButtonClicked)
			{
				DisableSound = true;								
			}
			else if(!SoundButtonClicked)
			{
				DisableSound = false;				
			}
		}
	}
	
	Vector3 firstVect3_1_5,secondVect3_1_5;
	public Texture2D TitleBG_1_5,ScoreIcon_1_5,Coin_1_5,Life_1_5,tintBG_1_5;
	Rect scoreRect_1_5,AboutRect_1_5,MusicRect_1_5,SoundRect_1_5,
		 TapToPlayRect_1_5,BuyLivesRect_1_5,LeaderboardsRect_1_5,WatchTrailerRect_1_5,
		 GameOverMenuRect_1_5,GameOverRestartRect_1_5,
		 GamePauseMenuRect_1_5,GamePauseRestartRect_1_5,
		 ResumeRect_1_5,CloseRect_1_5,ShareOnFbRect_1_5,
		 tintRect_1_5,TitleBG_Rect_1_5,ScoreRect_1_5,CoinRect_1_5,LifeRect_1_5,
		 ScoreTextRect_1_5,CoinTextRect_1_5,LifeTextRect_1_5,LoadingRect_1_5;
	
	void DrawMenuUI_1_5()
	{
		GUI.skin = skin_1_5;
		GUI.matrix = Matrix4x4.TRS(firstVect3_1_5, Quaternion.identity, secondVect3_1_5);
		GUI.DrawTexture(ScoreRect_1_5,ScoreIcon_1_5);
		GUI.DrawTexture(CoinRect_1_5,Coin_1_5);
		GUI.DrawTexture(LifeRect_1_5,Life_1_5);
		scoreStyle.fontSize = 30;
		GUI.Label(ScoreTextRect_1_5,score.ToString(),scoreStyle);
		GUI.Label(CoinTextRect_1_5,coinCount.ToString(),scoreStyle);
		GUI.Label(LifeTextRect_1_5,lifeCount.ToString(),scoreStyle);
		
		if(ButtonsEnabled) GUI.enabled = true;
		if(!ButtonsEnabled) GUI.enabled = false;
		
		if(ShowMenuButtons)
		{			
			GUI.DrawTexture(TitleBG_Rect_1_5,TitleBG_1_5);						
			if(GUI.Button(TapToPlayRect_1_5,string.Empty,"TapToPlay") || PlayerControl.playAgain)
			{
				Chartboost.CBBinding.showInterstitial(null);
				GameIsLoading = true;
				GameStart = true;				
				Application.LoadLevel("InGame");	
				PlayerPrefs.SetInt("GetScore", 0);
				PlayerControl.ShowGameOver = false;			
			}	
			if(GameIsLoading)
			{
				GUI.Label(LoadingRect_1_5,"LOADING...\nPLEASE WAIT",scoreStyle);
			}
			if(GUI.Button(AboutRect_1_5,string.Empty,"About"))
			{
				ShowAboutScreen = true;
				ButtonsEnabled = false;
				Chartboost.CBBinding.showInterstitial("null");				
			}
			if(GUI.Button(BuyLivesRect_1_5,string.Empty,"BuyLives"))
			{
				Chartboost.CBBinding.showInterstitial(null);
				ShowBuyLives = true;				
			}
			if(GUI.Button(LeaderboardsRect_1_5,string.Empty,"Leaderboards"))
			{
				SendData = true;
				Chartboost.CBBinding.showInterstitial(null);
				ShowLeaderboards = true;				
			}
			MusicButtonClicked = GUI.Toggle(MusicRect_1_5,MusicButtonClicked,string.Empty,"Music");
			SoundButtonClicked = GUI.Toggle(SoundRect_1_5,SoundButtonClicked,string.Empty,"Sound");
			
			if(MusicButtonClicked)
			{
				audio.mute = true;
				DisableMusic = true;
			}
			if(!MusicButtonClicked)
			{
				audio.mute = false;
				DisableMusic = false;
			}
			
			if(SoundButtonClicked)
			{
				DisableSound = true;								
			}
			else if(!SoundButtonClicked)
			{
				DisableSound = false;				
			}
		}
	}
	
	void OnEnable()
	{
	}	
}
