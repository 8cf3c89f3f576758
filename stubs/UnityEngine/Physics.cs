// Stand-in for the Unity engine's physics: axis-aligned boxes centred on their transforms, the ground being the plane y = 0.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}
	}

	public class CharacterController : Collider
	{
		public bool isGrounded { get; private set; }

		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			// In this stub, Move checks only the ground plane; Unity's CharacterController also
			// stops at other colliders.
			isGrounded = p.y <= 0;
			if (isGrounded) p.y = 0;
			transform.position = p;
		}
	}

	public struct RaycastHit
	{
		public float distance;
	}

	public struct LayerMask
	{
		int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
		/// <summary>
		/// This stub knows only Ignore Raycast and gives -1 for any other name; Unity also knows
		/// the other built-in and project layers.
		/// </summary>
		public static int NameToLayer(string layerName) => layerName == "Ignore Raycast" ? 2 : -1;
	}

	public static class Physics
	{
		// The nearest box on a layer in the mask that the ray meets within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit { distance = maxDistance };
			bool hit = false;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			foreach (var box in Engine.Live<Collider>().Where(c => (layerMask & (1 << c.gameObject.layer)) != 0))
			{
				Vector3 c = box.transform.position;
				float[] centre = { c.x, c.y, c.z }, half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
				float near = 0, far = hitInfo.distance;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float t1 = (centre[i] - half[i] - o[i]) / d[i], t2 = (centre[i] + half[i] - o[i]) / d[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far) { hitInfo.distance = near; hit = true; }
			}
			return hit;
		}
	}
}
