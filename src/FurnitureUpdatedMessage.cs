/*
 * Builds messenger messages that announce a furniture change. The private constructor means
 * instances come only from the four factory methods, and each one sets the furniture id and the
 * matching update type before returning the message. Properties have private setters, so
 * subscribers can read a message but cannot change it.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

public class FurnitureUpdatedMessage : MvxMessage
{
    private FurnitureUpdatedMessage(object sender) : base(sender)
    {
    }

    public static FurnitureUpdatedMessage Buy(object sender, int furnitureId)
    {
        var message = new FurnitureUpdatedMessage(sender);
        message.FurnitureId = furnitureId;
        message.UpdateType = FurnitureUpdateType.Buy;
        return message;
    }

    public static FurnitureUpdatedMessage Place(object sender, int furnitureId)
    {
        var message = new FurnitureUpdatedMessage(sender);
        message.FurnitureId = furnitureId;
        message.UpdateType = FurnitureUpdateType.Place;
        return message;
    }

    public static FurnitureUpdatedMessage CancelBuild(object sender, int furnitureId)
    {
        var message = new FurnitureUpdatedMessage(sender);
        message.FurnitureId = furnitureId;
        message.UpdateType = FurnitureUpdateType.CancelBuild;
        return message;
    }

    public static FurnitureUpdatedMessage Remove(object sender, int furnitureId, int userFurnitureId)
    {
        var message = new FurnitureUpdatedMessage(sender);
        message.FurnitureId = furnitureId;
        message.UserFurnitureId = userFurnitureId;
        message.UpdateType = FurnitureUpdateType.Remove;
        return message;
    }

    public int FurnitureId { get; private set; }

    /// <summary>
    /// Only Remove sets this, so messages from Buy, Place and CancelBuild keep the int default of
    /// zero.
    /// </summary>
    public int UserFurnitureId { get; private set; }

    public FurnitureUpdateType UpdateType { get; private set; }

}
