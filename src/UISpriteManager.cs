using System.Collections.Generic;
using UnityEngine;
using System;

// Much like a vertex manager. You also must make sure that you call the 'init' function BEFORE filling it with widgets.

public class UISpriteManager : MonoBehaviour
{
    public Material[] materials; // This is an array of materials. All tied to a submesh. If they're the same material, they're added to the same submesh
    private UISprite lastHover;
	
	private int spriteCount; // number of UI Sprites in this manager
	#region Sprite List
	public UISprite[] UISprites;
	public System.Collections.ArrayList UISpritesTemp = new System.Collections.ArrayList(); // Storing the temp controlled widget 
	#endregion
	
	private MeshFilter meshFilter; // link to the mesh filter, grap or set
	private MeshRenderer meshRenderer; // get or create one
	
	private Mesh spriteMesh; // This the widget mesh thing which will be built
	
	private bool updateMesh, resort;	// Indicate various updates that might need to happen to the mesh
	private bool updateVerts, updateUVs, updateColors, updateBounds;
	
	#region Mesh Properties
	
	private Vector3[] theVertices;		// local space vertices
	private Color[] theColors; 			// colors
	private Vector2[] theUVs;  			// UVs
	
	private Tris[] totalTriangles;
	
	private bool initialized;
	#endregion
	
	// Automatically starts at 0, but if you are working with something like a scrolling list, you can ignore the spritehandler script and use raw indexes instead; useful for consistent scrolling :)
	public int blockSize = 16;
	/// <summary>
	/// This starts at -1 so the first UseNextSpriteIndex call returns 0.
	/// </summary>
	private int lastUsedIndex = -1;
	
	#region Convenience Methods
	public UISprite AddSprite(int index, bool act, Vector2 pos, Vector2 size, Sprite spr, int mat) // Adds sprite at a particular index location (ignores using next index suggestion)
	{		
		// The arrays grow by blockSize past the requested index, so adding sequentially doesn't
		// reallocate and rebuild the mesh every time.
		if (index >= spriteCount) {
			SetLength(index + blockSize);
		}
		
		UISprites[index].UISpriteSetup(ref index, ref act, ref pos, ref size, ref spr, this, mat);
		// The quad is written into the arrays straight away. updateMesh then rebuilds the
		// triangles in LateUpdate so the new quad is actually drawn.
		UISprites[index].AddToMesh(); // when you add a sprite, I assume its' not a temporary item.
		
		updateMesh = true;
		
		return UISprites[index];
	}
	
	public UISprite AddSprite(int index, bool act, Vector2 pos, Vector2 size, Sprite spr)
	{
		return AddSprite(index, act, pos, size, spr, 0);
	}
	
	public UISprite AddSprite(bool act, Vector2 pos, Vector2 size, Sprite spr) // Adds Sprite in next clean index
	{
		return AddSprite(UseNextSpriteIndex(), act, pos, size,spr, 0);
	}
	
	public UISprite AddSprite(bool act, Vector2 pos, Vector2 size, Sprite spr, int mat) // Adds sprite in next clean index while allowing you to assign a particular material to this widget
	{
		return AddSprite(UseNextSpriteIndex(), act, pos, size, spr, mat);
	}
	
	public UISprite AddSpriteButton(int index, bool act, Vector2 pos, Vector2 size, Sprite spr, int mat, OnClick clck)
	{
		if (index >= spriteCount)
		{SetLength(index + blockSize);
		Debug.Log ("added" + index + blockSize);
		}

		
		
		UISprites[index].UISpriteSetup(ref index, ref act, ref pos, ref size, ref spr, this, mat);
		// MakeButton runs before AddToMesh so the sprite is already clickable by the time it
		// appears.
		UISprites[index].MakeButton(clck);
		UISprites[index].AddToMesh();
		
		updateMesh = true;
		
		return UISprites[index];
	}
	
	public UISprite AddSpriteButton(int index, bool act, Vector2 pos, Vector2 size, Sprite spr, OnClick click)
	{
		return AddSpriteButton(index, act, pos, size, spr, 0, click); 
	}
	
	public UISprite AddSpriteButton(bool act, Vector2 pos, Vector2 size, Sprite spr, OnClick click)
	{
		return AddSpriteButton(UseNextSpriteIndex(), act, pos, size, spr, 0, click);	
	}
	
	public UISprite AddSpriteButton(bool act, Vector2 pos, Vector2 size, Sprite spr, int mat, OnClick click)
	{
		return AddSpriteButton(UseNextSpriteIndex(), act, pos, size, spr, mat, click);	
	}
	

	
	
	public UIMutableText AddSpriteText(string content, UIFont font, Vector2 pos, Vector2 size) // Creates UIMutableText objects, a handy class for very rapid updating text
	{
		UIMutableText newMText = CreateMutableText(content.Length, font, pos, size);
		newMText.SetText(content);
		return newMText;
	}
	
	public UIMutableText AddSpriteTextButton(string content, UIFont font, Vector2 pos, Vector2 size, OnClick click) // Creates UIMutableText objects, a handy class for very rapid updating text
	{
		UIMutableText newMText = CreateMutableText(content.Length, font, pos, size);
		newMText.MakeButton(click);
		newMText.SetText(content);
		return newMText;
	}
	
	
	public UIMutableText CreateMutableText(int length, UIFont font, Vector2 pos, Vector2 size)
	{
		UISprite[] sprs = new UISprite[length];
		// This may add a new material and submesh, which resets the mesh. It has to happen before
		// the glyph sprites are added.
		int mat = GetMaterialIndex(font.SharedMaterial);

		for (int i = 0; i < length; i++){
			// Glyph sprites start inactive (alpha 0) with the Null sprite. SetText fills them in
			// later.
			sprs[i] = AddSprite(false, Vector2.zero, new Vector2(1,1), SpriteList.Null, mat); 
		}
		
		return new UIMutableText(sprs, font, pos, size, mat);
	}
	
	public UIMutableNumber CreateMutableNumber(int length, UIFont font, Vector2 pos, Vector2 size)
	{
		UISprite[] sprs = new UISprite[length];
		int mat = GetMaterialIndex(font.SharedMaterial);

		for (int i = 0; i < length; i++){
			sprs[i] = AddSprite(false, Vector2.zero, new Vector2(1,1), SpriteList.Null, mat); 
		}
		
		return new UIMutableNumber(sprs, font, pos, size, mat);
	}
	
	#endregion
	
	/// <summary>
	/// Sets the length of the UISprites and their default configuration.  DOES NOT DESTROY CURRENT SPRITES!!! WILL CREATE NEW ONES STARTING AT indexd sprites.length
	/// </summary>
	public void SetLength(int length)
	{
		int oldCount = UISpritesTemp.Count;
		// Existing sprites are kept and only new slots are appended. Lowering the length cuts the
		// visible count but leaves the extra objects in the list.
		if (length > UISpritesTemp.Capacity) UISpritesTemp.Capacity = length;
		spriteCount = length;
		for (int i = oldCount; i < spriteCount; i++) {
			UISpritesTemp.Add(CreateNewSprite());
		}
		UpdateArray();
		
		// The vertex, colour and UV arrays are reallocated empty at spriteCount*4. Every in-use
		// sprite must be written again, which happens in the next UpdateMesh.
		RecreateMesh();
		updateMesh = true;
	}
	
	private void UpdateArray() // Keep your own list as well as Unity's array, for easier enumerating of all widgets controlled by this resource
	{
		UISprites = new UISprite[UISpritesTemp.Count];
		for (int i = 0; i < UISpritesTemp.Count; i++) {
			UISprites[i] = (UISprite)UISpritesTemp[i];	
		}
		
		// The highest in-use slot is recorded, so lastUsedIndex ends up one past it. For example,
		// if slot 5 is the highest in use, the next automatic index starts after 6.
		int last = 0;
		// Grab last used UI Sprite
		for (int i = 0; i < spriteCount; i++) {
			if (UISprites[i].InUse && i > last) 
			{
				last = i;
			}
		}
		lastUsedIndex = last + 1;
	}
	
	public void Clear() // Clears list and removes widgets.
	{
		SetLength(0);
		CleanupOldSprites();
	}
	
	public void FlagForDepthSort() // Mark for re-sorting
	{
		resort = true;	
	}
	
	public void UpdateMesh() // This really does rebuild the entire mesh from scratch each time.
	{
		// The triangle arrays are sized by counting in-use sprites per material before
		// AssignTriangles fills them. The two loops have to use the same filter.
		BuildTriangles();
		for (int i = 0; i < spriteCount; i ++)
		{
			UISprites[i].AddToMesh();
		}
		AssignTriangles();
		spriteMesh.vertices = theVertices;
		spriteMesh.uv = theUVs;
		spriteMesh.colors = theColors;
		for (int i = 0; i < totalTriangles.Length; i++)
			spriteMesh.SetTriangles(totalTriangles[i].triangles, i);
		
		spriteMesh.RecalculateBounds();
	}
	
	#region Upkeep Methods
	
	public void ReorderSwap(int indexFrom, int indexTo) // used to physically change the arrays and 'Swap' one UISprite with another. Changes their references in the arrays
	{
		// The new indices are set before Rebuild, so each sprite writes its vertices, colours and
		// UVs into the slot it's moving to.
		UISprites[indexFrom].Index = indexTo;
		UISprites[indexTo].Index = indexFrom;
		
		UISprites[indexFrom].Rebuild(); // rebuilds scaling. 
		UISprites[indexTo].Rebuild(); 
		
		UISprite temp = UISprites[indexTo];
		UISprites[indexTo] = UISprites[indexFrom];
		UISprites[indexFrom] = temp; 
		UISpritesTemp[indexTo] = UISprites[indexTo];
		UISpritesTemp[indexFrom] = UISprites[indexFrom];
	}
	
	public void SetVertices(int iUL, int iLL, int iLR, int iUR, Vector3 ul, Vector3 ll, Vector3 lr, Vector3 ur) // Just sets an item
	{
		theVertices[iUL] = ul;
		theVertices[iLL] = ll;
		theVertices[iLR] = lr;
		theVertices[iUR] = ur;
		
		updateVerts = true;
	}
	
	public void SetUVs(int iUL, int iLL, int iLR, int iUR, Vector2 ul, Vector2 ll, Vector2 lr, Vector2 ur)
	{
		theUVs[iUL] = ul;
		theUVs[iLL] = ll;
		theUVs[iLR] = lr;
		theUVs[iUR] = ur;
	
		updateUVs = true;
	}
	
	public void SetColors(int iUL, int iLL, int iLR, int iUR, Color ul, Color ll, Color lr, Color ur)
	{
		theColors[iUL] = ul;
		theColors[iLL] = ll;
		theColors[iLR] = lr;
		theColors[iUR] = ur;
		
		updateColors = true;
	}
	
	public void SetColor(int iUL, int iLL, int iLR, int iUR, Color col) // Sets all four corners to one color.
	{
		theColors[iUL] = col;
		theColors[iLL] = col;
		theColors[iLR] = col;
		theColors[iUR] = col;
		
		updateColors = true;
	}
	
	#endregion

	
    #region Main Loop Methods
	private void CheckInput() // Looks for Mouse Down Events, which is used as click test.
	{
		Vector3 mouse = Input.mousePosition;
		bool hit = false;
		// The loop goes from the highest index down, so sprites drawn later (on top after the
		// depth sort) are hit first. Only one click fires per press.
		for (int i = spriteCount - 1; i > -1; i--) {
			if (UISprites[i].InUse && UISprites[i].isClickable && !hit) {
				if (UISprites[i].hitTest(new Vector2(mouse.x,mouse.y))) {
					hit = true;
					UISprites[i].DoClick(i);
				}
			}
		}
	}
    private void CheckHover() // Look for object hover.
    {
        Vector3 mouse = Input.mousePosition;
        bool hit = false;
        // Only the topmost hoverable sprite under the mouse counts. Exit is sent to the previous
        // one before Enter goes to the new one.
        for (int i = spriteCount - 1; i > -1 && !hit; i--)
        {
            if (UISprites[i].InUse && UISprites[i].isHoverable)
            {
                if (UISprites[i].hitTest(new Vector2(mouse.x, mouse.y))) 
                {
                    hit = true;

                    if (lastHover != UISprites[i])
                    {
                        if (lastHover != null)
                        {
                            lastHover.DoHoverExit();
                            lastHover = null;
                        }
                        lastHover = UISprites[i];
                        UISprites[i].DoHoverEnter();
                    }
                }
            }
        }

        if (lastHover != null)
        {
            if (!hit)
            {
                lastHover.DoHoverExit();
                lastHover = null;
            }
            // if this object was detected to be hovered and the object is no longer active
            else if (!lastHover.Active)
            {
                lastHover.DoHoverExit();
                lastHover = null;
            }
        }
    }
	private UISprite CreateNewSprite()
	{
		return new UISprite();
	}
	#endregion

    private void CleanupOldSprites()
    {
		GameObject[] children = GameObject.FindGameObjectsWithTag("UISprite");
		foreach (GameObject child in children) {
			Destroy(child);	
		}
    }
	
	private void Awake()
	{
		Init();
	}
	
	// When the renderer or meshfilter are missing, the object tries to call the Init function to make sure everything is in place.
	public void Init()
	{
		if (!initialized) {
			initialized = true;
			// The MeshFilter is added only once, guarded by initialized. Init is public so it can
			// run before Awake if sprites are added early.
			gameObject.AddComponent<MeshFilter>();
			// GetComponent Required
			meshFilter = (MeshFilter)GetComponent(typeof(MeshFilter));
			spriteMesh = meshFilter.mesh;

			ResetSubMeshLength();
		}
	}
	private void AddRenderer()
	{
		if (meshRenderer) {
			DestroyImmediate(meshRenderer);
		}
		gameObject.AddComponent(typeof(MeshRenderer));
		// Get Required
		meshRenderer = (MeshRenderer)GetComponent(typeof(MeshRenderer));
	}
	private void ResetSubMeshLength()
	{
		spriteMesh.Clear();
		// There is one submesh per material. Triangle lists are indexed by MaterialIndex, so the
		// two must stay the same length.
		spriteMesh.subMeshCount = materials.Length;
		AddRenderer();
		meshRenderer.renderer.materials = materials;
		InitializeTriangles();
		BuildTriangles();
	}
	
	// Name is misleading.  It really sets up the blank triangles
	private void InitializeTriangles()
	{
		totalTriangles = new Tris[spriteMesh.subMeshCount];
		for (int i = 0; i < totalTriangles.Length; i++) {
			totalTriangles[i] = new Tris();
		}
    }
	
	private void BuildTriangles()
	{
		// Rebuild triangle index arrays
		for (int i = 0; i < totalTriangles.Length; i++) {
			int length = 0;
			for (int j = 0; j < spriteCount; j++) {
				// Adjust the length of the total triangle array
				if (UISprites[j].MaterialIndex == i && UISprites[j].InUse) {
					length++;
				}
			}
			totalTriangles[i].triangles = new int[length * 6];
			totalTriangles[i].nextID = 0;	
		}
	}
	
	private void AssignTriangles() // assigns the actual indexes.
	{
		for (int i = 0; i < totalTriangles.Length; i++) {
			for (int j = 0; j < spriteCount; j++) {
				if (UISprites[j].MaterialIndex == i && UISprites[j].InUse) {
					// Six indices are written per quad. This check stops a write past the array
					// when the count differs from BuildTriangles.
					if (totalTriangles[i].nextID + 5 < totalTriangles[i].triangles.Length) {
						// The winding is UL-UR-LL then UR-LR-LL, two triangles sharing the UR-LL
						// diagonal.
						totalTriangles[i].triangles[totalTriangles[i].nextID] = UISprites[j].IndexUL;
						totalTriangles[i].triangles[totalTriangles[i].nextID + 1] = UISprites[j].IndexUR;
						totalTriangles[i].triangles[totalTriangles[i].nextID + 2] = UISprites[j].IndexLL;
						
						totalTriangles[i].triangles[totalTriangles[i].nextID + 3] = UISprites[j].IndexUR;
						totalTriangles[i].triangles[totalTriangles[i].nextID + 4] = UISprites[j].IndexLR;
						totalTriangles[i].triangles[totalTriangles[i].nextID + 5] = UISprites[j].IndexLL;
						
						totalTriangles[i].nextID+=6;
					}
					else {
						Debug.Log ("Triangle Overflow!!");	
					}
				}
			}
		}
	}

	
	private void RecreateMesh() // Dealing with Mesh getting out of step with list (length changes to spriteCount)
	{
		theVertices = new Vector3[spriteCount * 4];
		theColors = new Color[spriteCount * 4];
		theUVs = new Vector2[spriteCount * 4];
		
		BuildTriangles();
	}
	
	// Called from LateUpdate if resort is flagged.
	private void SortSpritesByDepth()
	{
		// The sort is done on the list, and then indices are reassigned to match. UpdateArray
		// copies the new order, and UpdateMesh rewrites every vertex at its new slot.
		UISpritesTemp.Sort(new UISpriteDepthComparer());
		for (int i = 0; i < spriteCount; i++) {
			((UISprite)UISpritesTemp[i]).Index = i;
		}
		UpdateArray();
		UpdateMesh();
	}
	
	#region Unity Callback Methods
	void Update() 
	{
		// These sprites use internal updates to handle animations (currently fades only), as I don't trust using coroutines
		for (int i = 0; i < spriteCount; i++) {
			if (UISprites[i].InUse) {
				if (UISprites[i].GetUIFade != FadeState.None) {
					UISprites[i].DoUpdate();	
				}
			}
		}
	}
	
	// I am using late update to make sure everything is already done in the Update function. (Rotation and scaling info set now, applied at this point.
	void LateUpdate()
	{
		if (Input.GetMouseButtonDown(0)) {
			CheckInput();
		}
		CheckHover();
		
		if (resort) {
			SortSpritesByDepth();
			updateMesh = true;
			resort = false;
		}
		
		// Check various flags to know how much of the array has been updated. If there was some change in length or something, the entire mesh is updated (expensive)
		if (updateMesh ) { 
			updateMesh = false;
			UpdateMesh();
		} else {
			if (updateColors) {
				updateColors = false;
				spriteMesh.colors = theColors;
			}
			if (updateUVs) {
				updateUVs = false;
				spriteMesh.uv = theUVs;
			}
			
			if (updateBounds) {
				spriteMesh.RecalculateBounds();
				updateBounds = false;
				}
			
			if (updateVerts) {
				updateVerts = false;
				spriteMesh.vertices = theVertices;
				spriteMesh.RecalculateBounds();
			}
		}

	}
	#endregion
	
	#region Private Utils
	private int UseNextSpriteIndex()
	{
		lastUsedIndex++;
		return lastUsedIndex;
	}
	
	
	/// <summary>
	/// Return the index of the material specified. 
	///  Adds a sub mesh as well...
	/// </summary>
	/// <param name='mat'>
	/// Mat.
	/// </param>
	private int GetMaterialIndex(Material mat)
	{
		if (materials == null) {
			materials = new Material[0];	
		}
		
		int len = materials.Length;
		for (int i = 0; i < len; i++) {
			if (mat == materials[i]) {
				return i;
			}
		}
		Material[] newArray = new Material[len + 1];
		for (int i = 0; i < len; i++) {
			newArray[i] = materials[i];
		}
		
		// Add new submesh
		newArray[len] = mat;
		materials = newArray;
		// Adding a material clears the mesh and rebuilds the renderer and triangle lists. The new
		// submesh index is the old length.
		ResetSubMeshLength();
		// The cleared mesh is filled again in the next LateUpdate.
		if (spriteCount > 0) updateMesh = true;
		return len;
	}
	#endregion
	
}
