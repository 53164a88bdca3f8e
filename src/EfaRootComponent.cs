using UnityEngine;

/// <summary>
/// Root of a loaded EFA model, listing the model's mesh and skinned mesh renderers.
/// </summary>
public class EfaRootComponent : MonoBehaviour
{
    public MeshRenderer[] MeshRenderers = new MeshRenderer[0];
    public SkinnedMeshRenderer[] SkinnedMeshRenderers = new SkinnedMeshRenderer[0];
}
