// Stand-in for the Decal System: its components, and the hook through which Decals and
// SkinnedDecals get their mesh renderer on a child object when they start. It projects nothing.
using UnityEngine;

namespace Edelweiss.DecalSystem
{
	public class DecalProjectorComponent : MonoBehaviour { }

	public class DecalProjectorGroup : MonoBehaviour { }

	public class DecalsMeshRenderer : MonoBehaviour { }

	public class Decals : MonoBehaviour
	{
		protected void Start()
		{
			GameObject holder = new GameObject("Decals Mesh Renderer");
			holder.transform.parent = transform;
			AddDecalsMeshRendererComponentToGameObject(holder);
		}

		protected virtual DecalsMeshRenderer AddDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<DecalsMeshRenderer>();
		}
	}

	public class SkinnedDecalProjectorComponent : MonoBehaviour { }

	public class SkinnedDecalProjectorGroup : MonoBehaviour { }

	public class SkinnedDecalsMeshRenderer : MonoBehaviour { }

	public class SkinnedDecals : MonoBehaviour
	{
		protected void Start()
		{
			GameObject holder = new GameObject("Skinned Decals Mesh Renderer");
			holder.transform.parent = transform;
			AddSkinnedDecalsMeshRendererComponentToGameObject(holder);
		}

		protected virtual SkinnedDecalsMeshRenderer AddSkinnedDecalsMeshRendererComponentToGameObject(GameObject a_GameObject)
		{
			return a_GameObject.AddComponent<SkinnedDecalsMeshRenderer>();
		}
	}
}
