using Edelweiss.DecalSystem;

using UnityEngine;

/// <summary>
/// Decal projector component.
/// </summary>
public class DS_DecalProjector : DecalProjectorComponent { }

/// <summary>
/// Decal projector group.
/// </summary>
public class DS_DecalProjectorGroup : DecalProjectorGroup { }

/// <summary>
/// Decals.
/// </summary>
public class DS_Decals : Decals
{
	/// <summary>
	/// The base class calls this when it needs a renderer; overriding it makes the attached
	/// renderer the DS_ subclass rather than the library default.
	/// </summary>
	protected override DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
	{
		return a_GameObject.AddComponent<DS_DecalsMeshRenderer>();
	}
}

/// <summary>
/// Decals mesh renderer.
/// </summary>
public class DS_DecalsMeshRenderer : DecalsMeshRenderer { }
