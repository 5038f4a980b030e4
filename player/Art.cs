// Placeholder art made by the host for what the scenes reference and the repository lacks: blank
// materials, and a font of blank glyphs for printable ASCII.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public static class Art
{
	public const int GlyphWidth = 24, GlyphHeight = 40, Columns = 16;

	public static Material Blank(string name)
	{
		Material m = new Material();
		m.name = name + " (placeholder)";
		return m;
	}

	public static Texture2D Image(string name, int width, int height)
	{
		Texture2D image = new Texture2D(width, height);
		image.name = name + " (placeholder)";
		return image;
	}

	/// <summary>A silent clip of this length.</summary>
	public static AudioClip Sound(string name, float seconds)
	{
		return AudioClip.Create(name + " (placeholder)", (int)(44100 * seconds), 1, 44100, false);
	}

	public static GUISkin Skin()
	{
		GUISkin skin = new GUISkin();
		skin.name = "PrimarySkin (placeholder)";
		return skin;
	}

	/// <summary>A text asset from the game's Resources folder.</summary>
	public static TextAsset Text(string name)
	{
		TextAsset asset = new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", name + ".json")));
		asset.name = name;
		return asset;
	}

	/// <summary>Printable ASCII in a 16-column grid of 24 x 40 pixel cells on a 512 x 256 sheet.</summary>
	public static UIFont Font(string name)
	{
		List<UIChar> chars = new List<UIChar>();
		for (char c = ' '; c <= '~'; c++)
		{
			int cell = c - ' ', x = cell % Columns * GlyphWidth, y = cell / Columns * GlyphHeight;
			chars.Add(new UIChar(c, x, y, x + GlyphWidth, y + GlyphHeight, 512, 256, 1, 1));
		}
		UIFont font = new UIFont(name, true, GlyphHeight, 0, chars.ToArray());
		font.material = Blank(name);
		return font;
	}
}
