/*
 * Declares a delegate that takes a computed path and the current position and returns an array of
 * target points.
 */
using UnityEngine;
using Pathfinding;

public delegate Vector3[] GetNextTargetDelegate (Path p, Vector3 currentPosition);
