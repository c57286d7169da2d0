/*
 * Runs a boost meter around one value, drainValue, which stays roughly between -1 and 601 and is
 * shown through the renderer's _Cutoff. At zero or below, the red object replaces the black one,
 * and a click on a BoostMeter-tagged collider starts a refill. The static DecreaseCount then
 * raises the value to 600, and ControlSpeed turns on near the top. After that, IncreaseCount
 * lowers the value until ControlSpeed turns off at 1. Each frame the object is also placed at a
 * camera offset picked from PlayerControl.SetRatio.
 */
using System;
using UnityEngine;

public class Boost : MonoBehaviour
{
	public Transform SmokeFab;
	public Transform PlayerTransform;
	/// <summary>
	/// Static, so every Boost and other classes share it; Start resets ControlSpeed but not this
	/// flag.
	/// </summary>
	public static bool DecreaseCount;
	public bool IncreaseCount;
	public bool _DecreaseCount;
	public GameObject GoRed;
	public GameObject GoBlack;
	public bool HitObject;
	public static bool ControlSpeed = false;
	private Transform myTransform;
	public Transform camTransform;
	public float FillRate;
	public float DrainRate;
	public float drainValue = 20f;
	private float timer = 0.5f;
	public AudioClip nyanCat;
	public GameObject NyanObject;
	private void Start()
	{
		Boost.ControlSpeed = false;
		this.NyanObject.SetActive(false);
		this.GoRed.SetActive(false);
		this.GoBlack.SetActive(true);
		this.HitObject = false;
		this.myTransform = base.transform;
	}
	private void Update()
	{
		this._DecreaseCount = Boost.DecreaseCount;
		// Holds on every frame the rising value spends between 590 and 595, so several smoke
		// instances can spawn in that window.
		if (Boost.DecreaseCount && this.drainValue > 590f && this.drainValue < 595f)
		{
			UnityEngine.Object.Instantiate(this.SmokeFab, this.PlayerTransform.position, Quaternion.identity);
			Boost.ControlSpeed = true;
		}
		// The bands are tested in this order, and a ratio outside all three, such as 1.78, takes
		// the last offset.
		if (PlayerControl.SetRatio >= 1.2f && PlayerControl.SetRatio <= 1.4f)
		{
			this.myTransform.position = this.camTransform.position + new Vector3(3f, -2.3f, 8f);
		}
		else
		{
			if (PlayerControl.SetRatio >= 1.6f && PlayerControl.SetRatio <= 1.71f)
			{
				this.myTransform.position = this.camTransform.position + new Vector3(4f, -2.1f, 8f);
			}
			else
			{
				if (PlayerControl.SetRatio > 1.45f && PlayerControl.SetRatio < 1.55f)
				{
					this.myTransform.position = this.camTransform.position + new Vector3(3.7f, -2.1f, 8f);
				}
				else
				{
					this.myTransform.position = this.camTransform.position + new Vector3(4.5f, -2.3f, 8f);
				}
			}
		}
		if (this.drainValue <= 0f)
		{
			this.GoRed.SetActive(true);
			this.GoBlack.SetActive(false);
		}
		else
		{
			this.GoRed.SetActive(false);
			this.GoBlack.SetActive(true);
		}
		if (this.drainValue <= 0f)
		{
			if (Input.GetMouseButtonDown(0))
			{
				Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit raycastHit;
				if (Physics.Raycast(ray, out raycastHit, 100f) && raycastHit.collider.tag == "BoostMeter")
				{
					Debug.Log("HIT!!!");
					this.HitObject = true;
					UnityEngine.Object.Instantiate(this.SmokeFab, this.PlayerTransform.position, Quaternion.identity);
				}
			}
			if (this.HitObject)
			{
				Boost.DecreaseCount = true;
				this.IncreaseCount = false;
				if (this.drainValue >= 601f)
				{
					UnityEngine.Object.Instantiate(this.SmokeFab, this.PlayerTransform.position, Quaternion.identity);
					Boost.DecreaseCount = false;
				}
			}
		}
		// Ends a boost once the falling value reaches 1, so a fresh click is needed for the next
		// one.
		if (this.HitObject && this.drainValue <= 1f)
		{
			UnityEngine.Object.Instantiate(this.SmokeFab, this.PlayerTransform.position, Quaternion.identity);
			Boost.ControlSpeed = false;
			this.HitObject = false;
		}
		if (this.drainValue >= 600f)
		{
			this.IncreaseCount = true;
			Boost.DecreaseCount = false;
		}
		if (Boost.DecreaseCount)
		{
			this.drainValue += Time.deltaTime * this.DrainRate;
		}
		if (this.IncreaseCount)
		{
			this.drainValue -= Time.deltaTime * this.FillRate;
		}
		// Clamps overshoot: above 602 snaps to 601 and stops lowering, and below -2 snaps to -1
		// and stops raising.
		if (this.drainValue > 602f)
		{
			this.drainValue = 601f;
			this.IncreaseCount = false;
		}
		else
		{
			if (this.drainValue < -2f)
			{
				this.drainValue = -1f;
				Boost.DecreaseCount = false;
			}
		}
		// NyanObject is shown while raising and hidden only when lowering, so it stays as it was
		// when neither flag is set.
		if (Boost.DecreaseCount)
		{
			this.NyanObject.SetActive(true);
		}
		else
		{
			if (this.IncreaseCount)
			{
				this.NyanObject.SetActive(false);
			}
		}
		// InverseLerp clamps to 0..1, so 300 gives 0.5, -1 gives 0 and 601 gives 1.
		base.renderer.material.SetFloat("_Cutoff", Mathf.InverseLerp(0f, 600f, this.drainValue));
	}
}
