/*
 * Draws yellow editor gizmos for the renderers listed by the object's EfaRootComponent: a wire box
 * per renderer, then one box enclosing them all.
 */
using System.Linq;
using UnityEngine;

public class ShowBoundingBox : MonoBehaviour
{
    private void OnDrawGizmos()
    {
        Gizmos.color = Color.yellow;
        var erc = GetComponent<EfaRootComponent>();
        if (erc != null)
        {
            // Union also drops a renderer listed in both collections, so its box is drawn once.
            var renderers = erc.MeshRenderers.Cast<Renderer>().Union(erc.SkinnedMeshRenderers).ToArray();
            if (renderers != null && renderers.Length > 0)
            {
                var bounds = renderers[0].bounds;
                Gizmos.DrawWireCube(bounds.center, bounds.size);
                for (int i = 1; i < renderers.Length; i++)
                {
                    Gizmos.DrawWireCube(renderers[i].bounds.center, renderers[i].bounds.size);
                    bounds.Encapsulate(renderers[i].bounds);
                }
                //Draw the mesh's boundary box
                Gizmos.DrawWireCube(bounds.center, bounds.size);
            }
        }
    }
}
