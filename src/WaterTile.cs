/*
 * Just before any camera renders this tile, passes the tile's transform and that camera to the
 * PlanarReflection and WaterBase found in Start.
 */
using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour
{
    public PlanarReflection reflection;
    public WaterBase waterBase;

    public void Start()
    {
        AcquireComponents();
    }

    void AcquireComponents()
    {
        // Looks on the parent when there is one, with no fallback to this object; only a root tile
        // searches itself. References already set in the inspector are kept.
        if (!reflection)
        {
            if (transform.parent)
            {
                reflection = transform.parent.GetComponent<PlanarReflection>();
            }
            else
            {
                reflection = transform.GetComponent<PlanarReflection>();
            }
        }

        if (!waterBase)
        {
            if (transform.parent)
            {
                waterBase = transform.parent.GetComponent<WaterBase>();
            }
            else
            {
                waterBase = transform.GetComponent<WaterBase>();
            }
        }
    }

    public void OnWillRenderObject()
    {
        if (reflection)
        {
            reflection.WaterTileBeingRendered(transform, Camera.current);
        }

        if (waterBase)
        {
            waterBase.WaterTileBeingRendered(transform, Camera.current);
        }
    }
}
