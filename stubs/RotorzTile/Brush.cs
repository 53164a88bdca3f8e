// Stand-in for Rotorz Tile System: the brush asset that BrushHolder lists.
using UnityEngine;

namespace Rotorz.Tile
{
    public class Brush : Object
    {
    }
}
