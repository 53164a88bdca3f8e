namespace EvdaFen.Net
{
    /// <summary>
    /// Entry point kept for forcing AOT compilation of generic types used by dynamic code;
    /// it currently registers none.
    /// </summary>
    public static class JitFix
    {
        /// <summary>
        /// Empty body, so calling it has no effect.
        /// </summary>
        public static void Execute()
        {
        }
    }
}
