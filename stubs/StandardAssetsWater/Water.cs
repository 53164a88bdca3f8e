// Stand-in for Unity's Standard Assets water: the water and its planar reflection record each tile
// they are told is being rendered, and by which camera.
using System;
using System.Collections.Generic;
using UnityEngine;

public class WaterBase : MonoBehaviour
{
    public Material sharedMaterial;

    public readonly List<Tuple<Transform, Camera>> RenderedTiles = new List<Tuple<Transform, Camera>>();

    public void WaterTileBeingRendered(Transform tr, Camera currentCam)
    {
        RenderedTiles.Add(Tuple.Create(tr, currentCam));
    }
}

public class PlanarReflection : MonoBehaviour
{
    public readonly List<Tuple<Transform, Camera>> RenderedTiles = new List<Tuple<Transform, Camera>>();

    public void WaterTileBeingRendered(Transform tr, Camera currentCam)
    {
        RenderedTiles.Add(Tuple.Create(tr, currentCam));
    }
}

public class Displace : MonoBehaviour
{
}
