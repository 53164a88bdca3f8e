using UnityEngine;

/// <summary>
/// Adds nothing to Displace beyond requiring a WaterBase and running in edit mode.
/// </summary>
[RequireComponent(typeof(WaterBase))]
[ExecuteInEditMode]
public class GerstnerDisplace : Displace
{
	// Empty on purpose
}
