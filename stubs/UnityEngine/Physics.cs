// Stand-in for Unity's 2D physics: bodies moved by velocity and gravity, axis-aligned boxes, contacts and triggers.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public float mass = 1;
		/// <summary>
		/// Here the force changes velocity at once, as one fixed step of acceleration. Unity
		/// gathers forces and applies them in its next physics step.
		/// </summary>
		public void AddForce(Vector2 force) => velocity += force / mass * Time.fixedDeltaTime;
	}

	public class ConstantForce2D : Behaviour
	{
		public Vector2 force;
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
		internal virtual bool box(out Vector2 min, out Vector2 max) { min = max = Vector2.zero; return false; }
		internal bool live => enabled && gameObject.activeInHierarchy && !destroyed && !gameObject.destroyed;
		public bool IsTouching(Collider2D other) => live && other.live && Physics2D.overlap(this, other, Physics2D.contact);
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;
		/// <summary>
		/// Boxes stay axis-aligned here, and width and height are swapped only within a degree of
		/// 90 or 270. Unity's box turns with the transform at any angle.
		/// </summary>
		internal override bool box(out Vector2 min, out Vector2 max)
		{
			Vector3 s = transform.lossyScale;
			Vector2 c = transform.position + transform.rotation * new Vector3(offset.x * s.x, offset.y * s.y, 0);
			Vector2 half = new Vector2(Mathf.Abs(size.x * s.x) / 2, Mathf.Abs(size.y * s.y) / 2);
			float z = transform.rotation.eulerAngles.z;
			if (Mathf.Abs(z - 90) < 1 || Mathf.Abs(z - 270) < 1) half = new Vector2(half.y, half.x);
			min = c - half;
			max = c + half;
			return true;
		}
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		internal const float contact = 0.01f;
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		internal static void reset() { gravity = new Vector2(0, -9.81f); touching.Clear(); }
		static IEnumerable<Collider2D> all() => Engine.live().OfType<Collider2D>().Where(c => c.live).ToList();

		internal static bool overlap(Collider2D a, Collider2D b, float pad)
		{
			if (!a.box(out Vector2 amin, out Vector2 amax) || !b.box(out Vector2 bmin, out Vector2 bmax)) return false;
			return amin.x < bmax.x + pad && bmin.x < amax.x + pad && amin.y < bmax.y + pad && bmin.y < amax.y + pad;
		}

		public static Collider2D[] OverlapCircleAll(Vector2 point, float radius) => all().Where(c =>
		{
			c.box(out Vector2 min, out Vector2 max);
			float dx = Mathf.Max(min.x - point.x, 0, point.x - max.x), dy = Mathf.Max(min.y - point.y, 0, point.y - max.y);
			return dx * dx + dy * dy <= radius * radius;
		}).ToArray();

		public static Collider2D[] OverlapAreaAll(Vector2 a, Vector2 b) => all().Where(c =>
		{
			c.box(out Vector2 min, out Vector2 max);
			return min.x <= Mathf.Max(a.x, b.x) && max.x >= Mathf.Min(a.x, b.x) && min.y <= Mathf.Max(a.y, b.y) && max.y >= Mathf.Min(a.y, b.y);
		}).ToArray();

		internal static Collider2D at(Vector2 p) => all().Where(c =>
		{
			c.box(out Vector2 min, out Vector2 max);
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
		}).OrderBy(c => c.transform.position.z).FirstOrDefault();

		// The engine's physics step: gravity and forces, moves, push-out from solid boxes, then contact and trigger messages.
		internal static void step(float dt)
		{
			List<Collider2D> cols = all().ToList();
			foreach (Rigidbody2D rb in Engine.live().OfType<Rigidbody2D>().ToList())
			{
				ConstantForce2D cf = rb.GetComponent<ConstantForce2D>();
				rb.velocity += gravity * rb.gravityScale * dt;
				if (cf != null && cf.enabled) rb.velocity += cf.force / rb.mass * dt;
				rb.transform.position += (Vector3)(rb.velocity * dt);
				foreach (Collider2D mine in cols.Where(c => c.gameObject == rb.gameObject && !c.isTrigger))
					foreach (Collider2D other in cols.Where(c => c.gameObject != rb.gameObject && !c.isTrigger))
						pushOut(rb, mine, other);
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
				{
					Collider2D a = cols[i], b = cols[j];
					if (a.gameObject == b.gameObject || a.attachedRigidbody == null && b.attachedRigidbody == null) continue;
					bool trigger = a.isTrigger || b.isTrigger;
					if (overlap(a, b, trigger ? 0 : contact)) now.Add((a, b));
				}
			foreach ((Collider2D a, Collider2D b) in now)
			{
				bool was = touching.Contains((a, b));
				if (a.isTrigger || b.isTrigger)
				{
					string msg = was ? "OnTriggerStay2D" : "OnTriggerEnter2D";
					Engine.send(a.gameObject, msg, b);
					Engine.send(b.gameObject, msg, a);
				}
				else if (!was)
				{
					// Solid contacts get only the Enter message here. Unity also sends
					// OnCollisionStay2D and OnCollisionExit2D.
					Engine.send(a.gameObject, "OnCollisionEnter2D", new Collision2D { collider = b });
					Engine.send(b.gameObject, "OnCollisionEnter2D", new Collision2D { collider = a });
				}
			}
			foreach ((Collider2D a, Collider2D b) in touching.Where(p => !now.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)))
			{
				if (!a.live || !b.live) continue;
				Engine.send(a.gameObject, "OnTriggerExit2D", b);
				Engine.send(b.gameObject, "OnTriggerExit2D", a);
			}
			touching = now;
		}

		static void pushOut(Rigidbody2D rb, Collider2D mine, Collider2D other, bool push = true)
		{
			if (!mine.box(out Vector2 amin, out Vector2 amax) || !other.box(out Vector2 bmin, out Vector2 bmax)) return;
			float left = amax.x - bmin.x, right = bmax.x - amin.x, down = amax.y - bmin.y, up = bmax.y - amin.y;
			if (left <= 0 || right <= 0 || down <= 0 || up <= 0) return;
			float m = Mathf.Min(Mathf.Min(left, right), Mathf.Min(down, up));
			Vector3 p = rb.transform.position;
			if (m == up) { p.y += up; if (rb.velocity.y < 0) rb.velocity.y = 0; }
			else if (m == down) { p.y -= down; if (rb.velocity.y > 0) rb.velocity.y = 0; }
			else if (push && other.attachedRigidbody != null)
			{
				// A body run into sideways is pushed on, as far as the boxes behind it let it go.
				other.transform.position += new Vector3(m == left ? left : -right, 0, 0);
				foreach (Collider2D c in all().Where(c => c.gameObject != other.gameObject && c.gameObject != rb.gameObject && !c.isTrigger))
					pushOut(other.attachedRigidbody, other, c, false);
				pushOut(rb, mine, other, false);
				return;
			}
			else if (m == left) { p.x -= left; if (rb.velocity.x > 0) rb.velocity.x = 0; }
			else { p.x += right; if (rb.velocity.x < 0) rb.velocity.x = 0; }
			rb.transform.position = p;
		}
	}
}
