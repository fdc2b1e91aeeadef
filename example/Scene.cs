// The example: does Unity's part for one scene (builds and wires its objects, sends the messages) and prints each step.
using System;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

/// <summary>
/// Send calls matching methods through reflection, so several test steps stand in for Unity events
/// and frame updates.
/// </summary>
public class Scene
{
	public static VrGame game;
	public static AudioSource source;
	public static BestScore best;
	public static GyroChecker checker;
	public static PalkaSkript palka;
	public static GameObject car;
	public static Collider radius;
	/// <summary>
	/// These are the objects that Send addresses, in this order. The radius object is not among
	/// them, so it never receives a message itself.
	/// </summary>
	static GameObject[] objects;

	/// <summary>
	/// Creates a new GameObject with one new component of type T and returns that component, so
	/// every call yields a separate object.
	/// </summary>
	static T Add<T>() where T : Component, new() { return new GameObject().AddComponent<T>(); }

	public static void Build()
	{
		game = Add<VrGame>();
		source = Add<AudioSource>();
		// The player is put on the same object as the AudioSource and pointed at it, so the loop
		// sound plays through the source that the example checks.
		source.gameObject.AddComponent<VrAudioPlayer>().audioSource = source;
		best = Add<BestScore>();
		best.bestScoreLabel = Add<UILabel>();
		best.currentScoreLabel = Add<UILabel>();
		best.endGameScoreLabel = Add<UILabel>();
		checker = Add<GyroChecker>();
		checker.gyroScript = Add<GyroController>();
		checker.touchScript = Add<TouchPad>();
		// Both controllers start off, so whichever one a later Select and SetGyroChecker switch on
		// is visible.
		checker.gyroScript.enabled = checker.touchScript.enabled = false;
		checker.gyroLabel = new GameObject();
		checker.gyroLabel.SetActive(false);
		checker.gyroObject = Add<Collider>().gameObject;
		palka = Add<PalkaSkript>();
		palka.activeSound = new AudioClip();
		car = Add<Target>().gameObject;
		car.AddComponent<CarPalkaScript>();
		radius = Add<Collider>();
		// Only this tag counts as the stop radius; the tests retag it to show that any other tag
		// leaves the car alone.
		radius.gameObject.tag = "PlayerStopRadius";
		objects = new[] { game.gameObject, source.gameObject, best.gameObject, checker.gameObject, palka.gameObject, car };
	}

	public static void Send(string message)
	{
		// Every matching method receives radius as its argument, so OnTriggerEnter and
		// OnTriggerExit see it as the other collider; methods without parameters are called with
		// none.
		foreach (GameObject o in objects)
			o.SendMessage(message, radius);
	}

	static void Main()
	{
		Build();
		// Awake goes to every object before any Start, so the static Instance fields exist before
		// other scripts read them.
		Send("Awake");
		Send("Start");
		Console.WriteLine("Start: best score " + best.bestScoreLabel.text + ", no-gyroscope label shown " + checker.gyroLabel.activeSelf);
		palka.Toggle();
		Console.WriteLine("Baton pressed: active " + palka.isActive + ", loop sound playing " + source.isPlaying);
		CarPalkaScript carScript = car.GetComponent<CarPalkaScript>();
		Send("OnTriggerEnter");
		Console.WriteLine("Car in stop radius: stopped " + carScript.isStopped + ", score " + best.currentScoreLabel.text);
		// With 1 s per frame, the 25 Updates below advance the car's timers by 25 s.
		Time.deltaTime = 1f;
		for (int i = 0; i < 25; i++)
			Send("Update");
		Console.WriteLine("After 25 frames of 1 s: stopped " + carScript.isStopped);
		Send("OnTriggerExit");
		Console.WriteLine("Car left: touched " + car.GetComponent<Target>().isTouched + ", can be stopped " + carScript.canBeStopped);
		best.SaveRecords(game.stoppedCars);
		Console.WriteLine("Saved best score " + PlayerPrefs.GetInt("BestScore", 0));
		checker.SelectTouch();
		checker.SetGyroChecker();
		Console.WriteLine("Touch chosen: touch pad on " + checker.touchScript.enabled + ", gyro " + checker.IsGyro());
	}
}
