using Edelweiss.DecalSystem;

using UnityEngine;

/// <summary>
/// Decal projector component.
/// </summary>
public class DS_SkinnedDecalProjector : SkinnedDecalProjectorComponent { }

/// <summary>
/// Decal projector group.
/// </summary>
public class DS_SkinnedDecalProjectorGroup : SkinnedDecalProjectorGroup { }

/// <summary>
/// Decals.
/// </summary>
public class DS_SkinnedDecals : SkinnedDecals
{
	/// <summary>
	/// Same hook as the static decals: the renderer added for skinned meshes is
	/// DS_SkinnedDecalsMeshRenderer, so any behaviour added to that subclass applies to every
	/// skinned decal mesh.
	/// </summary>
	protected override SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
	{
		return a_GameObject.AddComponent<DS_SkinnedDecalsMeshRenderer>();
	}
}

/// <summary>
/// Decals mesh renderer.
/// </summary>
public class DS_SkinnedDecalsMeshRenderer : SkinnedDecalsMeshRenderer { }
