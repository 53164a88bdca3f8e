namespace EvdaFen.Services.Iap
{
    /// <summary>
    /// The purchase service the game talks to; AppDelegate sets Instance at the start.
    /// </summary>
    public abstract class IapService
    {
        public static IapService Instance { get; set; }
    }
}
