using UnityEngine;
using System.Linq;

public class PlayerLockerRoom : LockerRoomBase
{
	public static readonly string selectedPlayerEquipmentKey = "SelectedEquipment";
    public static readonly string selectedPlayerBootsKey = "SelectedBoots";
    public static readonly string selectedPlayerSkinKey = "SelectedSkin";
    public static readonly string selectedPlayerCrestKey = "SelectedCrest";

    /// <summary>
    /// Defaults apply only when nothing was saved yet. Any saved id must still be listed in
    /// ProductInfo.
    /// </summary>
    protected override void Initialize()
    { 
		// Get player Equipment from PlayerPrefs
        string equipmentId = PlayerPrefs.GetString(selectedPlayerEquipmentKey, "DefaultEquipment");
        equipment = ProductInfo.equipments.Single( e => e.id == equipmentId );

        // Get player Boots from PlayerPrefs
        string bootsId = PlayerPrefs.GetString( selectedPlayerBootsKey, "DefaultBoots" );
        boots = ProductInfo.boots.Single( b => b.id == bootsId );

        // Get player Race from PlayerPrefs
        string playerSkinId = PlayerPrefs.GetString(selectedPlayerSkinKey, "DefaultSkin");
        race = ProductInfo.skins.Single( s => s.id == playerSkinId ).race;

        // Get player Crest from PlayerPrefs
        string crestId = PlayerPrefs.GetString(selectedPlayerCrestKey, "DefaultCrest");
        crest = ProductInfo.crests.Single( c => c.id == crestId );
    }

	/// <summary>
	/// The id is stored before the lookup, so an id that is not in ProductInfo is also read by the
	/// next Initialize.
	/// </summary>
	public void SetPlayerEquipment(string productId)
	{
		PlayerPrefs.SetString(selectedPlayerEquipmentKey, productId);

		// Get new Equipment from ProductInfo
		equipment = ProductInfo.equipments.Single( e => e.id == productId );
	}

    public void SetPlayerBoots(string productId)
    {
        PlayerPrefs.SetString(selectedPlayerBootsKey, productId);

        // Get new Boots from ProductInfo
        boots = ProductInfo.boots.Single( b => b.id == productId );
    }

    /// <summary>
    /// Only the race of the chosen skin is kept.
    /// </summary>
    public void SetPlayerSkin(string skinId)
    {
        PlayerPrefs.SetString(selectedPlayerSkinKey, skinId);

        // Get new Race from ProductInfo skins
        race = ProductInfo.skins.Single( r => r.id == skinId ).race;
    }

	public void SetPlayerCrest(string productId)
	{
		PlayerPrefs.SetString(selectedPlayerCrestKey, productId);

		// Get new Crest from ProductInfo
		crest = ProductInfo.crests.Single( c => c.id == productId );
	}

    public Race GetPlayerRace()
    {
        return race;
    }
}
