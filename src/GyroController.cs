/*
 * Switches the device gyroscope on or off through Input.gyro.
 */
using UnityEngine;

public class GyroController : MonoBehaviour {

	public void EnableGyro()
	{
		Input.gyro.enabled = true;
	}

	public void DisableGyro()
	{
		Input.gyro.enabled = false;
	}
}
