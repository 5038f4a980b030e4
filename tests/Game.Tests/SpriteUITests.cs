/*
 * Checks the sprite UI through the engine host: a UISpriteManager batches sprites as quads of four
 * vertices in one mesh, with a submesh per material, and the tests read results back from its
 * vertices, colours and triangles. Mesh changes appear only after a step, while text layout and
 * widths can be read at once. Two tests load registered scenes; the rest build a bare manager and
 * a test font.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class SpriteUITests : EngineTest
{
	static Color[] Colors(UISpriteManager ui) { return ui.GetComponent<MeshFilter>().mesh.colors; }
	/// <summary>
	/// Only the upper-left vertex is read as the sprite's colour.
	/// </summary>
	static Color ColorOf(UISpriteManager ui, UISprite s) { return Colors(ui)[s.IndexUL]; }

	/// <summary>
	/// Presses for one frame and releases on the next, at screen pixels with y counted up from the
	/// bottom.
	/// </summary>
	static void Click(float x, float y)
	{
		EngineHost.SetMouse(x, y);
		EngineHost.SetButton("mouse0", true);
		EngineHost.Step(1);
		EngineHost.SetButton("mouse0", false);
		EngineHost.Step(1);
	}

	static UISpriteManager Manager()
	{
		return Make<UISpriteManager>(Vector3.zero, m => m.materials = new[] { new Material() });
	}

	/// <summary>Glyphs of distinct widths, so a laid-out string can be read back from the sprites.</summary>
	static UIFont Font(float kerning, params UIChar[] extra)
	{
		// Each glyph has its own width, digit d being 10 + d, '.' 5 and '-' 7; the last two
		// arguments are the gaps before and after the glyph, 3 and 4 for 'A'.
		var chars = new List<UIChar>(extra);
		chars.Add(new UIChar('A', 0, 0, 50, 30, 512, 512, 3, 4));
		chars.Add(new UIChar('B', 50, 0, 110, 30, 512, 512, 5, 6));
		for (int d = 0; d < 10; d++) chars.Add(new UIChar((char)('0' + d), d * 20, 40, d * 20 + 10 + d, 70, 512, 512, 1, 1));
		chars.Add(new UIChar('.', 0, 80, 5, 110, 512, 512, 1, 1));
		chars.Add(new UIChar('-', 10, 80, 17, 110, 512, 512, 1, 1));
		UIFont font = new UIFont("test", true, 25, kerning, chars.ToArray());
		font.material = new Material();
		return font;
	}

	[Fact]
	public void SingleCharacterTintsOnHoverAndFadesRedOnClick()
	{
		Scenes.Register();
		EngineHost.LoadScene("singlecharacter");
		EngineHost.Step(2);
		UISpriteManager ui = Object.FindObjectOfType(typeof(UISpriteManager)) as UISpriteManager;
		UISprite first = ui.UISprites[0];

		// The text turns as it is shown; its first glyph stays under its origin.
		EngineHost.SetMouse(252, Screen.height - 200);
		// The hover tint settles within 33 frames; a click then turns the glyph red, and moving
		// away returns it to white, each within 32 frames.
		EngineHost.Step(33);
		Assert.Equal(new Color(1, 0.75f, 0.75f, 1), ColorOf(ui, first));
		Click(252, Screen.height - 200);
		EngineHost.Step(32);
		Assert.Equal(Color.red, ColorOf(ui, first));
		EngineHost.SetMouse(900, 100);
		EngineHost.Step(32);
		Assert.Equal(Color.white, ColorOf(ui, first));
	}

	[Fact]
	public void TestMenuClicksStopTheBlinkerAndFadeOutTheRotater()
	{
		Scenes.Register();
		EngineHost.LoadScene("testmenu");
		EngineHost.Step(30);
		UISpriteManager ui = Object.FindObjectOfType(typeof(UISpriteManager)) as UISpriteManager;
		UISprite rotater = ui.UISprites[0], blinker = ui.UISprites[2];
		Assert.Equal(-1, rotater.Depth);
		Assert.Equal(FadeState.Phase, blinker.GetUIFade);

		// This click stops the blinker: its alpha stays 1 at two checks 40 frames apart.
		Click(300, 700);
		EngineHost.Step(90);
		Assert.Equal(1f, ColorOf(ui, blinker).a);
		EngineHost.Step(40);
		Assert.Equal(1f, ColorOf(ui, blinker).a);
		Assert.Equal(1f, ColorOf(ui, rotater).a);

		// A click off the left edge fades the rotater out and leaves the blinker opaque.
		Click(-200, 700);
		EngineHost.Step(70);
		Assert.Equal(0f, ColorOf(ui, rotater).a);
		Assert.Equal(1f, ColorOf(ui, blinker).a);
	}

	[Fact]
	public void SpritesFillTheMeshPerMaterial()
	{
		UISpriteManager ui = Manager();
		UISprite a = ui.AddSprite(true, new Vector2(100, 50), Vector2.one, SpriteList.Radar);
		UISprite b = ui.AddSprite(false, new Vector2(300, 50), Vector2.one, SpriteList.Radar);
		UIMutableText text = ui.AddSpriteText("A?", Font(0), new Vector2(10, 10), Vector2.one);
		EngineHost.Step(1);
		Mesh mesh = ui.GetComponent<MeshFilter>().mesh;

		Assert.Equal(new[] { 0, 2 }, new[] { a.Index, b.Index });
		Assert.Equal(4 * ui.UISprites.Length, mesh.vertices.Length);
		Assert.Equal(new[] { new Vector2(0, 1), new Vector2(0, 0), new Vector2(1, 0), new Vector2(1, 1) }, mesh.uv.Take(4).ToArray());
		Assert.Equal(new Color(1, 1, 1, 1), mesh.colors[0]);
		// b was added inactive, so its first vertex, 4 × 2 = 8, has alpha 0, though its quad still
		// appears in the triangles.
		Assert.Equal(new Color(1, 1, 1, 0), mesh.colors[8]);
		// The quad's corners: centred on the sprite's position, mapped from the screen's top left
		// (y down) to the mesh's centre (y up).
		Assert.Equal(new Vector3(100 - 256 - 512, 384 - (50 - 256), 0), mesh.vertices[0]);
		// With 512 and 384 as the mesh's half sizes and 256 as the quad's half side, vertex 0 is
		// (-668, 590) and vertex 2 is (-156, 78).
		Assert.Equal(new Vector3(100 + 256 - 512, 384 - (50 + 256), 0), mesh.vertices[2]);

		Assert.Equal(2, mesh.subMeshCount);
		// Each quad is triangles 0-3-1 and 3-2-1 offset by 4 × index; a and b, at indices 0 and 2,
		// share submesh 0, and the glyphs use submesh 1.
		Assert.Equal(new[] { 0, 3, 1, 3, 2, 1, 8, 11, 9, 11, 10, 9 }, mesh.GetTriangles(0));
		int g = text.Sprites[0].Index;
		Assert.Equal(new[] { 4 * g, 4 * g + 3, 4 * g + 1 }, mesh.GetTriangles(1).Take(3).ToArray());
		// Twelve indices are two quads, so the '?' that is missing from the font still takes a
		// glyph.
		Assert.Equal(12, mesh.GetTriangles(1).Length);
		Assert.All(mesh.uv, uv => Assert.False(float.IsNaN(uv.x) || float.IsNaN(uv.y)));

		// A new font with no text still leaves the mesh drawn.
		ui.AddSpriteText("", Font(0), Vector2.zero, Vector2.one);
		EngineHost.Step(1);
		Assert.Equal(12, mesh.GetTriangles(0).Length);
	}

	[Fact]
	public void DepthSortsAndRemovedSpritesGoLastAndStopClicking()
	{
		UISpriteManager ui = Manager();
		int clicks = 0;
		UISprite a = ui.AddSpriteButton(true, new Vector2(100, 100), Vector2.one, SpriteList.Radar, i => clicks++);
		UISprite b = ui.AddSprite(true, Vector2.zero, Vector2.one, SpriteList.Radar);
		UISprite c = ui.AddSprite(true, Vector2.zero, Vector2.one, SpriteList.Radar);
		a.Depth = 5; b.Depth = 0; c.Depth = -1;
		EngineHost.Step(1);
		// Higher depth gives a higher index: c at -1 gets 0, and a at 5 gets 2.
		Assert.Equal(new[] { 2, 1, 0 }, new[] { a.Index, b.Index, c.Index });

		// Removed sprites move behind those in use, leaving only c's quad drawn, and the removed
		// button ignores a click on its old place.
		b.Remove();
		a.Remove();
		EngineHost.Step(1);
		Assert.Equal(0, c.Index);
		Assert.True(a.Index > 0 && b.Index > 0);
		Assert.Equal(new[] { 0, 3, 1, 3, 2, 1 }, ui.GetComponent<MeshFilter>().mesh.GetTriangles(0));
		Click(100, Screen.height - 100);
		Assert.Equal(0, clicks);

		ui.Clear();
		EngineHost.Step(1);
		Assert.Empty(ui.GetComponent<MeshFilter>().mesh.GetTriangles(0));
	}

	[Fact]
	public void ClicksReachTheTopmostSpriteAndBubbleToTheTextsHandler()
	{
		UISpriteManager ui = Manager();
		var hits = new List<string>();
		ui.AddSpriteButton(true, new Vector2(100, 100), Vector2.one, SpriteList.Radar, i => hits.Add("under " + i));
		UISprite top = ui.AddSpriteButton(true, new Vector2(120, 100), Vector2.one, SpriteList.Radar, i => hits.Add("top " + i));
		// x 110 lies in both quads; only the later, topmost button's handler runs, with its own
		// index.
		Click(110, Screen.height - 100);
		Assert.Equal(new[] { "top " + top.Index }, hits);

		UIMutableText button = ui.AddSpriteTextButton("AB", Font(0), new Vector2(600, 600), Vector2.one, i => hits.Add("text " + i));
		button.Activate(0);
		UISprite glyphB = button.Sprites[1];
		Rect r = glyphB.guiRect;
		// guiRect counts y from the top, hence the flip; the text's handler gets the index of the
		// glyph that was hit.
		Click(r.center.x, Screen.height - r.center.y);
		Assert.Equal("text " + glyphB.Index, hits.Last());
	}

	[Fact]
	public void TextLaysGlyphsOutByBearingsKerningAndLines()
	{
		UISpriteManager ui = Manager();
		UIMutableText text = ui.AddSpriteText("AB", Font(0), Vector2.zero, new Vector2(2, 2));
		// B starts at 3 + 50 + 4 + 5 = 62; the scale of 2 applies to Width, 2 × (62 + 60 + 6) =
		// 256, but not to local positions.
		Assert.Equal(new Vector2(3, 0), text.Sprites[0].localPosition);
		Assert.Equal(new Vector2(62, 0), text.Sprites[1].localPosition);
		Assert.Equal(256f, text.Width);

		UIMutableText lines = ui.CreateMutableText(5, Font(0), Vector2.zero, Vector2.one);
		lines.SetText("AB\nA");
		// Index 2 is the newline, so 3 is the second line's A, at y 25, the font's line height;
		// Width is the longer line's 128, and the spare fifth slot is 0 wide.
		Assert.Equal(new Vector2(3, 25), lines.Sprites[3].localPosition);
		Assert.Equal(128f, lines.Width);
		Assert.Equal(0f, lines.Sprites[4].Width);

		Assert.Equal(57f, ui.AddSpriteText("AAA", Font(-19), Vector2.zero, Vector2.one).Width);
	}

	[Fact]
	public void NumbersFillTheirSlotsFromTheRight()
	{
		UISpriteManager ui = Manager();
		UIFont font = Font(0);
		UIMutableNumber number = ui.CreateMutableNumber(5, font, Vector2.zero, Vector2.one);
		var byWidth = new Dictionary<float, char> { { 0, ' ' }, { 5, '.' }, { 7, '-' } };
		for (int d = 0; d < 10; d++) byWidth[10 + d] = (char)('0' + d);
		// Sets a value with point decimal places and reads the in-use sprites back by width, with
		// 0 standing for an empty slot.
		System.Func<int, int, string> show = (value, point) =>
		{
			number.SetInteger(value, point);
			return new string(ui.UISprites.Where(s => s.InUse).Select(s => byWidth[s.Width]).ToArray());
		};
		Assert.Equal("12.34", show(1234, 2));
		// Zeros fill up to the point, and the sign takes the next slot to the left.
		Assert.Equal(" 0.05", show(5, 2));
		Assert.Equal("-0.05", show(-5, 2));
		Assert.Equal("   12", show(12, 0));
		Assert.Equal("  -12", show(-12, 0));
		Assert.Equal("    5", show(5, 0));
		Assert.Equal("    0", show(0, 0));
		// Six digits in five slots lose the leftmost one.
		Assert.Equal("23456", show(123456, 0));
		number.SetInteger(12, 0);
		// Only filled slots count: 11 and 12 for the digits, plus a gap of 1 on each side of each.
		Assert.Equal(2 * 2 + 11 + 12, number.Width);
	}

	[Fact]
	public void FadesAndPulsesFollowTheFrameTime()
	{
		UISpriteManager ui = Manager();
		UISprite s = ui.AddSprite(false, new Vector2(100, 100), Vector2.one, SpriteList.Radar);
		// FadeAlpha on an inactive sprite starts no fade.
		s.FadeAlpha(1, 1);
		EngineHost.Step(1);
		Assert.Equal(FadeState.None, s.GetUIFade);

		s.Activate(1);
		// The one-second fade-in is near 0.5 after 30 frames and done by 62.
		EngineHost.Step(30);
		Assert.Equal(0.5f, ColorOf(ui, s).a, 2);
		EngineHost.Step(32);
		Assert.Equal(1f, ColorOf(ui, s).a);
		Assert.Equal(FadeState.None, s.GetUIFade);

		// The pulse falls from 1 to 0.5 in 15 frames and to 0 in 30.
		s.PhaseAlpha(0.5f);
		EngineHost.Step(15);
		Assert.Equal(0.5f, ColorOf(ui, s).a, 2);
		EngineHost.Step(15);
		Assert.Equal(0f, ColorOf(ui, s).a, 2);

		// A duration of 0 takes effect on the next frame, both for the colour and for Deactivate.
		s.FadeColor(new Color(1, 0, 0, 1), 0);
		EngineHost.Step(1);
		Assert.Equal(new Color(1, 0, 0, 1), ColorOf(ui, s));
		s.Deactivate(0);
		EngineHost.Step(1);
		Assert.Equal(0f, ColorOf(ui, s).a);
	}
}
