using System.Collections.Generic;
using UnityEngine;
using System;

public partial class UISprite : UINode
{
	private UISpriteManager manager;
	
	private Matrix4x4 screenMatrix;				    // Local->Screen mapping matrix

	private bool inUse = false;						// Indicates whether this sprite is being used
	FadeState UIFade = FadeState.None;				// Indicates whether fading is occurring

	private Vector2 screenPos = Vector2.zero;				// Upper left hand corner of widget on screen.
	private float xMax;								// Right extent of widget.
	private float yMax;								// Bottom extent of widget.

	private float xZero;							// Zero on the X axis.
	private float yZero;							// Zero on the Y axis.	
	private float ratio;						     // Relation of local dimensions to screen dimensions.
	
	private Vector3 vUL;						// Local upper left corner of widget
	private Vector3 vLL;						// Local lower left corner of widget
	private Vector3 vLR;						// Local lower right corner of widget
	private Vector3 vUR;						// Local upper right corner of widget

	private Sprite theSprite;							// Sprite resource to be used for rendering
	private int materialIndex;					    // Index to the external material.
	
	private int index;								// Used to index into VertexManager list.
	private int indexUL;							// Index to UL vertex.
	private int indexLL;							// Index to LL vertex
	private int indexLR;							// Index to LR vertex.
	private int indexUR;							// Index to UR vertex.
	private Color spriteColor;						// Local color all currently combined into one. Is there a better way?
	
	private Color fadeTarget;						// Target color for a fade.
	private float fadeTimer;						// Timer used for both fading and color sliding.
	private float fadeLength;						// Time to complete fade operation.
	private float invFadeLength;					// Speed to complete fade operation.
	private Color fadeStart;						// Fade starting color.
	private Color fadeDelta;						// Change in color.
	
	private float alphaTarget;						// Target alpha for an alpha fade.
	private float alphaStart;						// Alpha at the beginning of the fade.
	private float alphaDelta;						// Change in alpha during the fade.					
	
	// raw access routines
	public override void Activate(float fadeTime)
	{
		// Vertices, colour and UVs are all written into the manager's shared arrays here, so the
		// quad shows up straight away without waiting for a full mesh rebuild.
		DoTransform();
		DoColor();
		DoUVs();
		active = true;
		UIFade = FadeState.None;
		
		// When fading in, alpha rises from whatever the sprite has now to 1. With a fade time of
		// zero or less, alpha is set to 1 at once.
		if (fadeTime > 0) {
			FadeAl(1.0f, fadeTime);
			return;
		}
		spriteColor.a = 1.0f;
		manager.SetColor(indexUL, indexLL, indexLR, indexUR, spriteColor);
	}
	public override void Deactivate(float fadeTime)
	{
		// Any running fade or pulse is stopped before the new alpha is applied. Otherwise a Phase
		// pulse would keep bringing the hidden sprite back.
		UIFade = FadeState.None;
		active = false;
		
		if (fadeTime > 0) {
			FadeAl(0, fadeTime);
			return;
		}
		spriteColor.a = 0.0f;
		manager.SetColor(indexUL, indexLL, indexLR, indexUR, spriteColor);
	}
	
	public override void Remove()
	{
		// Clearing inUse gives the sprite MaxValue depth in the comparer, so the next depth sort
		// moves it to the end of the list. BuildTriangles then leaves its quad out.
		Deactivate(0);
		inUse = false;
		if (manager){
			manager.FlagForDepthSort();		
		}
	}
	
	public void Rebuild() // rebuilds the UVs according to the new spriteSetting
	{
		DoColor();
		DoUVs();
		DoTransform();
	}
	
	protected override void OnDepthChange()
	{
		// Have to re-sort the UISprites
		if (manager){
			manager.FlagForDepthSort();	
		}
	}
	protected override void OnTransform()
	{
		SetSize(scale);
		SetPosition(position);
		
		DoTransform();	
	}
	
	public int Index {
		get { 
			return index;
		}
		set {
			SetIndex(value);
		}
	}
	
#region Convenient Properties
	
	public float Width {
		get { return theSprite == null ? 0 : theSprite.pWidth * localScale.x; }
	}
	
	public float Height {
		get { return theSprite == null ? 0 : theSprite.pHeight * localScale.y; }	
	}
	
	
	public float Left {
		get { return localPosition.x - (Width * 0.5f); }
		set {
			localPosition = new Vector2(value + (Width * 0.5f), localPosition.y);
		}
	}
	
	public Vector2 WorldUpperLeft {
		get {
			return new Vector2(position.x - ((scale.x * theSprite.pWidth) * 0.5f),
				position.y - ((scale.y * theSprite.pHeight) * 0.5f));
		}
	}
		
	public Vector2 UpperLeft {
		get {
			return new Vector2(localPosition.x - (Width * 0.5f), localPosition.y - (Height * 0.5f));
		}
		set {
			localPosition = new Vector2(value.x + (Width * 0.5f), value.y + (Height * 0.5f));
		}
	}
	public Vector2 UpperRight{
		get {
			return new Vector2(localPosition.x + (Width * 0.5f), localPosition.y - (Height * 0.5f));
		}
		set {
			localPosition = new Vector2(value.x - (Width * 0.5f), value.y + (Height * 0.5f));
		}
	}
	public Vector2 LowerRight{
		get {
			return new Vector2(localPosition.x + (Width * 0.5f), localPosition.y + (Height * 0.5f));
		}
		set {
			localPosition = new Vector2(value.x - (Width * 0.5f), value.y - (Height * 0.5f));
		}
	}
	public Vector2 LowerLeft {
		get {
			return new Vector2(localPosition.x - (Width * 0.5f), localPosition.y + (Height * 0.5f));
		}
		set {
			localPosition = new Vector2(value.x + (Width * 0.5f), value.y - (Height * 0.5f));
		}
	}
	

	
	public void AssignColor(Color col)
	{
		SetColor(col);
	}
		
	public override void FadeColor(Color target, float length)
	{
		// Fade requests are ignored while the sprite is inactive, so a fade can't accidentally
		// show a deactivated sprite again.
		if (active){
			FadeCol(target, length);
		}
	}
	
	public override void FadeAlpha(float target, float length)
	{
		if (active){
			FadeAl(target, length);
		}
	}
	
	public override void PhaseAlpha(float speed)
	{
		if (active){
			PhaseAl(speed);
		}
	}
	
#endregion
	
#region Internal Use Only
	
	/// <summary>
	/// Slot idx is reused for a fresh sprite. The fade state is reset, and alpha starts at 1 when
	/// act is true and 0 otherwise. The sprite must be set before localScale/position, because
	/// assigning those can trigger OnTransform, which reads the sprite.
	/// </summary>
	public void UISpriteSetup(ref int idx, ref bool act, ref Vector2 pos, ref Vector2 size, ref Sprite sprite, UISpriteManager man, int mater)
	{
		inUse = true;
		UIFade = FadeState.None;
		manager = man;
		materialIndex = mater;
		
		SetIndex (idx);
		
		if (act) {
			active = true;
			SetColor(Color.white);
		}
		else {
			SetColor(new Color(1,1,1,0));
		}
		SetSprite(sprite);
		
		localScale = size;
		position = pos;
	}
	
	public void SwapEqualSprite(Sprite spr)
	{
		SetSprite(spr);
		DoUVs ();
	}
	
	public void SwapTextSprite(Sprite spr, Vector2 pos, Vector2 siz) // This is for text swapping.
	{		
		SetSprite (spr);
		localScale = siz;
		localPosition = pos;
		DoUVs ();
		DoTransform();
	}
	public Rect guiRect {
		get {
			// Screen.height minus the sprite's bottom edge flips Y for GUI space. For example,
			// with height 600, screenPos.y 100 and a sprite 50 high, the rect's y is 450.
			return new Rect(screenPos.x, Screen.height - (screenPos.y + theSprite.pHeight * scale.y),
				theSprite.pWidth * scale.x, theSprite.pHeight * scale.y);
		}
	}
	
	/// <summary>
	/// Bounds are inclusive on every edge. screenPos and xMax/yMax are only as current as the last
	/// SetPosition/SetBounds call.
	/// </summary>
	public bool hitTest(Vector2 click) // Determines if widget has received a mouse click event. 
	{
		if ((click.x >= screenPos.x) && 
			(click.x <= xMax) && 
			(click.y <= yMax) && 
			(click.y >= screenPos.y)) 
		{ 
			return true; 
		}
		return false;
	}
		
#endregion
	
	#region Private Methods
	
	/// <summary>
	/// invFadeLength is precomputed so each frame multiplies instead of divides. A length of 0
	/// produces infinity, which normally jumps to the end case on the next update.
	/// </summary>
	private void FadeAl(float target, float length)
	{
		alphaTarget = target;
		fadeTimer = 0.0f;
		fadeLength = length;
		invFadeLength = 1.0f / length;
		
		alphaStart = spriteColor.a;
		alphaDelta = alphaTarget - alphaStart;
		UIFade = FadeState.Alpha;
	}

	/// <summary>
	/// alphaStart is used as a running phase that PingPong folds into 0..1. For example, at speed 2
	/// alpha takes 2 seconds to go from 0 to 1 and 2 seconds to come back.
	/// </summary>
	private void PhaseAl(float speed)
	{
		UIFade = FadeState.Phase;
		invFadeLength = 1.0f / speed;
		alphaDelta = 0;
		alphaStart = spriteColor.a;
	}
	
	
	private void FadeCol(Color target, float length)
	{
		fadeTarget = target;
		fadeTimer = 0.0f;
		fadeLength = length;
		invFadeLength = 1.0f / length;
		
		fadeStart = spriteColor;
		fadeDelta = fadeTarget - fadeStart;
		UIFade = FadeState.Color;
	}
	
	
	public void DoUpdate() // Called in the UISpriteManager Update loop only.
	{
		switch (UIFade) {
		case FadeState.None:
			break;

		case FadeState.Alpha:		// Slide the alpha between at a constant rate.
			// fadeTimer can overshoot fadeLength within one frame, so alpha can slightly pass the
			// target for a frame before the else branch snaps it exactly.
			if (fadeTimer < fadeLength) {
				fadeTimer += Time.deltaTime;
				SetAlpha(alphaStart + ((alphaDelta * fadeTimer) * invFadeLength));
				DoColor();
			}
			else {
				SetAlpha(alphaTarget);
				DoColor();
				UIFade = FadeState.None;
			}
			break;
	
		case FadeState.Color:
			if (fadeTimer < fadeLength) {
				fadeTimer += Time.deltaTime;
				// Colour is interpolated linearly on all four channels, including alpha.
				SetColor(fadeStart + ((fadeDelta * fadeTimer) * invFadeLength));
				DoColor();
			}
			else {
				SetColor(fadeTarget);
				DoColor ();
				UIFade = FadeState.None;
			}
			break;
			
		case FadeState.Phase:
			alphaStart += Time.deltaTime * invFadeLength;
			alphaDelta = Mathf.PingPong(alphaStart, 1.0f);
			SetAlpha(alphaDelta);
			DoColor();
			break;
		}
	}
	
	#endregion
	
	/// <summary>
	/// Recalculates the bounding box for *this* sprite
	/// </summary>
	public override void FixSize() // This is for entirely moved widgets, or those sprites that have been swapped.
	{
		CalculateSize();		// Calculate the local vertices based on sprite dimensions.
		CalculatePosition();	// Calculate the screen position of the mesh.
		SetBounds();			// Set the Bounds for potential mouse clicks, etc.
	}

	public void AddToMesh() // Accesses manager arrays directly to build the Mesh that will be rendered.
	{
		if (manager != null){
			DoTransform();
			DoColor();
			DoUVs();
		}
	}
	
#region Private Methods
		
	private void CalculatePosition()
	{
		if (theSprite != null) {
			Vector3 worldPos = WorldUpperLeft;
			screenPos.x = worldPos.x;
			// The Y axis is flipped so screenPos matches Input.mousePosition, whose origin is the
			// bottom-left. That way hitTest compares values in the same space.
			screenPos.y = Screen.height - worldPos.y - (theSprite.pHeight * scale.y);
		}
	}
	
	private void SetIndex(int idx) // Determines where in the array this UISprite lives. used primarily to designate mesh quads.
	{
		index = idx;
		// Each sprite owns four consecutive vertices. For example, index 3 maps to vertices 12
		// (UL), 13 (LL), 14 (LR) and 15 (UR).
		indexUL = idx * 4;
		indexLL = (idx * 4) + 1;
		indexLR = (idx * 4) + 2;
		indexUR = (idx * 4) + 3;
	}
	
	private void SetBounds() // Determines bounding box for mouseclick tests.
	{
		if (theSprite != null) {
			xMax = screenPos.x + (theSprite.pWidth * scale.x);
			yMax = screenPos.y + (theSprite.pHeight * scale.y);
		}
	}
	
	private void SetSize(Vector2 size) // Number changes and scale changes.
	{
		// SetBounds runs here before CalculateSize, so it uses the current screenPos. The bounds
		// are only correct if the position has already been computed.
		SetBounds();
		CalculateSize();
	}
	
	private void SetPosition(Vector2 posit)
	{
		screenPos = posit;
		CalculatePosition();
		SetBounds();
	}
	
	private void SetSprite(Sprite spr)
	{
		theSprite = spr;
	}
	
	private void SetColor(Color col) 
	{
		spriteColor = col;
	}
	
	private void SetAlpha(float alpha)
	{
		spriteColor.a = alpha;
	}
	
#endregion
	
	public void DoTransform()
	{
		// screenMatrix is applied after World, so the quad corners go local, then world, then into
		// the manager's mesh space.
		Matrix4x4 worldTrans = screenMatrix * World;
		if (manager) {
			manager.SetVertices(indexUL, indexLL, indexLR, indexUR, 			 worldTrans.MultiplyPoint3x4(vUL), // needs to be world
										 										 worldTrans.MultiplyPoint3x4(vLL),
										 										 worldTrans.MultiplyPoint3x4(vLR),
										 										 worldTrans.MultiplyPoint3x4(vUR));
		}
	}
	
	public void DoColor()
	{
		// DoColor and DoUVs dereference manager and theSprite directly, so they must only run
		// after UISpriteSetup.
		manager.SetColor(indexUL, indexLL, indexLR, indexUR, spriteColor);
	}
	public void DoUVs()
	{
		manager.SetUVs(indexUL, indexLL, indexLR, indexUR, theSprite.uvUL, theSprite.uvLL, theSprite.uvLR, theSprite.uvUR);
	}
	
    #region Getters and Setters

    public bool InUse {
        get { return inUse; }
    }
    
    public FadeState GetUIFade
    {
        get { return UIFade; }
    }

    public int MaterialIndex
    {
        get { return materialIndex; }
    }

    public int IndexUL
    {
        get { return indexUL; }
    }

    public int IndexLL
    {
        get { return indexLL; }
    }

    public int IndexUR
    {
        get { return indexUR; }
    }

    public int IndexLR
    {
        get { return indexLR; }
    }
    #endregion
}

public class UISpriteDepthComparer : System.Collections.IComparer{
	public int Compare(object sprite1, object sprite2)
	{
		// Unused sprites get MaxValue so they sort after every used one. Ties fall back to index,
		// which keeps equal depths in their existing order.
		int d1 = !(((UISprite)sprite1).InUse) ? int.MaxValue : ((UISprite)sprite1).Depth;
		int d2 = !(((UISprite)sprite2).InUse) ? int.MaxValue : ((UISprite)sprite2).Depth;

        if (d1 == d2)
        {
            return ((UISprite)sprite1).Index - ((UISprite)sprite2).Index;
        }
		return d1.CompareTo(d2);
	}
}
