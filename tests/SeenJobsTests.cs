/*
 * Checks GhostGirl once its renderer first comes into a camera's view, or when it never does, and
 * how StereoManagerJS and StereoObjectJS set shaders and cameras for a saved or inspector stereo
 * mode. Helpers build the objects each script reads; the tests step frames and compare transforms,
 * shaders, cameras, prefs and the loaded level.
 */
using UnityEngine;
using Xunit;

/// <summary>GhostGirl, once a camera sees it, and anaglyph stereo.</summary>
public class SeenJobsTests : SceneTest {
	/// <summary>
	/// At the origin with identity rotation the camera looks along +z, so the girl at z 5 is in its
	/// view and, having a Renderer, gets OnBecameVisible in the first frame.
	/// </summary>
	GhostGirl Girl (Quaternion cameraRotation) {
		GhostGirl girl = Add<GhostGirl>("girl");
		girl.gameObject.AddComponent<Renderer>();
		girl.gameObject.AddComponent<AudioSource>();
		girl.transform.position = new Vector3(0, 0, 5);
		girl.target = new GameObject("target").transform;
		girl.audio1 = new AudioClip();
		Add<Camera>("camera").transform.rotation = cameraRotation;
		return girl;
	}

	[Fact]
	public void GhostGirlOnceSeenMovesItsTargetPlaysAndLoadsMenu1 () {
		GhostGirl girl = Girl(Quaternion.identity);
		Run(0.7f);
		Assert.Equal(3.4f, girl.target.position.z, 3);
		Assert.True(girl.audio.isPlaying);
		Assert.Null(Application.loadedLevelName);
		// Nothing loads by 0.7 s and "menu1" loads by 0.9 s; clearing the field and running on
		// shows no second load in the next 0.2 s.
		Run(0.2f);
		Assert.Equal("menu1", Application.loadedLevelName);
		Application.loadedLevelName = null;
		Run(0.2f);
		Assert.Null(Application.loadedLevelName);
	}

	[Fact]
	public void GhostGirlNeverSeenIsGoneSixSecondsOn () {
		// Turned 180 degrees about Y the camera looks along -z, so Camera.Sees gets v.z of -5 and
		// the girl is never seen; Find stops finding her between 5.9 and 6.1 s.
		GhostGirl girl = Girl(Quaternion.Euler(0, 180, 0));
		Run(5.9f);
		Assert.NotNull(GameObject.Find("girl"));
		Run(0.2f);
		Assert.Null(GameObject.Find("girl"));
		Assert.True(girl.target.position == Vector3.zero);
	}

	static StereoObjectJS StereoObject (string name) {
		StereoObjectJS stereo = Add<Renderer>(name).gameObject.AddComponent<StereoObjectJS>();
		stereo.clone = Add<Renderer>(name + " clone").gameObject;
		stereo.Normal = new Shader();
		stereo.Red = new Shader();
		stereo.Cyan = new Shader();
		stereo.Magenta = new Shader();
		stereo.Green = new Shader();
		return stereo;
	}

	static StereoManagerJS Manager () {
		StereoManagerJS manager = Add<StereoManagerJS>("stereo");
		manager.Left = Add<Camera>("left");
		manager.Right = Add<Camera>("right");
		manager.Center = Add<Camera>("center");
		manager.Left.enabled = manager.Right.enabled = false;
		return manager;
	}

	[Fact]
	public void StereoManagerAppliesTheSavedModeToEveryObjectAndTurnsItOff () {
		PlayerPrefs.SetInt("stereoMode", 1);
		StereoManagerJS manager = Manager();
		StereoObjectJS[] objects = { StereoObject("a"), StereoObject("b") };
		Engine.Step(0.02f);
		Assert.All(objects, o => Assert.Same(o.Cyan, o.renderer.material.shader));
		Assert.All(objects, o => Assert.Same(o.Red, o.clone.renderer.material.shader));
		Assert.True(manager.Left.enabled && manager.Right.enabled);
		Assert.Equal(0, manager.Center.cullingMask);
		// The left camera sits 0.02 left of centre and aims at (0, 0, 1.312): from (-0.02, 0, 0)
		// that direction is (0.02, 0, 1.312), normalized.
		Assert.True(manager.Left.transform.position == new Vector3(-0.02f, 0, 0));
		Assert.True(manager.Left.transform.forward == new Vector3(0.02f, 0, 1.312f) / new Vector3(0.02f, 0, 1.312f).magnitude);
		manager.StereoMode = false;
		Engine.Step(0.02f);
		Assert.All(objects, o => Assert.Same(o.Normal, o.renderer.material.shader));
		Assert.False(manager.Left.enabled || manager.Right.enabled);
		Assert.Equal(-513, manager.Center.cullingMask);
		Assert.Equal(0, PlayerPrefs.GetInt("stereoMode"));
	}

	[Fact]
	public void StereoManagerKeepsTheInspectorModeWhenTheSavedOneIsZero () {
		StereoManagerJS manager = Manager();
		manager.StereoMode = true;
		manager.StereoScopicColor = stereoColor.MagentaGreen;
		StereoObjectJS stereo = StereoObject("a");
		Engine.Step(0.02f);
		Assert.Same(stereo.Green, stereo.renderer.material.shader);
		Assert.Same(stereo.Magenta, stereo.clone.renderer.material.shader);
		// GetInt gives 0 for the missing key, so the inspector's MagentaGreen stands and is saved
		// as 2, while mode 1 gave red/cyan in the test above.
		Assert.Equal(2, PlayerPrefs.GetInt("stereoMode"));
	}

	[Fact]
	public void StereoObjectSpawnedWithInstantiateObjectTakesTheSavedMode () {
		StereoObjectJS original = StereoObject("a");
		original.InstantiateObject = true;
		PlayerPrefs.SetInt("stereoMode", 2);
		// No frame runs: Instantiate only sends Awake to the copy's scripts, so the shaders are
		// set by then; stereo.clone is not one of the original's own objects, so the copy keeps
		// pointing at it.
		GameObject spawned = (GameObject)Object.Instantiate(original.gameObject, Vector3.zero, Quaternion.identity);
		StereoObjectJS stereo = (StereoObjectJS)spawned.GetComponent(typeof(StereoObjectJS));
		Assert.Same(stereo.Green, spawned.renderer.material.shader);
		Assert.Same(stereo.Magenta, stereo.clone.renderer.material.shader);
	}
}
