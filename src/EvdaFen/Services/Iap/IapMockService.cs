namespace EvdaFen.Services.Iap
{
    /// <summary>
    /// Purchase service for builds without a store: it sells nothing. IapMockDebugger sets whether
    /// the store is available and whether a purchase would succeed.
    /// </summary>
    public class IapMockService : IapService
    {
        public static bool PurchaseWillSuccess;

        public bool Available { get; set; }
    }
}
