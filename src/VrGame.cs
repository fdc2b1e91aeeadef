/*
 * Tallies stopped cars and sends each new total to BestScore.Instance; a chance stops a car only
 * when it is below stopChance.
 */
using UnityEngine;

public class VrGame : MonoBehaviour {

	public static VrGame Instance;

	public int stopChance = 50;
	public int stoppedCars;

	void Awake()
	{
		Instance = this;
	}

	public bool IsCarStop(int chance)
	{
		// The comparison is strict: with 50, a chance of 49 stops the car but 50 does not.
		return chance < stopChance;
	}

	public void StopCar()
	{
		stoppedCars++;
		BestScore.Instance.UpdateCurrentScore(stoppedCars);
	}
}
