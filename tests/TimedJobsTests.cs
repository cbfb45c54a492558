/*
 * Checks scripts whose effects come after a number of frames, a wait or a distance check: each
 * test builds the objects a script reads, runs frames of fixed length, and compares sounds, text,
 * positions, active flags, settings, prefs and the loaded level before and after the expected
 * moment.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs run by frames, waits and distances.</summary>
public class TimedJobsTests : SceneTest {
	[Fact]
	public void BabySinePlaysItsSoundAfterSixtyToEightyNineSecondsAndAgain () {
		BABYSINE baby = Add<AudioSource>("baby").gameObject.AddComponent<BABYSINE>();
		baby.sounds = new AudioClip();
		// Steps are 0.5 s: nothing plays by 59.5 s, and the sound plays by 90.5 s.
		Run(59.5f, 0.5f);
		Assert.False(baby.audio.isPlaying);
		Run(31, 0.5f);
		Assert.True(baby.audio.isPlaying);
		Assert.Same(baby.sounds, baby.audio.clip);
		// This AudioSource stays playing once played, so clearing clip is what shows a second play
		// within the next 90 s.
		baby.audio.clip = null;
		Run(90, 0.5f);
		Assert.Same(baby.sounds, baby.audio.clip);
	}

	[Fact]
	public void FramesPerSecondShowsTheMeanRateEachInterval () {
		GUIText text = Add<GUIText>("fps");
		text.gameObject.AddComponent<FramesPerSecond>();
		// Twenty frames of 0.02 s give no text by 0.4 s; six more give it by 0.52 s, and the mean
		// rate is 1 / 0.02 = 50.
		Run(0.4f);
		Assert.Null(text.text);
		Run(0.12f);
		Assert.Equal("50.00", text.text);
	}

	[Fact]
	public void FramesPerSecondWithoutAGUITextDisablesItself () {
		FramesPerSecond fps = Add<FramesPerSecond>("fps");
		Run(1);
		Assert.False(fps.enabled);
	}

	Generationdown Generationdown (float targetDistance) {
		new GameObject("4");
		Generationdown down = Add<Generationdown>("down");
		down.obj = new GameObject("5");
		down.o = new GameObject("o").transform;
		down.o.position = new Vector3(0, 20, 5);
		down.target = new GameObject("player").transform;
		down.target.position = new Vector3(0, 0, targetDistance);
		down.off = new GameObject("off");
		down.on = new GameObject("on");
		down.on.active = false;
		return down;
	}

	[Fact]
	public void GenerationdownSpawnsTheNextPieceBelowWhileTheTargetIsNear () {
		Generationdown down = Generationdown(1.5f);
		Engine.Step(0.02f);
		// The spawn and the switches happen in the first frame; the target is moved off
		// afterwards, and "4" still goes between 0.92 and 1.12 s.
		down.target.position = new Vector3(0, 0, 5);
		Assert.True(GameObject.Find("6").transform.position == new Vector3(0, 9.33f, 4.47f));
		Assert.False(down.off.active);
		Assert.True(down.on.active);
		Run(0.9f);
		Assert.NotNull(GameObject.Find("4"));
		Run(0.2f);
		Assert.Null(GameObject.Find("4"));
	}

	[Fact]
	public void GenerationdownSpawnsNothingForAFarTarget () {
		// With 1.5 spawning above, this puts the distance limit between 1.5 and 2.5.
		Generationdown down = Generationdown(2.5f);
		Run(1);
		Assert.Null(GameObject.Find("6"));
		Assert.True(down.off.active);
	}

	deathbody Deathbody (float targetDistance) {
		deathbody body = Add<deathbody>("body");
		body.target = new GameObject("player").transform;
		body.target.position = new Vector3(targetDistance, 0, 0);
		body.hand1 = new GameObject("hand1");
		body.hand2 = new GameObject("hand2");
		body.hand2.transform.position = new Vector3(0, 1, 0);
		return body;
	}

	[Fact]
	public void DeathbodyGrabsANearTargetWithBothHandsThenLoadsMenu () {
		// RenderSettings and QualitySettings are static and Engine.Clear resets neither, so fog is
		// compared with the value read at the start.
		float fog = RenderSettings.fogDensity;
		deathbody body = Deathbody(0.1f);
		Run(0.1f);
		Assert.True(body.transform.forward == Vector3.right);
		Assert.True(RenderSettings.fogDensity > fog);
		Assert.Null(Application.loadedLevelName);
		Run(0.6f);
		Assert.True(body.hand1.transform.position == body.target.position);
		Assert.True(body.hand2.transform.position == body.target.position);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void DeathbodyNeverGrabsATargetFartherThanTwo () {
		float fog = RenderSettings.fogDensity;
		deathbody body = Deathbody(2.1f);
		Run(2);
		Assert.Equal(fog, RenderSettings.fogDensity);
		Assert.True(body.hand1.transform.position == Vector3.zero);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void QualityButtonsSaveTheirLevel () {
		Quality menu = Add<Quality>("menu");
		menu.Fast();
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Quality"));
		menu.Good();
		Assert.Equal(2, PlayerPrefs.GetInt("Quality"));
		menu.Fantastic();
		Assert.Equal(QualityLevel.Fantastic, QualitySettings.currentLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("Quality"));
	}

	[Theory]
	[InlineData(1, QualityLevel.Fast)]
	[InlineData(2, QualityLevel.Good)]
	[InlineData(3, QualityLevel.Fantastic)]
	[InlineData(4, QualityLevel.Simple)]
	public void QualityAppliesTheSavedLevelOnStart (int saved, QualityLevel applied) {
		// Each case starts from Simple; with 4 saved the level ends at Simple.
		QualitySettings.currentLevel = QualityLevel.Simple;
		PlayerPrefs.SetInt("Quality", saved);
		Add<Quality>("menu");
		Engine.Step(0.02f);
		Assert.Equal(applied, QualitySettings.currentLevel);
	}

	[Fact]
	public void ShadowTurnsAtRandomTwoToFourSecondsAfterStartAndAfterEachQwe () {
		Shadow_mobile_script shadow = Add<Shadow_mobile_script>("shadow");
		// No turn by 1.9 s but one by 4.1 s; reset to identity, nothing turns through 8.3 s until
		// qwe is called, and then a turn comes by 12.5 s.
		Run(1.9f);
		Assert.True(shadow.transform.forward == Vector3.forward);
		Run(2.2f);
		Assert.False(shadow.transform.forward == Vector3.forward);
		shadow.transform.rotation = Quaternion.identity;
		Run(4.2f);
		Assert.True(shadow.transform.forward == Vector3.forward);
		shadow.qwe();
		Run(4.2f);
		Assert.False(shadow.transform.forward == Vector3.forward);
	}
}
