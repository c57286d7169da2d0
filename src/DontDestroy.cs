/*
 * Keeps this game object alive when a new scene loads.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(this.transform.gameObject);
	}
}
