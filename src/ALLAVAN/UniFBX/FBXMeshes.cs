/*
 * Serializable mesh import settings, defaulting to calculated normals, a 0.01 scale factor and
 * renderers enabled on load.
 */
using System;
using UnityEngine;
using ALLAVAN;

namespace ALLAVAN.UniFBX
{
    [Serializable]
    public class FBXMeshes
    {
        /// <summary>
        /// With no initializer, this and meshMethode start at their enums' zero values.
        /// </summary>
        public Imported meshImport;
        public ImportMethode meshMethode;
        public NormalMethode normalMethode = NormalMethode.Calculated;
        public ColliderType colliderType;
        public float scaleFactor = 0.01f;
        public bool rendererOnLoad = true;
    }
}
