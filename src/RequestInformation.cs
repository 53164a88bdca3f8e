/*
 * Serializable holder of string fields: application version, platform, texture and image quality,
 * tag, hash, domain model.
 */
using System;

[Serializable]
public class RequestInformation
{
    public string ApplicationVersion;

    public string Platform;

    public string TextureQuality;

    public string ImageQuality;

    public string Tag;
    
    public string VersionHash;
    
    public string DomainModel;
}
