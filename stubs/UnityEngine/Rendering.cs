// Stand-in for the Unity engine's rendering types (not the engine): they store what the game
// gives them so the host can report it; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		public Texture mainTexture;
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string name, Texture value) { textures[name] = value; }
	}

	public class ScriptableObject : Object
	{
	}

	/// <summary>Arrays are copied on set, as Unity's Mesh does; triangles are kept per submesh.</summary>
	public sealed class Mesh : Object
	{
		Vector3[] meshVertices = new Vector3[0];
		Vector2[] meshUV = new Vector2[0];
		Color[] meshColors = new Color[0];
		readonly List<int[]> triangles = new List<int[]> { new int[0] };

		public Vector3[] vertices { get { return (Vector3[])meshVertices.Clone(); } set { meshVertices = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])meshUV.Clone(); } set { meshUV = (Vector2[])value.Clone(); } }
		public Color[] colors { get { return (Color[])meshColors.Clone(); } set { meshColors = (Color[])value.Clone(); } }
		public int subMeshCount
		{
			get { return triangles.Count; }
			set
			{
				while (triangles.Count < value) triangles.Add(new int[0]);
				if (value < triangles.Count) triangles.RemoveRange(value, triangles.Count - value);
			}
		}
		public void SetTriangles(int[] tris, int submesh) { triangles[submesh] = (int[])tris.Clone(); }
		public int[] GetTriangles(int submesh) { return (int[])triangles[submesh].Clone(); }
		/// <summary>Clears the vertex data and the triangles of every submesh.</summary>
		public void Clear()
		{
			meshVertices = new Vector3[0]; meshUV = new Vector2[0]; meshColors = new Color[0];
			for (int i = 0; i < triangles.Count; i++) triangles[i] = new int[0];
		}
		/// <summary>Nothing is culled here, so no bounds are kept.</summary>
		public void RecalculateBounds() { }
	}

	public class MeshFilter : Component
	{
		Mesh ownMesh;
		public Mesh mesh { get { if (ownMesh == null) ownMesh = new Mesh(); return ownMesh; } set { ownMesh = value; } }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = new Material[0];
		public Material material
		{
			get { return materials.Length > 0 ? materials[0] : null; }
			set { materials = new[] { value }; }
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public enum TextureWrapMode { Repeat = 0, Clamp = 1 }

	public class Cubemap : Texture
	{
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
		public Color color = Color.white;
	}

	public class LensFlare : Behaviour
	{
		public float brightness = 1f;
		public Color color = Color.white;
	}

	/// <summary>Keeps the global shader values the game sets.</summary>
	public static class Shader
	{
		public static readonly Dictionary<string, object> Globals = new Dictionary<string, object>();
		public static void SetGlobalColor(string name, Color value) { Globals[name] = value; }
		public static void SetGlobalMatrix(string name, Matrix4x4 value) { Globals[name] = value; }
		public static void SetGlobalTexture(string name, Texture value) { Globals[name] = value; }
	}

	/// <summary>Editor drawing of the selected object: there is no editor here.</summary>
	public static class Gizmos
	{
		public static Color color;
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
	}
}
