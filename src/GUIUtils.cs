using UnityEngine;

/// <summary>
/// Finds the GUI buttons by name and fits them to the screen. Each texture's pixel inset is laid
/// out for the reference screen below and is scaled to the real one, centred on its position.
/// </summary>
public static class GUIUtils
{
	public const float referenceWidth = 960;

	public const float referenceHeight = 640;

	public static GUITexture FindAndFit(string name)
	{
		GUITexture texture = GameObject.Find(name).guiTexture;
		float width = texture.pixelInset.width * Screen.width / referenceWidth;
		float height = texture.pixelInset.height * Screen.height / referenceHeight;
		texture.pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return texture;
	}
}
