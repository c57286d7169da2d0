/*
 * Destroys Obstacle, Coin, Bhoot and Smoke objects that enter its trigger and pauses the editor
 * when the Player does; other tags pass untouched.
 */
using System;
using UnityEngine;

public class Destroyer : MonoBehaviour
{
	private void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			Debug.Break();
		}
		else
		{
			if (other.tag == "Obstacle")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			if (other.tag == "Coin")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			if (other.tag == "Bhoot")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
			if (other.tag == "Smoke")
			{
				UnityEngine.Object.Destroy(other.gameObject);
			}
		}
	}
}
