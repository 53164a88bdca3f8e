/*
 * Event payload that pairs an order id with a SKU string.
 */
using System;

namespace EvdaFen.Services.Iap {
    public class IapSucceededEventArgs : EventArgs {
        public string OrderId;
        public string Sku;
    }
}
