// A plain stand-in for Unity's engine: physics, plainly. Every collider is a sphere about its
// transform; a floor at y = 0 stands in for the level under a CharacterController.
using System;
using System.Linq;

namespace UnityEngine {
	[Flags]
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

	public class Collider : Component {
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class CharacterController : Collider {
		CollisionFlags flags;

		/// <summary>The last move over deltaTime.</summary>
		public Vector3 velocity { get; private set; }
		public bool isGrounded { get { return (flags & CollisionFlags.Below) != 0; } }

		public CollisionFlags Move (Vector3 motion) {
			Vector3 from = transform.position, to = from + motion;
			flags = to.y <= 0 ? CollisionFlags.Below : CollisionFlags.None;
			to.y = Math.Max(to.y, 0);
			transform.position = to;
			velocity = (to - from) / Time.deltaTime;
			return flags;
		}

		/// <summary>Moves by speed and a fall of 9.81, each times deltaTime.</summary>
		public bool SimpleMove (Vector3 speed) {
			return (Move((speed - Vector3.up * 9.81f) * Time.deltaTime) & CollisionFlags.Below) != 0;
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction / direction.magnitude;
		}
	}

	public struct RaycastHit {
		public Transform transform;
		public Rigidbody rigidbody;
	}

	public static class Physics {
		/// <summary>Finds the nearest collider that the ray enters.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (Collider c in Engine.Live().OfType<Collider>()) {
				Vector3 to = c.transform.position - ray.origin;
				float along = Vector3.Dot(to, ray.direction), miss = Vector3.Dot(to, to) - along * along;
				if (miss > c.radius * c.radius) continue;
				float distance = along - (float)Math.Sqrt(c.radius * c.radius - miss);
				if (distance >= 0 && distance < nearest) {
					nearest = distance;
					hitInfo = new RaycastHit { transform = c.transform, rigidbody = c.rigidbody };
				}
			}
			return nearest < float.PositiveInfinity;
		}
	}
}
