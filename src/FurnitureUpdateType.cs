/// <summary>
/// Which furniture event a FurnitureUpdatedMessage reports.
/// </summary>
public enum FurnitureUpdateType
{
    Buy,
    Place,
    CancelBuild,
    Remove
}
