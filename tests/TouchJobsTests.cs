/*
 * Drives touch-handling behaviours one frame at a time by setting the fake touch list, stepping
 * the engine once, then clearing it. Each test builds its behaviour with the on-screen pads or
 * transforms it reads, feeds touches that start on or off those pads, and checks the resulting
 * angles, positions, physics state or opened link. Screen regions matter: the joystick pad covers
 * 0–100 on both axes, the jump pad covers 700–800 across and 0–100 up, and the controls tests
 * split the 800 × 480 screen into thirds.
 */
using UnityEngine;
using Xunit;

/// <summary>Jobs driven by touches, on an 800 × 480 screen.</summary>
public class TouchJobsTests : SceneTest {
	static Touch Finger (int id, TouchPhase phase, float x, float y, float dx = 0, float dy = 0) {
		return new Touch { fingerId = id, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
	}

	/// <summary>Runs one frame of 0.02 s with these touches down.</summary>
	static void Touch (params Touch[] touches) {
		// Touches last one frame only; clearing them afterwards means a later bare Engine.Step or
		// an empty Touch() sees no finger down.
		Input.touches = touches;
		Engine.Step(0.02f);
		Input.touches = new Touch[0];
	}

	static GUITexture Pad (float x, float y) {
		GUITexture pad = Add<GUITexture>("pad");
		// A 100 × 100 box, so Pad(0, 0) takes touches at 0–100 and Pad(700, 0) takes touches at
		// 700–800 across.
		pad.pixelInset = new Rect(x, y, 100, 100);
		return pad;
	}

	static void AssertAngles (float x, float y, Transform turned) {
		// localEulerAngles wraps into 0–360, so a turn of −2° reads as 358; precision is two
		// decimal places.
		Assert.Equal(x, turned.localEulerAngles.x, 2);
		Assert.Equal(y, turned.localEulerAngles.y, 2);
	}

	TouchToLook Look (TouchToLook.RotationAxes axes = TouchToLook.RotationAxes.MouseXAndY) {
		TouchToLook look = Add<TouchToLook>("look");
		look.moveJoystick = Pad(0, 0);
		look.jumpTouchPad = Pad(700, 0);
		look.axes = axes;
		return look;
	}

	[Theory]
	[InlineData(TouchToLook.RotationAxes.MouseXAndY, false, 358, 359)]
	[InlineData(TouchToLook.RotationAxes.MouseXAndY, true, 2, 1)]
	[InlineData(TouchToLook.RotationAxes.MouseX, false, 0, 359)]
	[InlineData(TouchToLook.RotationAxes.MouseY, false, 358, 0)]
	public void TouchToLookTurnsByItsOwnTouchWhileTheJoystickIsHeld (TouchToLook.RotationAxes axes, bool invert, float x, float y) {
		TouchToLook look = Look(axes);
		look.invertX = look.invertY = invert;
		Touch(Finger(0, TouchPhase.Began, 50, 50));
		// Finger 0 holds the joystick and its (50, 50) delta must not turn anything. Finger 1
		// turns even in its Began phase. Its (10, 20) delta should give pitch −2° and yaw −1°
		// (358, 359), the opposite signs when inverted, and 0 on the axis left out by axes.
		Touch(Finger(0, TouchPhase.Moved, 60, 50, 50, 50), Finger(1, TouchPhase.Began, 400, 300, 10, 20));
		AssertAngles(x, y, look.transform);
	}

	[Fact]
	public void TouchToLookTurnsNothingOnTheJumpPadAndFreesTheJoystickWhenItEnds () {
		TouchToLook look = Look();
		// 750, 50 lies inside the jump pad, so its delta must leave both angles at 0.
		Touch(Finger(0, TouchPhase.Began, 750, 50, 10, 20));
		AssertAngles(0, 0, look.transform);
		Touch(Finger(0, TouchPhase.Began, 50, 50));
		Touch(Finger(0, TouchPhase.Ended, 50, 50));
		// Finger id 0 is reused here; the turn to 358, 359 shows that the ended joystick touch no
		// longer claims that id.
		Touch(Finger(0, TouchPhase.Began, 400, 300, 10, 20));
		AssertAngles(358, 359, look.transform);
	}

	TouchToLook_Hunter Hunter () {
		TouchToLook_Hunter look = Add<TouchToLook_Hunter>("hunter");
		look.moveJoystick = Pad(0, 0);
		look.jumpTouchPad = Pad(700, 0);
		look.camer = new GameObject("camera").transform;
		return look;
	}

	[Fact]
	public void HunterTurnsYawOnItselfAndPitchOnItsCamera () {
		TouchToLook_Hunter look = Hunter();
		Touch(Finger(0, TouchPhase.Began, 400, 300, 10, 20));
		// Yaw goes to the body only (y 359, x 0), and pitch goes to camer only (x 358, y 0).
		AssertAngles(0, 359, look.transform);
		AssertAngles(358, 0, look.camer);
	}

	[Fact]
	public void HunterTurnsNothingOnTheJoystick () {
		TouchToLook_Hunter look = Hunter();
		Touch(Finger(3, TouchPhase.Began, 50, 50, 10, 20));
		// A touch beginning on the joystick records its finger id and turns neither transform,
		// even with a delta.
		Assert.Equal(3, look.moveFingerId);
		AssertAngles(0, 0, look.transform);
		AssertAngles(0, 0, look.camer);
	}

	controls Player () {
		controls player = Add<controls>("player");
		player.mcamera = new GameObject("camera").transform;
		player.ruka = new GameObject("hands").transform;
		return player;
	}

	[Fact]
	public void ControlsWalkByTheClampedDragOfAFingerFromTheLowerLeftThird () {
		controls player = Player();
		Touch(Finger(0, TouchPhase.Began, 100, 100));
		// The drag from 100, 100 to 80, 300 is −20 px across and 200 px up. Fifty frames of 0.02 s
		// make 1 s.
		for (int i = 0; i < 50; i++) Touch(Finger(0, TouchPhase.Moved, 80, 300));
		// Expected x is the −20 px drag over the 480 px height, times 10. The 200 px vertical drag
		// is held so z reaches only 1.
		Assert.True(player.transform.position == new Vector3(-20 / 480f * 10, 0, 1));
		Touch(Finger(0, TouchPhase.Ended, 80, 300));
		// After Ended, a Stationary touch at the same spot must not keep walking, so z stays at 1.
		Touch(Finger(0, TouchPhase.Stationary, 80, 300));
		Assert.Equal(1, player.transform.position.z, 4);
	}

	[Fact]
	public void ControlsTurnCameraHandsAndBodyFromTheRightWithPitchHeldToSixty () {
		controls player = Player();
		player.qwe(0);
		Touch(Finger(0, TouchPhase.Began, 600, 300));
		// With qwe(0), ten moving frames on the right side must leave the camera unturned.
		for (int i = 0; i < 10; i++) Touch(Finger(0, TouchPhase.Moved, 600, 300, 9, 20));
		AssertAngles(0, 0, player.mcamera);
		player.qwe(3);
		// After qwe(3), three hundred stationary frames (6 s) turn without any delta.
		for (int i = 0; i < 300; i++) Touch(Finger(0, TouchPhase.Stationary, 600, 300));
		// Pitch is expected to stop at −60° (shown as 300), and the camera and body share the same
		// yaw of 45°.
		AssertAngles(300, 45, player.mcamera);
		AssertAngles(0, 45, player.transform);
		Assert.False(player.ruka.forward == Vector3.forward);
	}

	[Fact]
	public void ControlsStartNeitherFromTheUpperLeftThird () {
		controls player = Player();
		// 100, 400 lies in the upper third of the left side, which starts neither walking nor
		// turning.
		Touch(Finger(0, TouchPhase.Began, 100, 400));
		for (int i = 0; i < 50; i++) Touch(Finger(0, TouchPhase.Moved, 300, 300, 9, 20));
		Assert.True(player.transform.position == Vector3.zero);
		AssertAngles(0, 0, player.mcamera);
	}

	[Fact]
	public void GrabHoldsTheHitRigidbodyAheadOfTheMainCameraAndThrowsItOnTheNextTap () {
		NewBehaviourScript grab = Add<Camera>("eye").gameObject.AddComponent<NewBehaviourScript>();
		grab.qwe = Pad(0, 0);
		Rigidbody box = Add<Rigidbody>("box");
		box.gameObject.AddComponent<Collider>();
		box.transform.position = new Vector3(0, 0, 6);
		// The box sits at z = 6 in front of the camera at the origin, and the tap lands on the qwe
		// pad.
		Touch(Finger(0, TouchPhase.Began, 50, 50));
		Assert.False(box.useGravity);
		for (int i = 0; i < 100; i++) Touch();
		// After 100 empty frames (2 s), the held box is expected to have settled at z = 3.
		Assert.True(box.transform.position == new Vector3(0, 0, 3));
		Touch(Finger(0, TouchPhase.Began, 50, 50));
		Assert.True(box.useGravity);
		// A second tap releases the box with gravity back on and a speed of 40 along the view.
		Assert.True(box.velocity == new Vector3(0, 0, 40));
	}

	[Fact]
	public void GrabDoesNotHoldAHitWithoutARigidbody () {
		Add<Camera>("eye").gameObject.AddComponent<NewBehaviourScript>().qwe = Pad(0, 0);
		Collider wall = Add<Collider>("wall");
		wall.transform.position = new Vector3(0, 0, 6);
		Touch(Finger(0, TouchPhase.Began, 50, 50));
		for (int i = 0; i < 50; i++) Touch();
		Assert.True(wall.transform.position == new Vector3(0, 0, 6));
	}

	[Fact]
	public void AdsOpensItsLinkOnlyForATouchBeginningOnTheBanner () {
		ADS ads = Add<ADS>("ads");
		ads.texture = Pad(0, 0);
		ads.link = "http://localhost/ads";
		// 300, 300 is outside the banner at 0–100, so nothing may open.
		Touch(Finger(0, TouchPhase.Began, 300, 300));
		Assert.Null(Application.openedURL);
		// Only finger 1, which begins on the banner, should open the link; finger 0 only moved.
		Touch(Finger(0, TouchPhase.Moved, 300, 300), Finger(1, TouchPhase.Began, 50, 50));
		Assert.Equal(ads.link, Application.openedURL);
	}
}
