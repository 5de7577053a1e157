/*
 * Turns texture names into Texture assets by putting a fixed Resources folder, one per kind, in
 * front of the name and calling Resources.Load. It keeps no cache, so each call goes to
 * Resources.Load, which gives null when no texture has that path.
 */
using UnityEngine;

/// <summary>
/// Loads the locker room's textures by name, one Resources folder per kind.
/// </summary>
public class TextureRepository
{
    /// <summary>
    /// Each folder ends in a slash, so a name such as WhiteSkin appends straight into
    /// LockerRoom/Skins/WhiteSkin.
    /// </summary>
    private const string skinsFolder = "LockerRoom/Skins/";
    private const string shirtsFolder = "LockerRoom/Shirts/";
    private const string shortsFolder = "LockerRoom/Shorts/";
    private const string bootsFolder = "LockerRoom/Boots/";
    private const string crestsFolder = "LockerRoom/Crests/";
    private const string hairsFolder = "LockerRoom/Hairs/";

    public Texture GetSkin(string textureName)
    {
        return Resources.Load<Texture>(skinsFolder + textureName);
    }

    public Texture GetShirt(string textureName)
    {
        return Resources.Load<Texture>(shirtsFolder + textureName);
    }

    public Texture GetShorts(string textureName)
    {
        return Resources.Load<Texture>(shortsFolder + textureName);
    }

    public Texture GetBoots(string textureName)
    {
        return Resources.Load<Texture>(bootsFolder + textureName);
    }

    public Texture GetCrest(string textureName)
    {
        return Resources.Load<Texture>(crestsFolder + textureName);
    }

    public Texture GetHair(string textureName)
    {
        return Resources.Load<Texture>(hairsFolder + textureName);
    }
}
