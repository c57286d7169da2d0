using UnityEngine;

public class SplashTimer : MonoBehaviour {
	private float timer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// After three seconds, the Menu scene loads.
		timer+=Time.deltaTime;
		if (timer>=3f)
			Application.LoadLevel("Menu");
	}
}
