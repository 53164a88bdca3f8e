/*
 * Frames a model for a snapshot camera and saves the RT render texture as a PNG under LocalData.
 * Each frame UpdateNow recomputes the model's world bounds when the target changes or ReCal is
 * set. With KeepLookAt it moves this point to the bounds' centre, sets the camera's orthographic
 * size from the bounds' diagonal and aims the camera here. UpdateValue and ApplyJson capture and
 * restore the point rotation and camera position through serialized fields.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class SnapShotCamPoint : MonoBehaviour
{
    public bool ReCal = false;
    public bool KeepLookAt = false;
    public bool DrawCameraPoint = false;
    public bool DrawBounds = false;
    public Vector3 PointRotation;
    public Vector3 CameraPosition;

    public Transform Model;
    /// <summary>
    /// The model the cached bounds belong to; clearing it forces CalculateRenderBounds on the next
    /// update.
    /// </summary>
    private Transform _Model;

    private Bounds _bounds;
    private float diagonal;

    public Camera SnapShotCamera;
    public RenderTexture RT;

    void Start()
    {

    }

    void Update()
    {
        UpdateNow();
    }

    public void UpdateNow(Transform model = null)
    {
        if (model != null)
        {
            Model = model;
        }
        //强制Recal
        if (ReCal)
        {
            _Model = null;
            ReCal = false;
        }
        //需要重新计算
        if (_Model != Model && Model != null)
        {
            _Model = Model;
            CalculateRenderBounds();
        }
        //保持相机观察
        if (KeepLookAt && SnapShotCamera != null)
        {
            if (_Model != null)
            {
                // Space diagonal of the bounds; for size (3,4,12) it is 13, giving
                // orthographicSize 6.5, a view height of 13.
                diagonal = Mathf.Sqrt(Mathf.Pow(_bounds.size.x, 2) + Mathf.Pow(_bounds.size.y, 2) + Mathf.Pow(_bounds.size.z, 2));

                transform.localPosition = _bounds.center;
                SnapShotCamera.orthographicSize = diagonal / 2;
            }
            // Runs even without a model, so the camera keeps facing this point.
            SnapShotCamera.transform.LookAt(transform);
        }
    }

    public void UpdateValue()
    {
        PointRotation = transform.localRotation.eulerAngles;
        CameraPosition = SnapShotCamera.transform.localPosition;
    }

    private void CalculateRenderBounds()
    {
        // With no renderers, the default empty Bounds at the origin is kept.
        Bounds boundingBox = new Bounds();
        Renderer[] renderers = _Model.GetComponentsInChildren<Renderer>();
        if (renderers.Length > 0)
        {
            boundingBox = renderers[0].bounds;
        }
        for (int i = 1; i < renderers.Length; i++)
        {
            boundingBox.Encapsulate(renderers[i].bounds);
        }
        _bounds = boundingBox;
    }

    private void OnDrawGizmos()
    {
        if (DrawBounds)
        {
            Gizmos.DrawCube(_bounds.center, _bounds.size);
            var minToMax = _bounds.max - _bounds.min;
            // Walks from min toward max by the cached diagonal length.
            var farCorner = _bounds.min + minToMax.normalized * diagonal;
            Gizmos.DrawLine(_bounds.min, farCorner);
        }
        if (DrawCameraPoint)
        {
            Gizmos.DrawSphere(transform.localPosition, 0.4f);
        }
    }

    public void ApplyJson(string json)
    {
        JsonUtility.FromJsonOverwrite(json, this);
        transform.localRotation = Quaternion.Euler(PointRotation);
        SnapShotCamera.transform.localPosition = CameraPosition;
    }

    [ContextMenu("Snapshot")]
    public void GetPicture(string fileName = "test")
    {
        StartCoroutine(Snapshot(fileName));
    }

    IEnumerator Snapshot(string fileName)
    {
        if (Model != null)
        {
            int originalLayer = Model.gameObject.layer;
            // The model and its children go to the Dialog layer for 0.1 s before the pixels are
            // read, then get their original layer back.
            Model.gameObject.layer = LayerMask.NameToLayer("Dialog");
            NGUITools.SetChildLayer(Model, LayerMask.NameToLayer("Dialog"));
            yield return new WaitForSeconds(0.1f);

            string savePath = string.Format("LocalData/{0}.png", fileName);

            // ReadPixels copies from RenderTexture.active, so RT is made active first.
            RenderTexture.active = RT;
            int width = RT.width;
            int height = RT.height;
            Texture2D t = new Texture2D(width, height);
            t.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            t.Apply();
            File.WriteAllBytes(savePath, t.EncodeToPNG());
            Destroy(t);
            Model.gameObject.layer = originalLayer;
            NGUITools.SetChildLayer(Model, originalLayer);
        }
    }
}
