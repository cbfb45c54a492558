// A plain stand-in for Unity's engine: rendering and sound, plainly. Nothing is drawn or heard;
// cameras see with a 60 degree field of view, and sources remember that they were played.
using System;
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		static readonly float tanHalfView = (float)Math.Tan(Math.PI / 6);
		public int cullingMask = -1;

		/// <summary>The first enabled camera.</summary>
		public static Camera main { get { return Engine.Live().OfType<Camera>().FirstOrDefault(c => c.enabled); } }

		public Ray ViewportPointToRay (Vector3 position) {
			Vector3 view = new Vector3((position.x * 2 - 1) * tanHalfView * Screen.width / Screen.height, (position.y * 2 - 1) * tanHalfView, 1);
			return new Ray(transform.position, transform.rotation * view);
		}

		internal bool Sees (Vector3 point) {
			Vector3 v = transform.rotation.inverse * (point - transform.position);
			return v.z > 0 && Math.Abs(v.y) <= v.z * tanHalfView && Math.Abs(v.x) <= v.z * tanHalfView * Screen.width / Screen.height;
		}
	}

	public class Renderer : Component {
		public Material material = new Material();

		/// <summary>Each renderer has its own material, as Unity's material does.</summary>
		internal override Component Copy () {
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color, shader = material.shader };
			return copy;
		}
	}

	public class Material : Object {
		public Color color;
		public Shader shader;
	}

	public class Shader : Object {
	}

	/// <summary>pixelInset is a rect in pixels, offset from transform.position taken as a viewport point.</summary>
	public class GUITexture : Behaviour {
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition) {
			float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
			return screenPosition.x >= left && screenPosition.x <= left + pixelInset.width
				&& screenPosition.y >= bottom && screenPosition.y <= bottom + pixelInset.height;
		}
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class TextMesh : Component {
		public string text;
	}

	public static class RenderSettings {
		public static float fogDensity;
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings {
		public static QualityLevel currentLevel = QualityLevel.Fantastic;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;

		/// <summary>Nothing is heard here: once played, a source stays playing.</summary>
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}

		public void PlayOneShot (AudioClip clip) {
			isPlaying = true;
		}
	}
}
