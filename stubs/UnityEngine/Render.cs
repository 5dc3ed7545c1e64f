// Stand-in for the Unity engine, not the engine: renderers and materials keep what the scripts
// set on them; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material own;

		public Material material
		{
			// Unity clones the renderer's shared material on first access; this stub makes a new
			// blank Material.
			get { return own ?? (own = new Material()); }
		}

		internal override void Reset()
		{
			own = null;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Material : Object
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

		public void SetTextureOffset(string name, Vector2 value)
		{
			offsets[name] = value;
		}

		public Vector2 GetTextureOffset(string name)
		{
			Vector2 value;
			return offsets.TryGetValue(name, out value) ? value : new Vector2(0, 0);
		}

		public void SetTextureScale(string name, Vector2 value)
		{
			scales[name] = value;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}
}
