/*
 * Lists the A/B test groups. The order of the members fixes their integer values, which start at
 * zero.
 */
namespace OurMallGame.Services {
    public enum ABTestGroup {
        selling_x1_5,
        xp_x1_5,
        reorder_ui,
        /// Nothing is changed
        control
    }
}
