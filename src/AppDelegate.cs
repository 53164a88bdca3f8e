using Cirrious.CrossCore;
using Cirrious.MvvmCross.Unity.Platform;
using Cirrious.MvvmCross.ViewModels;
using EvdaFen.Services.Iap;
using UnityEngine;

/// <summary>
/// The game's start component: on Awake it registers the purchase service, sets MvvmCross up and
/// shows the first screen.
/// </summary>
public class AppDelegate : MonoBehaviour, IMvxApplicationDelegate
{
    private void Awake()
    {
        IapService.Instance = new IapMockService();

        var setup = new Setup(this);
        setup.Initialize();

        Mvx.Resolve<IMvxAppStart>().Start();
    }
}
