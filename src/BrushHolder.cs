/*
 * Holds an inspector-assigned array of Rotorz tile brushes on a scene object.
 */
using UnityEngine;
using Rotorz.Tile;

public class BrushHolder : MonoBehaviour 
{
	public Brush[] Brushes;
}
