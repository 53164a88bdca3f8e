/*
 * Event payload that holds only an array of SKU strings.
 */
using System;

namespace EvdaFen.Services.Iap {
    public class IapPendingConsumedEventArgs : EventArgs {
         public string[] skus;
    }
}
