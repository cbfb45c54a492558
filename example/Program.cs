// Does the engine's host part for the scripts. It builds a small scene in code, holds a
// walking touch for a few seconds of frames, and prints what the scripts did.
using System.Linq;
using UnityEngine;

static class Program {
	static void Main () {
		GameObject player = new GameObject("player");
		controls walker = player.AddComponent<controls>();
		walker.mcamera = new GameObject("camera").AddComponent<Camera>().transform;
		walker.ruka = new GameObject("hands").transform;
		Footstetps steps = player.AddComponent<Footstetps>();
		steps.walkSounds = new[] { new AudioClip { name = "step1" }, new AudioClip { name = "step2" } };
		steps.audioStepLength = 0.5f;

		GameObject piece = new GameObject("1");
		piece.transform.position = new Vector3(0, 0, 3);
		piece.AddComponent<Collider>().isTrigger = true;
		Generate_maps maps = piece.AddComponent<Generate_maps>();
		maps.obj = piece;
		maps.script = maps;
		maps.r = new Vector3(0, 0, 3);

		GUIText fpsText = new GameObject("fps").AddComponent<GUIText>();
		fpsText.gameObject.AddComponent<FramesPerSecond>();

		// A finger goes down in the lower left third, then holds 100 pixels higher: walk forward.
		Vector2 start = new Vector2(100, 100);
		for (int frame = 1; frame <= 480; frame++) {
			Input.touches = new[] { new Touch { fingerId = 0, phase = frame == 1 ? TouchPhase.Began : TouchPhase.Moved,
				position = frame == 1 ? start : new Vector2(100, 200) } };
			Engine.Step(1 / 60f);
			if (frame % 60 == 0) {
				string pieces = string.Join(", ", Object.FindObjectsOfType(typeof(Generate_maps)).Select(p => p.name));
				Debug.Log(string.Format("{0:F0} s: player at {1}, step sound {2}, fps {3}, map pieces: {4}",
					Time.time, player.transform.position, steps.audio.clip ? steps.audio.clip.name : "none", fpsText.text, pieces));
			}
		}
	}
}
