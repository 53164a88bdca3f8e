using System;
using Pathfinding;

#region Delegates

/** Delegate for node events */
public delegate void NodeDelegate(GraphNode node);

/** Delegate for graph events */
public delegate void OnGraphDelegate(NavGraph graph);

/** Delegate for path events */
public delegate void OnPathDelegate(Path p);

/** Delegate for scanning events */
public delegate void OnScanDelegate(AstarPath script);

/** Delegate for OnScanStatus */
public delegate void OnScanStatus(Progress progress);
#endregion
