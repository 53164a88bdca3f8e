/*
 * Messenger message carrying four header display flags, each false until the sender sets it.
 */
using Cirrious.MvvmCross.Plugins.Messenger;

public class HeaderUIMessage : MvxMessage
{
    public HeaderUIMessage(object sender) : base(sender)
    {
    }

    public bool ShowXP{ get; set;}
    public bool ShowCoinGems{ get; set;}
    public bool CanExpandSlotBar{ get; set;}
    public bool ForceHideSlotBar{ get; set;}
}
