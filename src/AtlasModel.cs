using UnityEngine;

/// <summary>
/// Holds the UI root and the reference atlas for sprites made in code, and the pixel size of the
/// atlas in use: 1 for the normal atlas, 0.5 for the retina atlas, whose sprites have twice the
/// pixels. Callers divide scales by the pixel size, so a sprite or label keeps its on-screen size
/// whichever atlas is used.
/// </summary>
public class AtlasModel
{
	private const string GRAPHICS_REFERENCE_ATLAS = "Atlases/GraphicsReferenceAtlas";
	private const float NORMAL_PIXEL_SIZE = 1f;
	private const float RETINA_PIXEL_SIZE = 0.5f;

	/// <summary>
	/// Set by UiSettingsMediator before it calls SetRetinaAtlas.
	/// </summary>
	public UIRoot root;

	private float pixelSize = NORMAL_PIXEL_SIZE;

	private UIAtlas _graphicsReferenceAtlas;

	public AtlasModel(){}

	/// <summary>
	/// Loaded from a Resources folder on first read.
	/// </summary>
	public UIAtlas graphicsReferenceAtlas
	{
		get
		{
			if (_graphicsReferenceAtlas == null)
			{
				_graphicsReferenceAtlas = Resources.Load(GRAPHICS_REFERENCE_ATLAS, typeof(UIAtlas)) as UIAtlas;
			}
			return _graphicsReferenceAtlas;
		}
	}

	/// <summary>
	/// The retina atlas is used when the screen is taller in pixels than the root's manual height,
	/// the height the interface is laid out in; otherwise the normal atlas is used. Example: a
	/// 1536 pixel high screen with a manual height of 768 uses the retina atlas.
	/// </summary>
	public void SetRetinaAtlas()
	{
		if (Screen.height > root.manualHeight)
		{
			pixelSize = RETINA_PIXEL_SIZE;
		}
		else
		{
			pixelSize = NORMAL_PIXEL_SIZE;
		}
	}

	/// <summary>
	/// 1 until SetRetinaAtlas has run.
	/// </summary>
	public float GetPixelSize()
	{
		return pixelSize;
	}
}
