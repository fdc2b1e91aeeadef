/*
 * Lets the player pick gyroscope or touch steering, which defaults to touch, and enables the
 * matching script when SetGyroChecker is called. On devices without a gyroscope, Start shows a
 * label and disables the collider of the gyro choice object.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class GyroChecker : MonoBehaviour {

	public static GyroChecker Instance;
	VrGame GS;

	public GyroController gyroScript;
	public TouchPad touchScript;
	public GameObject gyroObject;
	public GameObject gyroLabel;
	private bool isGyro;

	void Awake ()
	{
		Instance = this;
	}

	void Start ()
	{
		GS = VrGame.Instance;
		CheckSystem();   
	}

	void CheckSystem()
	{
		if(!SystemInfo.supportsGyroscope)
		{
			gyroLabel.SetActive(true);
			gyroObject.GetComponent<Collider>().enabled = false;
		}
	}

	public void SelectGyro()
	{
		isGyro = true;
		gyroScript.EnableGyro();
	}

	public void SelectTouch()
	{
		isGyro = false;
	}

	public void SetGyroChecker()
	{
		if(isGyro)
		{
			gyroScript.enabled = true;
		}
		else
		{
			touchScript.enabled = true;
		}
	}

	void OnApplicationQuit()
	{
		// Gyro is turned off on quit only if it was chosen, because SelectGyro is what enables it.
		if(isGyro)
		{
			gyroScript.DisableGyro();
		}
	}

	public bool IsGyro()
	{
		return isGyro;
	}
}
