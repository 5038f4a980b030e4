using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pictures of the tips and tutorial pages by key, as Strings holds their text. The art is
/// missing: each is a blank 256 x 256 placeholder.
/// </summary>
public static class Images
{
	static readonly string[] keys = {
		"cannon", "cannon2", "gatling", "gatling2", "tesla", "tesla2", "rocket", "rocket2",
		"RepairCargoBay", "RepairLeftEngine", "RepairRightEngine", "RepairRigging", "RepairZeppelin",
		"intro1", "intro2"
	};
	static readonly Dictionary<string, Texture2D> images = new Dictionary<string, Texture2D>();

	public static bool IsImage(string key) {
		return System.Array.IndexOf(keys, key) >= 0;
	}

	/// <summary>The picture for the key, or null when there is none.</summary>
	public static Texture2D Get(string key) {
		if (!IsImage(key))
			return null;
		Texture2D image;
		if (!images.TryGetValue(key, out image)) {
			image = new Texture2D(256, 256);
			image.name = key;
			images[key] = image;
		}
		return image;
	}
}
