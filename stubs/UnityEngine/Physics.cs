// Stand-in for the Unity engine, not the engine: an orthographic camera and 2D point hits
// against box colliders.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		/// <summary>
		/// The screen is always 800 by 600 pixels here, unlike Unity, where a camera's pixel size
		/// follows its render target.
		/// </summary>
		public int pixelWidth = 800;
		public int pixelHeight = 600;

		/// <summary>The active camera tagged "MainCamera".</summary>
		public static Camera main
		{
			get
			{
				GameObject o = GameObject.FindWithTag("MainCamera");
				return o == null ? null : (Camera)o.GetComponent(typeof(Camera));
			}
		}

		float unitsPerPixel { get { return 2 * orthographicSize / pixelHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3(eye.x + (position.x - pixelWidth / 2f) * unitsPerPixel, eye.y + (position.y - pixelHeight / 2f) * unitsPerPixel, position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			return new Vector3((position.x - eye.x) / unitsPerPixel + pixelWidth / 2f, (position.y - eye.y) / unitsPerPixel + pixelHeight / 2f, position.z);
		}
	}

	public class Collider2D : Behaviour
	{
		internal virtual bool OverlapPoint(Vector2 point)
		{
			return false;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override bool OverlapPoint(Vector2 point)
		{
			Vector3 centre = transform.position;
			Vector3 scale = transform.localScale;
			return System.Math.Abs(point.x - centre.x) <= System.Math.Abs(size.x * scale.x) / 2
				&& System.Math.Abs(point.y - centre.y) <= System.Math.Abs(size.y * scale.y) / 2;
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics2D
	{
		/// <summary>With a zero direction, the enabled collider of an active scene object at origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			var hit = new RaycastHit2D();
			foreach (Collider2D collider in Object.FindObjectsOfType<Collider2D>())
				if (collider.enabled && collider.OverlapPoint(origin))
					hit.collider = collider;
			return hit;
		}
	}
}
