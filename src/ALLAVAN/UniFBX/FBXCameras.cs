/*
 * Serializable camera import settings, defaulting to not imported and a skybox clear.
 */
using System;
using UnityEngine;
using ALLAVAN;

namespace ALLAVAN.UniFBX
{
    [Serializable]
    public class FBXCameras
    {
        public Imported cameraImported = Imported.No;
        public CameraClearFlags cameraClearFlags = CameraClearFlags.Skybox;
    }
}
