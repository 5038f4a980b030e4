using System;
using UnityEngine;

[Serializable()]
public class Tris
{
	public int[] triangles;			// This array holds the vertexindexes necessary to draw each triangle.

	/// <summary>
	/// This is reset to 0 by BuildTriangles and advanced by 6 for each quad in AssignTriangles.
	/// </summary>
	public int nextID;				// Write position used while the triangle indexes are assigned.
	
	public Tris() {
		
	}
}
