/*
 * Serializable light import settings, defaulting to not imported, the FBX import method and point
 * lights with range 100.
 */
using System;
using UnityEngine;
using ALLAVAN;

namespace ALLAVAN.UniFBX
{
    [Serializable]
    public class FBXLights
    {

        public Imported lightImported = Imported.No;
        public ImportMethode importMethode = ImportMethode.FBX;
        public LightType lightType = LightType.Point;
        public float lightRange = 100f;
        /// <summary>
        /// With no initializer this starts as LightShadows.None.
        /// </summary>
        public LightShadows shadows;
        public LightRenderMode renderMode;
    }
}
