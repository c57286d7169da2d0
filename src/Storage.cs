using UnityEngine;

public class Storage : MonoBehaviour {
	public static int CurrScoreForSaveMe;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
				if (PlayerControl.assSaved == false && PlayerControl.SaveMyAss == true) {
						} 
		
				
				DontDestroyOnLoad(gameObject);
				// Copied every frame and kept across scene loads, holding the latest score.
				CurrScoreForSaveMe = PlayerControl.currScore;
	}


}
