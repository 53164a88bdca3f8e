/*
 * Each frame, in edit mode too, writes the assigned light's forward direction into the water's
 * shared material as _WorldLightDir.
 */
using UnityEngine;

[RequireComponent(typeof(WaterBase))]
[ExecuteInEditMode]
public class SpecularLighting : MonoBehaviour
{
	public Transform specularLight;
	private WaterBase waterBase;

    public void Start()
    {
        waterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));    	
    }
    
    public void Update()
    {
    	// Fetches the WaterBase again whenever the cached reference is missing, so Update does not
    	// depend on Start having set it.
    	if (!waterBase)
		{
			waterBase = (WaterBase)gameObject.GetComponent(typeof(WaterBase));    	
		}

		if (specularLight && waterBase.sharedMaterial)
		{
			waterBase.sharedMaterial.SetVector("_WorldLightDir", specularLight.transform.forward);
		}
    }
}
