using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its scene on the engine stand-in, whose state is static: the tests run one at a
/// time, each from a cleared engine.
/// </summary>
public abstract class SceneTest {
	protected SceneTest () {
		Engine.Clear();
	}

	/// <summary>Runs frames of dt seconds for that much game time.</summary>
	protected static void Run (float seconds, float dt = 0.02f) {
		for (int i = (int)System.Math.Round(seconds / dt); i > 0; i--) Engine.Step(dt);
	}

	protected static T Add<T> (string name) where T : Component {
		return new GameObject(name).AddComponent<T>();
	}
}
