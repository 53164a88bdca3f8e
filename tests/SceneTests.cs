/*
 * Builds small scenes in the test Unity player to check slot options, the snapshot camera point,
 * bounding-box gizmos, water tiles and lighting, the IAP mock debugger and an AI shopping-cart
 * action. The constructor resets the player, so no object or setting carries over from an earlier
 * test. Add creates a component on a new object, optionally under a parent. Renderer also sets the
 * bounds by hand, so the framing results depend only on the numbers given.
 */
using System;
using System.IO;
using System.Linq;
using EvdaFen.Services.Iap;
using RAIN.Action;
using RAIN.Core;
using UnityEngine;
using Xunit;

public class SceneTests
{
    public SceneTests()
    {
        UnityPlayer.Reset();
    }

    private static T Add<T>(string name, Transform parent = null) where T : Component
    {
        var gameObject = new GameObject(name);
        if (parent != null)
            gameObject.transform.parent = parent;
        return gameObject.AddComponent<T>();
    }

    private static Renderer Renderer<T>(Vector3 center, Vector3 size, Transform parent = null) where T : Renderer
    {
        var renderer = Add<T>("mesh", parent);
        renderer.bounds = new Bounds(center, size);
        return renderer;
    }

    [Fact]
    public void SlotOptionsStartHiddenAndFollowIsShow()
    {
        var options = Add<SlotOptions>("slot");
        options.MoveableOptions = new GameObject("options");
        options.CloseButton = Add<UIButton>("close");
        UnityPlayer.RunFrame(0.1f);
        Assert.False(options.MoveableOptions.activeSelf || options.CloseButton.gameObject.activeSelf);

        options.IsShow = true;
        Assert.True(options.MoveableOptions.activeSelf && options.CloseButton.gameObject.activeSelf);
        options.MoveableOptions.SetActive(false);
        // IsShow is already true, so setting it again changes nothing and the options hidden by
        // hand stay hidden.
        options.IsShow = true;
        Assert.False(options.MoveableOptions.activeSelf);
        options.IsShow = false;
        Assert.False(options.CloseButton.gameObject.activeSelf);
    }

    [Fact]
    public void SnapShotPointFramesTheModelAndAppliesJson()
    {
        var point = Add<SnapShotCamPoint>("point");
        point.SnapShotCamera = Add<Camera>("camera");
        point.SnapShotCamera.transform.localPosition = new Vector3(0, 0, -10);
        point.KeepLookAt = true;
        point.Model = new GameObject("model").transform;
        Renderer<MeshRenderer>(new Vector3(1, 1, 1), new Vector3(2, 2, 2), point.Model);
        Renderer<MeshRenderer>(new Vector3(2, 2.5f, 8.5f), new Vector3(2, 3, 7), point.Model);

        UnityPlayer.RunFrame(0.1f);

        // The boxes span (0,0,0)-(2,2,2) and (1,1,5)-(3,4,12). Together they span
        // (0,0,0)-(3,4,12), whose centre is (1.5, 2, 6).
        Assert.Equal(new Vector3(1.5f, 2, 6), point.transform.localPosition);
        // The diagonal of that 3 × 4 × 12 box is 13, and the expected size is half of it, 6.5.
        Assert.Equal(6.5f, point.SnapShotCamera.orthographicSize, 4);
        // With KeepLookAt set, the camera faces the point; VectorComparer allows for float error.
        Assert.Equal((point.transform.position - point.SnapShotCamera.transform.position).normalized, point.SnapShotCamera.transform.forward, new VectorComparer());

        point.ApplyJson("{\"PointRotation\":{\"x\":0,\"y\":90,\"z\":0},\"CameraPosition\":{\"x\":1,\"y\":2,\"z\":3}}");
        Assert.Equal(90f, point.transform.localEulerAngles.y, 3);
        Assert.Equal(new Vector3(1, 2, 3), point.SnapShotCamera.transform.localPosition);
        // The JSON has no KeepLookAt, so it keeps its value.
        Assert.True(point.KeepLookAt);
    }

    [Fact]
    public void SnapshotWritesThePictureOnTheDialogLayer()
    {
        // A fresh folder becomes the current directory because the picture is written under the
        // relative LocalData path. The finally block restores the directory and deletes the
        // folder.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(Path.Combine(folder, "LocalData"));
        string previous = Environment.CurrentDirectory;
        Environment.CurrentDirectory = folder;
        try
        {
            UnityPlayer.DefineLayer("Dialog", 9);
            var point = Add<SnapShotCamPoint>("point");
            point.RT = new RenderTexture(8, 4, 24);
            point.Model = new GameObject("model").transform;
            var child = new GameObject("part");
            child.transform.parent = point.Model;

            point.GetPicture("shop");
            // GetPicture moves the model and its children onto the Dialog layer at once.
            Assert.Equal((9, 9), (point.Model.gameObject.layer, child.layer));
            UnityPlayer.Run(0.2f);

            // After 0.2 s the PNG exists with the render texture's 8 × 4 size, and both layers are
            // back to 0.
            byte[] png = File.ReadAllBytes(Path.Combine(folder, "LocalData", "shop.png"));
            var image = StbImageSharp.ImageResult.FromMemory(png);
            Assert.Equal((8, 4), (image.Width, image.Height));
            Assert.Equal((0, 0), (point.Model.gameObject.layer, child.layer));
        }
        finally
        {
            Environment.CurrentDirectory = previous;
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void BoundingBoxesAreDrawnPerRendererAndAroundAll()
    {
        var root = Add<EfaRootComponent>("model");
        root.gameObject.AddComponent<ShowBoundingBox>();
        var a = (MeshRenderer)Renderer<MeshRenderer>(Vector3.zero, Vector3.one);
        var b = (SkinnedMeshRenderer)Renderer<SkinnedMeshRenderer>(new Vector3(2, 0, 0), Vector3.one);
        // a is listed twice and so drawn twice: one box for each listed renderer, then one box
        // around all of them.
        root.MeshRenderers = new[] { a, a };
        root.SkinnedMeshRenderers = new[] { b };

        UnityPlayer.DrawGizmos();

        // On x, a spans -0.5 to 0.5 and b spans 1.5 to 2.5, so the box around all has size (3,1,1)
        // and centre (1,0,0).
        Assert.Equal(new[] { Vector3.one, Vector3.one, new Vector3(3, 1, 1) }, Gizmos.Drawn.Select(d => d.Item3));
        Assert.Equal(new Vector3(1, 0, 0), Gizmos.Drawn[2].Item2);
        Assert.All(Gizmos.Drawn, d => Assert.Equal(Color.yellow, d.Item4));
    }

    [Fact]
    public void WaterTileReportsEachRenderAndLightReachesTheWater()
    {
        var water = Add<WaterBase>("water");
        var reflection = water.gameObject.AddComponent<PlanarReflection>();
        // Only this tile is under the WaterBase; lone has no water above it and must not be
        // reported.
        var tile = Add<WaterTile>("tile", water.transform);
        tile.gameObject.AddComponent<MeshRenderer>();
        var lone = Add<WaterTile>("lone");
        lone.gameObject.AddComponent<MeshRenderer>();
        var lighting = water.gameObject.AddComponent<SpecularLighting>();
        lighting.specularLight = new GameObject("sun").transform;
        // Turned 90° about y, the light's forward is (1,0,0), and _WorldLightDir.x is expected to
        // match it.
        lighting.specularLight.localRotation = Quaternion.Euler(0, 90, 0);
        water.sharedMaterial = new Material(Shader.Find("Water"));
        var camera = Add<Camera>("camera");

        UnityPlayer.RunFrame(0.1f);
        UnityPlayer.Render(camera);

        // One camera rendering one tile: the water and its planar reflection each record exactly
        // that.
        Assert.Equal(Tuple.Create(tile.transform, camera), water.RenderedTiles.Single());
        Assert.Equal(Tuple.Create(tile.transform, camera), reflection.RenderedTiles.Single());
        var direction = water.sharedMaterial.GetVector("_WorldLightDir");
        Assert.Equal(1f, direction.x, 4);
    }

    [Fact]
    public void IapMockDebuggerPushesItsSettingsOnChange()
    {
        Debug.isDebugBuild = true;
        var service = new IapMockService();
        IapService.Instance = service;
        IapMockService.PurchaseWillSuccess = false;
        var debugger = Add<IapMockDebugger>("iap");

        UnityPlayer.RunFrame(0.1f);
        // After one frame the debugger's own values replace the service's, which sets
        // PurchaseWillSuccess back to true.
        Assert.True(service.Available && IapMockService.PurchaseWillSuccess);
        debugger.Available = false;
        UnityPlayer.RunFrame(0.1f);
        Assert.False(service.Available);
        // Only the changed setting moves; PurchaseWillSuccess keeps the debugger's value.
        Assert.True(IapMockService.PurchaseWillSuccess);
    }

    [Fact]
    public void IapMockDebuggerLeavesReleaseBuildsAndOtherServices()
    {
        IapService.Instance = new IapMockService();
        // With no debug build set here, the debugger is destroyed as soon as it is added, which
        // Unity's == reports as null.
        Assert.True(Add<IapMockDebugger>("release") == null);

        Debug.isDebugBuild = true;
        IapService.Instance = null;
        IapMockService.PurchaseWillSuccess = false;
        Add<IapMockDebugger>("debug");
        UnityPlayer.RunFrame(0.1f);
        // With no service instance, the debugger leaves the static setting as it was.
        Assert.False(IapMockService.PurchaseWillSuccess);
    }

    [Fact]
    public void ShoppingCartActionEmptiesTheCartOfTheAIStarted()
    {
        var first = new AI { Body = new GameObject("customer") };
        first.Body.AddComponent<CustomerModel>().ShoppingCart.AddRange(new[] { 1, 2 });
        var second = new AI { Body = new GameObject("other") };
        second.Body.AddComponent<CustomerModel>().ShoppingCart.Add(3);
        var action = new EmptyShoppingCartAction();

        // One action instance serves both AIs. Start ties it to the AI given, so the second run
        // empties the second cart and not the first one again.
        action.Start(first);
        Assert.Equal(ActionResult.SUCCESS, action.Execute(first));
        Assert.Empty(first.Body.GetComponent<CustomerModel>().ShoppingCart);
        action.Start(second);
        action.Execute(second);
        Assert.Empty(second.Body.GetComponent<CustomerModel>().ShoppingCart);
    }

    private class VectorComparer : System.Collections.Generic.IEqualityComparer<Vector3>
    {
        /// <summary>
        /// Vectors count as equal when they are within 0.001 in length.
        /// </summary>
        public bool Equals(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-3f; }
        /// <summary>
        /// A constant hash puts every vector in one bucket, so Equals alone decides; a real hash
        /// could separate vectors that count as equal.
        /// </summary>
        public int GetHashCode(Vector3 v) { return 0; }
    }
}
