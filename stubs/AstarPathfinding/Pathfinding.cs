// Stand-in for the A* Pathfinding Project: the types the game's delegates name.
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
    }

    public class GraphNode
    {
    }

    public class NavGraph
    {
    }

    public struct Progress
    {
        public float progress;
        public string description;
    }
}

public class AstarPath : MonoBehaviour
{
}
