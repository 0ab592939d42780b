// Stand-in for the Unity engine (UnityEngine): 2D bodies, joints and colliders, with no physics simulation; the host reports contacts.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's 2D physics types with no simulation step; unlike Unity, RigidbodyType2D
	/// here has no Static member.
	/// </summary>
	public enum RigidbodyType2D { Dynamic, Kinematic }

	public class Rigidbody2D : Component
	{
		public float mass = 1, gravityScale = 1;
		public bool simulated = true;
		public Vector2 velocity;
		public RigidbodyType2D bodyType;

		/// <summary>
		/// Moves the transform at once, unlike Unity, which moves the body during the next physics
		/// update.
		/// </summary>
		public void MovePosition(Vector2 position) { transform.position = new Vector3(position.x, position.y, transform.position.z); }

		public void AddForce(Vector2 force) { velocity = velocity + force * Time.fixedDeltaTime / mass; }
	}

	public struct JointMotor2D
	{
		public float motorSpeed, maxMotorTorque;

		public override string ToString() { return "(speed " + motorSpeed + ", torque " + maxMotorTorque + ")"; }
	}

	public class HingeJoint2D : Behaviour
	{
		public Rigidbody2D connectedBody;
		public Vector2 anchor, connectedAnchor;
		public JointMotor2D motor;

		// an enabled joint holds its simulated body at the connected body's anchor
		internal void Hold()
		{
			Rigidbody2D body = GetComponent<Rigidbody2D>();
			if (enabled && connectedBody != null && body != null && body.simulated)
			{
				Vector3 at = connectedBody.transform.position;
				transform.position = new Vector3(at.x + connectedAnchor.x - anchor.x, at.y + connectedAnchor.y - anchor.y, transform.position.z);
			}
		}
	}

	public class WheelJoint2D : Behaviour
	{
		public JointMotor2D motor;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;

		internal virtual Vector2 extent { get { return Vector2.one; } }

		// the collider's box around its object's position
		public bool OverlapPoint(Vector2 point)
		{
			// Tests an axis-aligned box of the extent, with no rotation and with a unit box for
			// polygons, unlike Unity, which tests the collider's real shape.
			Vector3 c = transform.position;
			Vector2 size = extent;
			return Mathf.Abs(point.x - c.x) <= size.x / 2 && Mathf.Abs(point.y - c.y) <= size.y / 2;
		}

		// where the ray origin + t * direction (t >= 0) enters the box, or -1
		internal float Cross(Vector2 origin, Vector2 direction)
		{
			Vector3 c = transform.position;
			Vector2 size = extent;
			float near = 0, far = float.MaxValue;
			float[] o = { origin.x, origin.y }, d = { direction.x, direction.y }, lo = { c.x - size.x / 2, c.y - size.y / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2 };
			for (int i = 0; i < 2; i++)
			{
				if (d[i] == 0)
				{
					if (o[i] < lo[i] || o[i] > hi[i])
						return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = System.Math.Max(near, System.Math.Min(t1, t2));
				far = System.Math.Min(far, System.Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;

		internal override Vector2 extent { get { return size; } }
	}

	public class PolygonCollider2D : Collider2D { }

	public class Collision2D
	{
		public readonly GameObject gameObject;

		public Collision2D(GameObject gameObject) { this.gameObject = gameObject; }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// the enabled colliders of active objects that the ray crosses, nearest first
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
		{
			List<(float, Collider2D)> hits = new List<(float, Collider2D)>();
			foreach (GameObject go in Engine.objects)
			{
				Collider2D c = Engine.EnabledCollider(go);
				float distance = c != null && go.activeInHierarchy ? c.Cross(origin, direction) : -1;
				if (distance >= 0)
					hits.Add((distance, c));
			}
			hits.Sort((a, b) => a.Item1.CompareTo(b.Item1));
			return hits.ConvertAll(h => new RaycastHit2D { collider = h.Item2 }).ToArray();
		}
	}
}
