/*
 * Tests behaviours that walk the player or fire when a collider enters their trigger. A generic
 * helper adds the component with a trigger collider. Entry is simulated by placing a new collider
 * 5 units back for one frame and then inside for the next. Tests then check clones, their
 * positions and rotations, activation states, destroyed objects, audio or saved prefs. Where a
 * behaviour picks at random from two prototypes, the checks accept a clone of either.
 */
using UnityEngine;
using Xunit;

/// <summary>Walking on the controller, and jobs run by entering a trigger.</summary>
public class TriggerJobsTests : SceneTest {
	static T Trigger<T> (string name) where T : Component {
		T script = Add<T>(name);
		// Marking the collider as a trigger makes overlaps raise enter events rather than
		// collisions.
		script.gameObject.AddComponent<Collider>().isTrigger = true;
		return script;
	}

	/// <summary>Moves a new collider from 5 units away into the trigger, a frame each.</summary>
	static void Enter (Component trigger) {
		Collider mover = Add<Collider>("mover");
		// Starting outside for one step gives the trigger an outside-to-inside change to detect on
		// the next step.
		mover.transform.position = trigger.transform.position - Vector3.forward * 5;
		Engine.Step(0.02f);
		mover.transform.position = trigger.transform.position;
		Engine.Step(0.02f);
	}

	static GameObject[] Entries () {
		return new[] { new GameObject("a"), new GameObject("b") };
	}

	static Transform Pos () {
		Transform pos = new GameObject("pos").transform;
		pos.position = new Vector3(1, 2, 3);
		return pos;
	}

	static void AssertSpawned (Transform pos, Quaternion rotation) {
		// The spawn choice is random, so either prototype's clone is accepted.
		GameObject spawned = GameObject.Find("a(Clone)") ?? GameObject.Find("b(Clone)");
		Assert.True(spawned.transform.position == pos.position);
		Assert.True(spawned.transform.forward == rotation * Vector3.forward);
	}

	[Fact]
	public void FpsWalkerWalksAtSpeedJumpsAndFalls () {
		FPSWalker walker = Add<FPSWalker>("walker");
		Input.axes["Vertical"] = 1;
		Run(1.02f);
		// Holding Vertical at 1 for 1.02 s is expected to carry the walker to z = 6.
		Assert.Equal(6, walker.transform.position.z, 3);
		Input.axes["Jump"] = 1;
		Engine.Step(0.02f);
		// Clearing removes both Jump and Vertical, so the walker then only falls.
		Input.axes.Clear();
		// One step after the jump, the height should equal a speed of 7.6 times one 0.02 s step.
		Assert.Equal(7.6f * 0.02f, walker.transform.position.y, 4);
		Run(1);
		Assert.Equal(0, walker.transform.position.y);
	}

	[Fact]
	public void FootstepsPlayARandomWalkSoundEachStepOnlyWhileMoving () {
		Footstetps steps = Add<FPSWalker>("walker").gameObject.AddComponent<Footstetps>();
		steps.walkSounds = new[] { new AudioClip(), new AudioClip() };
		steps.audioStepLength = 0.5f;
		Run(1);
		// Standing still for a second must not start a footstep.
		Assert.False(steps.audio.isPlaying);
		Input.axes["Horizontal"] = 1;
		Run(0.1f);
		Assert.True(steps.audio.isPlaying);
		Assert.Contains(steps.audio.clip, steps.walkSounds);
		// Clearing the clip detects the next step. Horizontal is still held, so the walker keeps
		// moving.
		steps.audio.clip = null;
		Run(0.3f);
		// At 0.4 s of walking, under the 0.5 s step length, no new sound should be chosen yet.
		Assert.Null(steps.audio.clip);
		Run(0.3f);
		Assert.Contains(steps.audio.clip, steps.walkSounds);
	}

	[Fact]
	public void GenerateMapsClonesItsPieceNamedOneHigherAndDropsTheOneBefore () {
		new GameObject("4");
		Generate_maps maps = Trigger<Generate_maps>("5");
		// obj is the trigger itself, so each clone carries its own copy of the script and keeps
		// the chain going.
		maps.obj = maps.gameObject;
		maps.script = maps;
		maps.r = new Vector3(0, 0, 10);
		Enter(maps);
		GameObject next = GameObject.Find("6");
		// The clone is named one higher than "5" and offset by r from the trigger.
		Assert.True(next.transform.position == new Vector3(0, 0, 10));
		Assert.False(maps.enabled);
		Run(0.9f);
		Assert.NotNull(GameObject.Find("4"));
		Run(0.2f);
		// The piece named one lower ("4") is expected to survive 0.9 s but be gone by 1.1 s.
		Assert.Null(GameObject.Find("4"));
		Enter(next.transform);
		Assert.True(GameObject.Find("7").transform.position == new Vector3(0, 0, 20));
		// Each clone disables its own copy after firing, so one piece spawns at most once.
		Assert.False(((Generate_maps)next.GetComponent(typeof(Generate_maps))).enabled);
		Enter(maps);
		// Entering the disabled original again must create no second piece named "6".
		Assert.Single(Object.FindObjectsOfType(typeof(Generate_maps)), p => p.name == "6");
	}

	[Fact]
	public void NewBehaviourScript1ClonesAPieceAboveNamedOneLowerAndDropsTwoLess () {
		new GameObject("2");
		NewBehaviourScript1 up = Trigger<NewBehaviourScript1>("up");
		up.obj = new GameObject("5");
		up.o = Pos();
		up.off = new GameObject("off");
		up.off.active = false;
		up.on = new GameObject("on");
		Enter(up);
		// The clone is named one lower than obj ("5" gives "4") and placed at o plus (0, 21.34,
		// 1.06).
		Assert.True(GameObject.Find("4").transform.position == new Vector3(1, 23.34f, 4.06f));
		// The piece two lower than the new one ("2") is destroyed.
		Assert.Null(GameObject.Find("2"));
		Assert.True(up.off.active);
		Assert.False(up.on.active);
	}

	[Fact]
	public void GhostSpawnsARandomGhostAtPos () {
		Ghost ghost = Trigger<Ghost>("ghost");
		ghost.pos = Pos();
		ghost.ghost = Entries();
		// off is the ghost itself, so firing disables it and a second entry spawns nothing.
		ghost.off = ghost;
		Enter(ghost);
		AssertSpawned(ghost.pos, Quaternion.identity);
		Assert.False(ghost.enabled);
		Enter(ghost);
		Assert.Single(Object.FindObjectsOfType(typeof(Transform)), t => t.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void KuklaSpawnsARandomEntryTiltedAtPos () {
		Kukla kukla = Trigger<Kukla>("kukla");
		kukla.pos = Pos();
		kukla.rozetka = Entries();
		// Here off is a separate component, which firing disables in place of the trigger.
		kukla.off = Add<Rozetka>("off");
		Enter(kukla);
		AssertSpawned(kukla.pos, Quaternion.Euler(-60, 0, 0));
		Assert.False(kukla.off.enabled);
	}

	[Fact]
	public void RozetkaSpawnsARandomEntryTurnedAtPos () {
		Rozetka rozetka = Trigger<Rozetka>("rozetka");
		rozetka.pos = Pos();
		rozetka.rozetka = Entries();
		rozetka.off = rozetka;
		Enter(rozetka);
		AssertSpawned(rozetka.pos, Quaternion.Euler(0, 220, 0));
		Assert.False(rozetka.enabled);
		Enter(rozetka);
		Assert.Single(Object.FindObjectsOfType(typeof(Transform)), t => t.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void StenaSpawnsItsObjectAtOneOfFourSlotsWithThatSlotsRotation () {
		Stena stena = Trigger<Stena>("stena");
		stena.transform.rotation = Quaternion.Euler(0, 90, 0);
		stena.obj = new GameObject("wall");
		stena.one = new Vector3(1, 0, 0);
		stena.two = new Vector3(2, 0, 0);
		stena.three = new Vector3(3, 0, 0);
		stena.four = new Vector3(4, 0, 0);
		Quaternion[] rotations = { stena.one_rot = Quaternion.Euler(0, 10, 0), stena.two_rot = Quaternion.Euler(0, 20, 0),
			stena.three_rot = Quaternion.Euler(0, 30, 0), stena.four_rot = Quaternion.Euler(0, 40, 0) };
		// Forty entries exercise the random slot choice; each entry should add one clone.
		for (int i = 0; i < 40; i++) Enter(stena);
		int spawned = 0;
		foreach (Transform wall in Object.FindObjectsOfType(typeof(Transform)))
			if (wall.name == "wall(Clone)") {
				spawned++;
				// A slot's x value, 1–4, selects its index, and the clone faces along that slot's
				// own rotation, unaffected by the trigger's 90° turn.
				Assert.True(wall.forward == rotations[(int)wall.position.x - 1] * Vector3.forward);
			}
		Assert.Equal(40, spawned);
	}

	[Fact]
	public void OntriggerHidesItsFourOnStartAndShowsThemOnEntering () {
		ontrigger show = Trigger<ontrigger>("show");
		GameObject[] four = { show.one = new GameObject("1"), show.two = new GameObject("2"),
			show.three = new GameObject("3"), show.four = new GameObject("4") };
		// One step runs the startup that hides the four objects.
		Engine.Step(0.02f);
		Assert.All(four, o => Assert.False(o.active));
		Enter(show);
		Assert.All(four, o => Assert.True(o.active));
	}

	[Fact]
	public void SaveStoresTheScoreTextAndDeactivatesItself () {
		Save save = Trigger<Save>("save");
		TextMesh score = Add<TextMesh>("score");
		score.text = "42";
		save.obj = score.gameObject;
		Enter(save);
		// The score text "42" is parsed and stored as an int under "score".
		Assert.Equal(42, PlayerPrefs.GetInt("score"));
		Assert.False(save.gameObject.active);
	}
}
