// Stand-in for Unity's physics (not Unity), kept plain: bodies integrate gravity, forces and drag on
// fixed steps; box colliders report when an overlap starts; solid contacts push a moving body out
// along x or y (the game is 2D) and stop it on that axis.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, VelocityChange }

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float mass = 1f;
		Vector3 force;

		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (mode == ForceMode.VelocityChange)
				velocity = velocity + f;
			else
				force = force + f;
		}
		internal void Integrate(float dt)
		{
			velocity = velocity + force * (dt / mass);
			force = Vector3.zero;
			velocity.y += Physics.gravity * dt;
			velocity = velocity * Math.Max(0f, 1f - drag * dt);
			transform.position = transform.position + velocity * dt;
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1f, 1f, 1f);
		internal Vector3 Min { get { return Centre - Half; } }
		internal Vector3 Max { get { return Centre + Half; } }
		Vector3 Centre { get { return transform.position + Vector3.Scale(transform.lossyScale, center); } }
		Vector3 Half
		{
			get
			{
				Vector3 s = Vector3.Scale(transform.lossyScale, size);
				return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2f;
			}
		}
	}

	public class Collision
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		internal const float gravity = -9.81f;
		/// <summary>Boxes this close still count as touching, so a body resting on another stays in contact.</summary>
		const float contactSkin = 0.01f;
		static HashSet<Tuple<BoxCollider, BoxCollider>> contacts = new HashSet<Tuple<BoxCollider, BoxCollider>>();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}
		/// <summary>The nearest box on the ray; a box the ray starts inside is passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			float best = distance;
			foreach (BoxCollider box in Boxes())
			{
				float near = 0f, far = float.MaxValue;
				float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
				Vector3 min = box.Min, max = box.Max;
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					inside &= o[i] >= lo[i] && o[i] <= hi[i];
					if (d[i] == 0f)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							far = -1f;
						continue;
					}
					// Direction is not normalized here, so near and the reported distance are
					// counted in lengths of direction, unlike Unity, which measures hits in world
					// units whatever the direction's length.
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (!inside && near <= far && near <= best)
				{
					best = near;
					hitInfo.distance = near;
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}

		internal static List<BoxCollider> Boxes()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject go in Engine.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is BoxCollider && !c.destroyed)
							boxes.Add((BoxCollider)c);
			return boxes;
		}

		/// <summary>How far the two boxes overlap on each axis; negative where they are apart.</summary>
		static Vector3 Overlap(BoxCollider a, BoxCollider b)
		{
			Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
			return new Vector3(Math.Min(aMax.x, bMax.x) - Math.Max(aMin.x, bMin.x),
				Math.Min(aMax.y, bMax.y) - Math.Max(aMin.y, bMin.y),
				Math.Min(aMax.z, bMax.z) - Math.Max(aMin.z, bMin.z));
		}

		static bool Touching(Vector3 overlap, float skin)
		{
			return overlap.x > -skin && overlap.y > -skin && overlap.z > -skin;
		}

		internal static void Step(float dt)
		{
			List<BoxCollider> boxes = Boxes();
			HashSet<Rigidbody> moved = new HashSet<Rigidbody>();
			foreach (BoxCollider box in boxes)
			{
				Rigidbody body = box.GetComponent<Rigidbody>();
				if (body == null || box.isTrigger)
					continue;
				if (moved.Add(body))
					body.Integrate(dt);
				foreach (BoxCollider other in boxes)
				{
					if (other.gameObject == box.gameObject || other.isTrigger)
						continue;
					Vector3 overlap = Overlap(box, other);
					if (!Touching(overlap, 0f))
						continue;
					int axis = overlap.x < overlap.y ? 0 : 1;
					float push = Math.Min(overlap.x, overlap.y);
					Vector3 away = box.Min + box.Max - other.Min - other.Max;
					Vector3 v = body.velocity;
					if (axis == 0)
					{
						push = away.x < 0f ? -push : push;
						body.transform.position = body.transform.position + new Vector3(push, 0f, 0f);
						if (v.x * push < 0f)
							v.x = 0f;
					}
					else
					{
						push = away.y < 0f ? -push : push;
						body.transform.position = body.transform.position + new Vector3(0f, push, 0f);
						if (v.y * push < 0f)
							v.y = 0f;
					}
					body.velocity = v;
				}
			}
			HashSet<Tuple<BoxCollider, BoxCollider>> now = new HashSet<Tuple<BoxCollider, BoxCollider>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].gameObject != boxes[j].gameObject && Touching(Overlap(boxes[i], boxes[j]), contactSkin))
						now.Add(Tuple.Create(boxes[i], boxes[j]));
			// Enter messages go to every newly touching pair even when neither object has a
			// Rigidbody, unlike Unity, which needs one on at least one side. No Stay or Exit
			// message is ever sent, unlike Unity.
			foreach (Tuple<BoxCollider, BoxCollider> pair in now)
			{
				if (contacts.Contains(pair))
					continue;
				if (pair.Item1.isTrigger || pair.Item2.isTrigger)
				{
					Engine.Send(pair.Item1.gameObject, "OnTriggerEnter", pair.Item2);
					Engine.Send(pair.Item2.gameObject, "OnTriggerEnter", pair.Item1);
				}
				else
				{
					Engine.Send(pair.Item1.gameObject, "OnCollisionEnter", new Collision { gameObject = pair.Item2.gameObject });
					Engine.Send(pair.Item2.gameObject, "OnCollisionEnter", new Collision { gameObject = pair.Item1.gameObject });
				}
			}
			contacts = now;
		}

		internal static void Reset() { contacts.Clear(); }
	}
}
