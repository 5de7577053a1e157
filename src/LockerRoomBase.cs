using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// What a team wears: kit, boots, race and crest, chosen once by the subclass's Initialize when
/// this wakes. The skin, hair and hair colour of each player dressed are picked from the race,
/// each option as often as RaceInfo weighs it.
/// </summary>
public abstract class LockerRoomBase : MonoBehaviour
{
    protected TextureRepository repo = new TextureRepository();

    public Equipment equipment { get; set; }
    protected Boot boots;
    protected Race race;
    protected Crest crest;

    protected abstract void Initialize();

    /// <summary>
    /// Read from the current race, so a race changed after Initialize is honoured.
    /// </summary>
    protected List<TeamSkinType> skinTypes
    {
        get
        {
            return Weighted(RaceInfo.races[race].skinsPercentages);
        }
    }

    protected List<HairType> hairs
    {
        get
        {
            return Weighted(RaceInfo.races[race].hairsPercentages);
        }
    }

    protected List<Color> hairColors
    {
        get
        {
            return Weighted(RaceInfo.races[race].hairColorsPercentages);
        }
    }

    void Awake()
    {
        Initialize();
    }

    /// <summary>
    /// A locker room that sits on a model (the menus' player or rival) dresses it; in a match it
    /// sits on the GameController and PlayerManager dresses the players.
    /// </summary>
    void Start()
    {
        SkinnedMeshRenderer model = GetComponent<SkinnedMeshRenderer>();

        if (model != null)
            EquipPlayer(model);
    }

    /// <summary>
    /// Needs at least 7 materials: 0 skin, 1 shirt, 2 shorts, 3 boots, 5 crest, 6 hair. Material 4,
    /// the face, is left alone.
    /// </summary>
    public void EquipPlayer(SkinnedMeshRenderer playerRenderer)
    {
        List<TeamSkinType> skins = skinTypes;

        playerRenderer.materials[0].mainTexture = repo.GetSkin(skins[Random.Range(0, skins.Count)] + "Skin");
        playerRenderer.materials[1].mainTexture = repo.GetShirt(equipment.shirtTextureName);
        playerRenderer.materials[2].mainTexture = repo.GetShorts(equipment.shortsTextureName);
        playerRenderer.materials[3].mainTexture = GetBoots();
        playerRenderer.materials[5].mainTexture = repo.GetCrest(crest.textureName);
        playerRenderer.materials[6].mainTexture = GetHair();
        playerRenderer.materials[6].SetColor("_EmisColor", GetHairColor());
    }

    protected Texture GetBoots()
    {
        return repo.GetBoots(boots.textureName);
    }

    protected Texture GetHair()
    {
        List<HairType> hairTypes = hairs;
        return repo.GetHair(hairTypes[Random.Range(0, hairTypes.Count)] + "Hair");
    }

    protected Color GetHairColor()
    {
        List<Color> colors = hairColors;
        return colors[Random.Range(0, colors.Count)];
    }

    /// <summary>
    /// Each key repeated as many times as its weight, so a uniform pick from the list is weighted.
    /// </summary>
    private static List<T> Weighted<T>(Dictionary<T, int> weights)
    {
        List<T> list = new List<T>();
        foreach (KeyValuePair<T, int> weight in weights)
        {
            for (int i = 0; i < weight.Value; i++)
                list.Add(weight.Key);
        }
        return list;
    }
}
