/*
 * In debug builds, copies two inspector toggles onto the mock purchase service. Each frame, Update
 * compares the public fields with cached copies. If either differs, UpdateMockService sends the
 * changed value to the service and then updates its cache.
 */
using UnityEngine;

namespace EvdaFen.Services.Iap
{
    public class IapMockDebugger : MonoBehaviour
    {
        private bool _availableChanged = true;
        private bool _available = true;

        public bool Available = true;
        private bool _purchaseWillSuccessChanged = true;
        private bool _purchaseWillSuccess = true;

        public bool PurchaseWillSuccess = true;

        private void Awake ()
        {
            if (!Debug.isDebugBuild)
            {
                Destroy(this);
                return;
            }

            // The cache starts out as the opposite of each toggle, so the first Update sees both
            // as changed and sends the starting settings.
            _available = !Available;
            _availableChanged = true;
            _purchaseWillSuccess = !PurchaseWillSuccess;
            _purchaseWillSuccessChanged = true;
        }

        private void Update ()
        {
            _availableChanged       = _available != Available;
            _purchaseWillSuccessChanged = _purchaseWillSuccess != PurchaseWillSuccess;

            if (_availableChanged || _purchaseWillSuccessChanged)
            {
                UpdateMockService();
            }
        }

        private void UpdateMockService ()
        {
            // If the current service is not the mock, the caches are left as they are, so the same
            // push is tried again every frame.
            IapMockService service = IapService.Instance as IapMockService;

            if (service != null)
            {
                if(_availableChanged)
                {
                    _available = Available;
                    service.Available = Available;
                }

                if(_purchaseWillSuccessChanged)
                {
                    _purchaseWillSuccess = PurchaseWillSuccess;
                    // The success flag is static on IapMockService, so it is set on the type, not
                    // on the service instance.
                    IapMockService.PurchaseWillSuccess  = PurchaseWillSuccess;
                }

            }
        }
    }
}
