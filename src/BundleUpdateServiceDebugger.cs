/*
 * Closes the generic debugger base over BundleUpdateService, giving a non-generic class.
 */
using EvdaFen.WebService;
using UnityEngine;

public class BundleUpdateServiceDebugger : BundleUpdateServiceDebugger<BundleUpdateService>
{
}
