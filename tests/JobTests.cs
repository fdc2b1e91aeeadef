/*
 * Runs the Scene objects under xUnit and checks scoring, car stopping, the choice of controls and
 * the baton's loop sound. Scene's fields and PlayerPrefs are static, so each test rebuilds
 * everything through Play. Assertions state what the tests expect from BestScore, CarPalkaScript,
 * GyroChecker and PalkaSkript.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class JobTests
{
	static int Saved() { return PlayerPrefs.GetInt("BestScore", -1); }

	/// <summary>
	/// Play stores savedBest so that Start can read it. Afterwards it resets the store to 0, so
	/// Saved() returns 0 unless a later SaveRecords writes.
	/// </summary>
	static void Play(int savedBest, bool isTime = false)
	{
		PlayerPrefs.SetInt("BestScore", savedBest);
		Build();
		best.isTime = isTime;
		Send("Awake");
		Send("Start");
		PlayerPrefs.SetInt("BestScore", 0);
	}

	[Fact]
	public void ScoreModeKeepsTheHighestScore()
	{
		Play(7);
		Assert.Equal("7", best.bestScoreLabel.text);
		best.UpdateCurrentScore(5);
		Assert.Equal("5", best.currentScoreLabel.text);
		Assert.Equal("SCORE: 5", best.endGameScoreLabel.text);
		// The best is 7: 6 leaves the store at 0, 7 (a tie) is written, and 8 is written.
		best.SaveRecords(6);
		Assert.Equal(0, Saved());
		best.SaveRecords(7);
		Assert.Equal(7, Saved());
		best.SaveRecords(8);
		Assert.Equal(8, Saved());
	}

	[Fact]
	public void TimeModeKeepsTheLowestTime()
	{
		Play(3600, true);
		// In time mode the values are seconds shown as mm:ss, so 3600 shows as 60:00 and 125 as
		// 02:05. A lower time wins: 3601 is not saved, a tie of 3600 is, and 100 is.
		Assert.Equal("60:00", best.bestScoreLabel.text);
		best.UpdateCurrentScore(125);
		Assert.Equal("Your time: 02:05", best.endGameScoreLabel.text);
		Assert.Null(best.currentScoreLabel.text);
		best.SaveRecords(3601);
		Assert.Equal(0, Saved());
		best.SaveRecords(3600);
		Assert.Equal(3600, Saved());
		best.SaveRecords(100);
		Assert.Equal(100, Saved());
	}

	[Fact]
	public void CarStopsInTheRadiusThenDrivesOnAndStaysImmune()
	{
		Play(0);
		// IsCarStop is now true for any chance of 100 or less, but 101 itself gives false.
		game.stopChance = 101;
		Assert.False(game.IsCarStop(101));
		Target target = car.GetComponent<Target>();
		CarPalkaScript script = car.GetComponent<CarPalkaScript>();
		// A collider without the PlayerStopRadius tag must neither mark the car touched nor stop
		// it.
		radius.gameObject.tag = "Untagged";
		Send("OnTriggerEnter");
		Assert.False(target.isTouched || script.isStopped);
		radius.gameObject.tag = "PlayerStopRadius";
		Send("OnTriggerEnter");
		Assert.True(target.isTouched && script.isStopped);
		Assert.Equal(1, game.stoppedCars);
		Assert.Equal("1", best.currentScoreLabel.text);

		// A single Update lasting immuneTime ends the stop. Re-entering right after leaving must
		// not stop the car, because it is still immune.
		Time.deltaTime = script.immuneTime;
		Send("Update");
		Assert.False(script.isStopped);
		Send("OnTriggerExit");
		Assert.False(target.isTouched);
		Send("OnTriggerEnter");
		Assert.False(script.isStopped);

		Send("OnTriggerExit");
		// A further Update of immuneTime ends the immunity, so the next entry stops the car again
		// and the count becomes 2.
		Send("Update");
		Send("OnTriggerEnter");
		Assert.True(script.isStopped);
		Assert.Equal(2, game.stoppedCars);
	}

	[Fact]
	public void ChoosingAControlSwitchesOnlyThatController()
	{
		Play(0);
		// After Start, the no-gyroscope label shows and the gyro object's collider is off.
		Assert.True(checker.gyroLabel.activeSelf);
		Assert.False(checker.gyroObject.GetComponent<Collider>().enabled);

		checker.SelectGyro();
		checker.SetGyroChecker();
		Assert.True(checker.gyroScript.enabled && Input.gyro.enabled && checker.IsGyro());
		Assert.False(checker.touchScript.enabled);
		// Quitting must switch the gyroscope off again.
		Send("OnApplicationQuit");
		Assert.False(Input.gyro.enabled);

		checker.SelectTouch();
		checker.SetGyroChecker();
		Assert.True(checker.touchScript.enabled);
		Assert.False(checker.IsGyro());
	}

	[Fact]
	public void BatonTogglesItsLoopSound()
	{
		Play(0);
		palka.Toggle();
		Assert.True(palka.isActive && source.isPlaying && source.loop);
		Assert.Same(palka.activeSound, source.clip);
		palka.Toggle();
		Assert.False(palka.isActive || source.isPlaying);

		// With no clip, toggling still activates the baton but no sound plays.
		palka.activeSound = null;
		palka.Toggle();
		Assert.True(palka.isActive);
		Assert.False(source.isPlaying);
	}
}
