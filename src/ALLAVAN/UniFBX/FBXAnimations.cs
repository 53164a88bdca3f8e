/*
 * Serializable animation import settings, defaulting to not imported, a looping wrap mode and 30
 * frames per second.
 */
using System;
using UnityEngine;
using ALLAVAN;

namespace ALLAVAN.UniFBX
{
    [Serializable]
    public class FBXAnimations
    {
        public AnimationMethode animationMethode;
        public RuntimeAnimatorController animatorController;
        public Imported animationImported = Imported.No;
        public WrapMode animationWrap = WrapMode.Loop;
        public float frameRate = 30;
    }
}
