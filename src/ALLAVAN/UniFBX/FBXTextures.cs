/*
 * Serializable texture import switches: only colour maps start enabled, while normal, height,
 * occlusion, emission and detail-mask maps start disabled.
 */
using System;
using UnityEngine;
using ALLAVAN;

namespace ALLAVAN.UniFBX {
    [Serializable]
    public class FBXTextures {
        public bool colormaps = true;
        public Imported textureImported;
        public bool normalmaps = false;
        public bool heightmaps = false;
        public bool occlusionmaps = false;
        public bool emissionmaps = false;
        public bool detailmasks = false;
    }
}
