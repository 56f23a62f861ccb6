/*
 * Checks the scene end to end through Scene.Run, the same command path the example reads from
 * standard input, so each assertion rests on Run's status line, the car's speed or the captured
 * console text. The constructor swaps the console for a fresh StringWriter, clears the prefs,
 * resets isGameOver and rebuilds the scene; xUnit makes a new instance per test, so each test
 * starts from that state. Because each Run drives fifty frames after its command, speeds are
 * compared by sign and equality rather than exact values.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scene, the prefs and the console are shared.
public class Tests {

	StringWriter output = new StringWriter();

	public Tests() {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		GameManager.isGameOver = false;
		Scene.Build();
	}

	/// <summary>
	/// The speed read here includes the second of frames that follows the command.
	/// </summary>
	float Speed(string line) {
		Scene.Run(line);
		return Scene.car.speed;
	}

	[Fact]
	public void WindowIs1280x800Windowed() {
		Assert.Equal((1280, 800, false), (Screen.width, Screen.height, Screen.fullScreen));
	}

	[Fact]
	public void GearTogglesFAndB() {
		Assert.StartsWith("gear B,", Scene.Run("Gear OnClick"));
		Assert.StartsWith("gear F,", Scene.Run("Gear OnClick"));
	}

	[Fact]
	public void RaceDrivesForwardInFAndBackwardInB() {
		float forward = Speed("Race OnPress true");
		Assert.True(forward > 0);
		// With the pedal released and no brake, Update adds nothing, so the speed is expected to
		// stay where the last second left it.
		Assert.Equal(forward, Speed("Race OnPress false"));
		Scene.Run("Gear OnClick");
		Scene.Run("Race OnPress true");
		Assert.True(Speed("Race OnPress true") < 0);
	}

	[Fact]
	public void BreakStopsTheCarUntilReleased() {
		Scene.Run("Race OnPress true");
		// A second of braking removes up to 50 × 30 × 0.02 = 30, and Min stops at zero instead of
		// reversing, so this holds while the driven speed is below 30.
		Assert.Equal(0, Speed("Break OnPress true"));
		Assert.True(Speed("Break OnPress false") > 0);
	}

	[Fact]
	public void LeftAndRightSteerUntilReleased() {
		Assert.Contains("steer -30,", Scene.Run("Left OnPress true"));
		Assert.Contains("steer 0,", Scene.Run("Left OnPress false"));
		Assert.Contains("steer 30,", Scene.Run("Right OnPress true"));
	}

	[Fact]
	public void EffectsPlayAtTheCameraOnlyWithSoundOn() {
		string[] clips = { "Break", "SoftCrash", "HardCrash", "Break2", "LoseHeart", "Idle" };
		foreach(string c in clips) Scene.Run("Sounds Play_" + c);
		Scene.Run("pref Sound 1");
		foreach(string c in clips) Scene.Run("Sounds Play_" + c);
		GameManager.isGameOver = true;
		Scene.Run("Sounds Play_Idle");
		// Only the round after Sound is set to 1 is expected to print, and not the Idle sent after
		// game over; each line is placed at the camera position set in Build.
		Assert.Equal(string.Join("", Array.ConvertAll(clips, c => $"Play {c} at (0, 1, -10)\n")), output.ToString());
	}

	[Fact]
	public void MusicThemesShareOneSourceWithSoundAndMusicOn() {
		Assert.EndsWith("music off", Scene.Run("Sounds Play_MainMenu"));
		Scene.Run("pref Sound 1");
		Assert.EndsWith("music MainMenu", Scene.Run("Sounds Play_MainMenu"));
		Assert.EndsWith("music Level1", Scene.Run("Sounds Play_Levels 1"));
		Assert.EndsWith("music off", Scene.Run("Sounds Stop_MainMenu"));
		Scene.Run("pref Music 0");
		Assert.EndsWith("music off", Scene.Run("Sounds Play_Head2Head"));
	}

	[Fact]
	public void MatchCardSoundPlaysThePairedClip() {
		Scene.Run("pref Sound 1");
		Scene.Run("Sounds Play_MatchCardSound Queen");
		Scene.Run("Sounds Play_MatchCardSound Jack");
		// Jack matches no MatchCard texture, so only Queen, second in both arrays, is expected to
		// print its paired clip.
		Assert.Equal("Play QueenSound at (0, 1, -10)\n", output.ToString());
	}
}
