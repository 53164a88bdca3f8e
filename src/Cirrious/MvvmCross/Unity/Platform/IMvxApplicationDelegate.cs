namespace Cirrious.MvvmCross.Unity.Platform
{
    /// <summary>
    /// The application's start component, which the setup and the presenter are made for; the
    /// presenter finds the views in its assembly.
    /// </summary>
    public interface IMvxApplicationDelegate
    {
    }
}
