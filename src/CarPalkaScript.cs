/*
 * Lets a car be stopped when it enters a collider tagged PlayerStopRadius. On entry it marks its
 * Target as touched and, unless immune, rolls a chance that VrGame judges. A stop lasts stopTime
 * seconds. The immunity that follows counts down only while the car is outside the radius, for
 * immuneTime seconds.
 */
using UnityEngine;

public class CarPalkaScript : MonoBehaviour {

	public VrGame GS;
	public bool isStopped;
	public bool isInTrigger;

	private float stopTimer;
	private float immuneTimer;
	public float immuneTime = 60;
	public float stopTime = 20;

	public bool canBeStopped = true;

	void Start ()
	{
		GS = VrGame.Instance;
	}

	void Update ()
	{
		UpdateImmuneTime();
		UpdateStopTime();
	}

	private void UpdateImmuneTime()
	{
		if(!isInTrigger && !canBeStopped )
		{
			immuneTimer += Time.deltaTime;
			if(immuneTimer >= immuneTime)
			{
				canBeStopped = true;
				immuneTimer = 0f;
			}
		}
	}

	private void UpdateStopTime()
	{
		if (isStopped)
		{
			stopTimer += Time.deltaTime;
			if(stopTimer >= stopTime)
			{
				isStopped = false;
				stopTimer = 0f;
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.CompareTag("PlayerStopRadius"))
		{
			isInTrigger = true;
			gameObject.GetComponent<Target>().isTouched = true;
			
			if(canBeStopped)
			{
				// The integer Random.Range excludes its upper bound, so chance runs from 0 to 100
				// inclusive.
				int chance = Random.Range(0,101);
				if(VrGame.Instance.IsCarStop(chance))
				{
					VrGame.Instance.StopCar();
					isStopped = true;
					canBeStopped = false;
				}
			}
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.CompareTag("PlayerStopRadius"))
		{
			isInTrigger = false;
			gameObject.GetComponent<Target>().isTouched = false;
		}
	}
}
