/*
 * Plain serializable settings classes hold identifiers and keys for third-party services, and
 * PluginInfo gathers one instance per service into a single object so Unity's serializer can store
 * and edit them together; AdColonyInfo and AdmobInfo carry no fields.
 */
using UnityEngine;
using System;

[Serializable] public class AdColonyInfo
{
}

[Serializable] public class AdmobInfo
{
}

[Serializable] public class ChartboostInfo
{
	public string AppId;
	public string AppSignature;
}

[Serializable] public class FlurryInfo
{
	public string AppKey;
}

[Serializable] public class TwitterInfo
{
	public string ApiKey;
	public string SecretKey;
}

[Serializable] public class MobileAppTrackingInfo
{
	public string AdvertiserId;
	public string Key;
}

[Serializable] public class TapjoyInfo
{
	public string AppId;
	public string SecretKey;
}

[Serializable] public class PolljoyInfo
{
	public string AppId;
}

[Serializable] public class PushwooshInfo
{
	public string AppId;
    public string ProjectId;
	/// <summary>
	/// New instances start with this set to true; serialized data that holds a value for this field
	/// replaces that default.
	/// </summary>
	public bool BroadcastPush = true;
}

[Serializable] public class VungleInfo
{
	public string AppId;
	public string[] PlacementIds;
}

[Serializable] public class PluginInfo
{
	public AdColonyInfo AdColonyInfo;
	public AdmobInfo AdmobInfo;
	public ChartboostInfo ChartboostInfo;
	public FlurryInfo FlurryInfo;
	public MobileAppTrackingInfo MobileAppTrackingInfo;
	public TapjoyInfo TapjoyInfo;
	public PolljoyInfo PolljoyInfo;
	public PushwooshInfo PushwooshInfo;
	public VungleInfo VungleInfo;
}
