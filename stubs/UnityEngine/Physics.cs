// Stands in for the Unity engine's colliders, cameras and 2D queries. There is no physics
// simulation: a collider is a box in the x-y plane around its object.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public bool isTrigger;
		public Vector2 size = new Vector2(1f, 1f);

		internal float Distance(Vector2 point)
		{
			var p = transform.position;
			float dx = Math.Max(Math.Abs(point.x - p.x) - size.x / 2f, 0f), dy = Math.Max(Math.Abs(point.y - p.y) - size.y / 2f, 0f);
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		internal bool Overlaps(Vector3 at, Collider other)
		{
			var p = other.transform.position;
			return Math.Abs(at.x - p.x) * 2f < size.x + other.size.x && Math.Abs(at.y - p.y) * 2f < size.y + other.size.y;
		}
	}

	public class Collider2D : Collider
	{
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) => mask.value;

		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		/// <summary>
		/// The nearest active collider under the ray's point.
		/// </summary>
		public static RaycastHit2D GetRayIntersection(Ray ray, float distance) => new RaycastHit2D
		{
			collider = Engine.Colliders<Collider2D>().Where(c => c.Distance(ray.origin) == 0f).OrderBy(c => c.transform.position.z).FirstOrDefault()
		};

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Engine.Colliders<Collider2D>().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Distance(point) <= radius);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 800 by 480; Unity reports the real screen size.
		/// </summary>
		public const int width = 800, height = 480;
	}

	/// <summary>
	/// An orthographic camera that maps its part of the screen, rect, onto the world around it.
	/// </summary>
	public class Camera : Behaviour
	{
		public Rect rect = new Rect(0f, 0f, 1f, 1f);
		public float orthographicSize = 5f;

		/// <summary>
		/// The first active camera in scene order, whatever its tag; Unity picks an enabled camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.Active<Camera>().FirstOrDefault();

		float halfWidth => orthographicSize * rect.width * Screen.width / (rect.height * Screen.height);

		public Ray ScreenPointToRay(Vector3 point)
		{
			var p = transform.position;
			float u = (point.x / Screen.width - rect.x) / rect.width, v = (point.y / Screen.height - rect.y) / rect.height;
			return new Ray(new Vector3(p.x + (2f * u - 1f) * halfWidth, p.y + (2f * v - 1f) * orthographicSize, p.z), new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			var p = transform.position;
			float u = ((point.x - p.x) / halfWidth + 1f) / 2f, v = ((point.y - p.y) / orthographicSize + 1f) / 2f;
			return new Vector3((rect.x + u * rect.width) * Screen.width, (rect.y + v * rect.height) * Screen.height, point.z - p.z);
		}
	}
}
