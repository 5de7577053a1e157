/*
 * Holds the game's fixed catalogue of cosmetic items as four public static arrays: kits, boots,
 * player skins and crests, each entry built with an object initializer. Entries point to their art
 * only by texture-name strings, so the textures are looked up by whatever code reads these arrays,
 * and a name is only useful if it matches an asset exactly. In every array the first entry is the
 * default item and is marked purchased, and all the skins are marked purchased. The arrays share
 * no state and need no call order, because the static field initializers fill them before any
 * field is first read. UnityEngine is imported for the Color values in the kit palettes.
 */
using UnityEngine;

/// <summary>
/// A static class, so it is never instantiated and acts as a global data holder. The fields are
/// public and not readonly, so any code can reassign a whole array or change its entries, and
/// nothing here restores the values afterwards. Array order is the only ordering the class
/// provides. Adding an item at the end keeps every existing index the same, but inserting one in
/// the middle shifts the index of every later entry.
/// </summary>
public static class ProductInfo
{
    /// <summary>
    /// Kit table. Each entry has an id, a price, one to three Unity colors in mainColors, a shirt
    /// and shorts texture name, an alternate shirt and shorts pair, and an icon name. Only
    /// DefaultEquipment sets purchased, at price 0. The other entries leave purchased at the
    /// Equipment type's default, with prices from 500 to 10000. The alternate pair names another
    /// kit's textures: BarcelonaEquipment's alternate is RealMadridShirt and RealMadridShorts, and
    /// RealMadridEquipment's alternate is the Barcelona pair. Texture names do not always follow
    /// the id. DefaultEquipment wears RealMadridShorts, and PsgEquipment uses PSGShirt. Some
    /// entries, such as HawaiiEquipment, borrow ManchesterCityShorts. When editing art, match these
    /// strings exactly rather than deriving them from the id.
    /// </summary>
    public static Equipment[] equipments = new Equipment[]
    {
        new Equipment { id = "DefaultEquipment", price = 0, mainColors = new Color[] { Color.blue, Color.white }, purchased = true, shirtTextureName = "DefaultShirt", shortsTextureName = "RealMadridShorts", alternateShirtTextureName = "ManchesterUnitedShirt", alternateShortsTextureName = "ManchesterUnitedShorts", iconTextureName = "DefaultShirtIcon" },
        new Equipment { id = "MontpellierEquipment", price = 500, mainColors = new Color[] { Color.red, Color.blue }, shirtTextureName = "MontpellierShirt", shortsTextureName = "MontpellierShorts", alternateShirtTextureName = "CelticShirt", alternateShortsTextureName = "CelticShorts", iconTextureName = "MontpellierShirtIcon" },
        new Equipment { id = "BarcelonaEquipment", price = 6000, mainColors = new Color[] { Color.blue, Color.red }, shirtTextureName = "BarcelonaShirt", shortsTextureName = "BarcelonaShorts", alternateShirtTextureName = "RealMadridShirt", alternateShortsTextureName = "RealMadridShorts", iconTextureName = "BarcelonaShirtIcon" },
        new Equipment { id = "RealMadridEquipment", price = 6000, mainColors = new Color[] { Color.white }, shirtTextureName = "RealMadridShirt", shortsTextureName = "RealMadridShorts", alternateShirtTextureName = "BarcelonaShirt", alternateShortsTextureName = "BarcelonaShorts", iconTextureName = "RealMadridShirtIcon" },
        new Equipment { id = "JuventusEquipment", price = 6000, mainColors = new Color[] { Color.black, Color.white }, shirtTextureName = "JuventusShirt", shortsTextureName = "JuventusShorts", alternateShirtTextureName = "MexicoShirt", alternateShortsTextureName = "MexicoShorts", iconTextureName = "JuventusShirtIcon" },
        new Equipment { id = "AtleticoMadridEquipment", price = 5000, mainColors = new Color[] { Color.red, Color.white }, shirtTextureName = "AtleticoMadridShirt", shortsTextureName = "AtleticoMadridShorts", alternateShirtTextureName = "BarcelonaShirt", alternateShortsTextureName = "BarcelonaShorts", iconTextureName = "AtleticoMadridShirtIcon" },
        new Equipment { id = "LevanteEquipment", price = 6000, mainColors = new Color[] { Color.red, Color.blue }, shirtTextureName = "LevanteShirt", shortsTextureName = "LevanteShorts", alternateShirtTextureName = "VillarealShirt", alternateShortsTextureName = "VillarealShorts", iconTextureName = "LevanteShirtIcon" },
        new Equipment { id = "HongKongEquipment", price = 7000, mainColors = new Color[] { Color.red }, shirtTextureName = "HongKongShirt", shortsTextureName = "HongKongShorts", alternateShirtTextureName = "RealMadridShirt", alternateShortsTextureName = "RealMadridShorts", iconTextureName = "HongKongShirtIcon" },
        new Equipment { id = "ManchesterUnitedEquipment", price = 7000, mainColors = new Color[] { Color.red }, shirtTextureName = "ManchesterUnitedShirt", shortsTextureName = "ManchesterUnitedShorts", alternateShirtTextureName = "ManchesterCityShirt", alternateShortsTextureName = "ManchesterCityShorts", iconTextureName = "ManchesterUnitedShirtIcon" },
        new Equipment { id = "BrazilEquipment", price = 9000, mainColors = new Color[] { Color.yellow }, shirtTextureName = "BrazilShirt", shortsTextureName = "BrazilShorts", alternateShirtTextureName = "BarcelonaShirt", alternateShortsTextureName = "BarcelonaShorts", iconTextureName = "BrazilShirtIcon" },
        new Equipment { id = "NigeriaEquipment", price = 5000, mainColors = new Color[] { Color.green }, shirtTextureName = "NigeriaShirt", shortsTextureName = "NigeriaShorts", alternateShirtTextureName = "ManchesterUnitedShirt", alternateShortsTextureName = "ManchesterUnitedShorts", iconTextureName = "NigeriaShirtIcon" },
        new Equipment { id = "RayoEquipment", price = 500, mainColors = new Color[] { Color.white, Color.red }, shirtTextureName = "RayoShirt", shortsTextureName = "RayoShorts", alternateShirtTextureName = "EvertonShirt", alternateShortsTextureName = "EvertonShorts", iconTextureName = "RayoShirtIcon" },
        new Equipment { id = "ToulouseEquipment", price = 500, mainColors = new Color[] { Color.magenta, Color.white, Color.blue }, shirtTextureName = "ToulouseShirt", shortsTextureName = "ToulouseShorts", alternateShirtTextureName = "RangersShirt", alternateShortsTextureName = "RangersShorts", iconTextureName = "ToulouseShirtIcon" },
        new Equipment { id = "ChelseaEquipment", price = 6000, mainColors = new Color[] { Color.blue }, shirtTextureName = "ChelseaShirt", shortsTextureName = "ChelseaShorts", alternateShirtTextureName = "ArsenalShirt", alternateShortsTextureName = "ArsenalShorts", iconTextureName = "ChelseaShirtIcon" },
        new Equipment { id = "BayernEquipment", price = 10000, mainColors = new Color[] { Color.white, Color.red }, shirtTextureName = "BayernShirt", shortsTextureName = "BayernShorts", alternateShirtTextureName = "BrazilShirt", alternateShortsTextureName = "BrazilShorts", iconTextureName = "BayernShirtIcon" },
        new Equipment { id = "CelticEquipment", price = 500, mainColors = new Color[] { Color.green, Color.white }, shirtTextureName = "CelticShirt", shortsTextureName = "CelticShorts", alternateShirtTextureName = "LiverpoolShirt", alternateShortsTextureName = "LiverpoolShorts", iconTextureName = "CelticShirtIcon" },
        new Equipment { id = "SpainEquipment", price = 9000, mainColors = new Color[] { Color.red }, shirtTextureName = "SpainShirt", shortsTextureName = "SpainShorts", alternateShirtTextureName = "RealMadridShirt", alternateShortsTextureName = "RealMadridShorts", iconTextureName = "SpainShirtIcon" },
        new Equipment { id = "Bayern2Equipment", price = 10000, mainColors = new Color[] { Color.blue, Color.red }, shirtTextureName = "Bayern2Shirt", shortsTextureName = "Bayern2Shorts", alternateShirtTextureName = "BrazilShirt", alternateShortsTextureName = "BrazilShorts", iconTextureName = "Bayern2ShirtIcon" },
        new Equipment { id = "PsgEquipment", price = 8000, mainColors = new Color[] { Color.blue, Color.red }, shirtTextureName = "PSGShirt", shortsTextureName = "PSGShorts", alternateShirtTextureName = "BrazilShirt", alternateShortsTextureName = "BrazilShorts", iconTextureName = "PSGShirtIcon" },
        new Equipment { id = "ArsenalEquipment", price = 8000, mainColors = new Color[] { Color.red, Color.white }, shirtTextureName = "ArsenalShirt", shortsTextureName = "ArsenalShorts", alternateShirtTextureName = "ChelseaShirt", alternateShortsTextureName = "ChelseaShorts", iconTextureName = "ArsenalShirtIcon" },
        new Equipment { id = "LiverpoolEquipment", price = 7000, mainColors = new Color[] { Color.red }, shirtTextureName = "LiverpoolShirt", shortsTextureName = "LiverpoolShorts", alternateShirtTextureName = "EvertonShirt", alternateShortsTextureName = "EvertonShorts", iconTextureName = "LiverpoolShirtIcon" },
        new Equipment { id = "NetherlandsEquipment", price = 7000, mainColors = new Color[] { Color.red }, shirtTextureName = "NetherlandsShirt", shortsTextureName = "NetherlandsShorts", alternateShirtTextureName = "NigeriaShirt", alternateShortsTextureName = "NigeriaShorts", iconTextureName = "NetherlandsShirtIcon" },
        new Equipment { id = "MilanEquipment", price = 4000, mainColors = new Color[] { Color.black, Color.red }, shirtTextureName = "MilanShirt", shortsTextureName = "MilanShorts", alternateShirtTextureName = "JuventusShirt", alternateShortsTextureName = "JuventusShorts", iconTextureName = "MilanShirtIcon" },
        new Equipment { id = "GermanyEquipment", price = 8000, mainColors = new Color[] { Color.white }, shirtTextureName = "GermanyShirt", shortsTextureName = "GermanyShorts", alternateShirtTextureName = "BrazilShirt", alternateShortsTextureName = "BrazilShorts", iconTextureName = "GermanyShirtIcon" },
        new Equipment { id = "ItaliaEquipment", price = 8000, mainColors = new Color[] { Color.blue, Color.white }, shirtTextureName = "ItaliaShirt", shortsTextureName = "ItaliaShorts", alternateShirtTextureName = "MexicoShirt", alternateShortsTextureName = "MexicoShorts", iconTextureName = "ItaliaShirtIcon" },
        new Equipment { id = "MexicoEquipment", price = 9000, mainColors = new Color[] { Color.green }, shirtTextureName = "MexicoShirt", shortsTextureName = "MexicoShorts", alternateShirtTextureName = "RealMadridShirt", alternateShortsTextureName = "RealMadridShorts", iconTextureName = "MexicoShirtIcon" },
        new Equipment { id = "USAEquipment", price = 8000, mainColors = new Color[] { Color.red, Color.blue, Color.white }, shirtTextureName = "USAShirt", shortsTextureName = "USAShorts", alternateShirtTextureName = "SaintEtienneShirt", alternateShortsTextureName = "SaintEtienneShorts", iconTextureName = "USAShirtIcon" },
        new Equipment { id = "AtleticoBilbaoEquipment", price = 5000, mainColors = new Color[] { Color.red, Color.white }, shirtTextureName = "AtleticoBilbaoShirt", shortsTextureName = "AtleticoBilbaoShorts", alternateShirtTextureName = "NigeriaShirt", alternateShortsTextureName = "NigeriaShorts", iconTextureName = "AtleticoBilbaoShirtIcon" },
        new Equipment { id = "VillarealEquipment", price = 4000, mainColors = new Color[] { Color.yellow, Color.white }, shirtTextureName = "VillarealShirt", shortsTextureName = "VillarealShorts", alternateShirtTextureName = "LevanteShirt", alternateShortsTextureName = "LevanteShorts", iconTextureName = "VillarealShirtIcon" },
        new Equipment { id = "SevillaEquipment", price = 5000, mainColors = new Color[] { Color.white, Color.red }, shirtTextureName = "SevillaShirt", shortsTextureName = "SevillaShorts", alternateShirtTextureName = "BetisShirt", alternateShortsTextureName = "BetisShorts", iconTextureName = "SevillaShirtIcon" },
        new Equipment { id = "RealSociedadEquipment", price = 4000, mainColors = new Color[] { Color.white, Color.blue }, shirtTextureName = "RealSociedadShirt", shortsTextureName = "RealSociedadShorts", alternateShirtTextureName = "LilleShirt", alternateShortsTextureName = "LilleShorts", iconTextureName = "RealSociedadShirtIcon" },
        new Equipment { id = "EspanyolEquipment", price = 1000, mainColors = new Color[] { Color.white, Color.blue }, shirtTextureName = "EspanyolShirt", shortsTextureName = "EspanyolShorts", alternateShirtTextureName = "VillarealShirt", alternateShortsTextureName = "VillarealShorts", iconTextureName = "EspanyolShirtIcon" },
        new Equipment { id = "BetisEquipment", price = 3000, mainColors = new Color[] { Color.white, Color.green }, shirtTextureName = "BetisShirt", shortsTextureName = "BetisShorts", alternateShirtTextureName = "LilleShirt", alternateShortsTextureName = "LilleShorts", iconTextureName = "BetisShirtIcon" },
        new Equipment { id = "MonacoEquipment", price = 7000, mainColors = new Color[] { Color.white, Color.red }, shirtTextureName = "MonacoShirt", shortsTextureName = "MonacoShorts", alternateShirtTextureName = "RealMadridShirt", alternateShortsTextureName = "RealMadridShorts", iconTextureName = "MonacoShirtIcon" },
        new Equipment { id = "LyonEquipment", price = 5000, mainColors = new Color[] { Color.white, Color.blue }, shirtTextureName = "LyonShirt", shortsTextureName = "LyonShorts", alternateShirtTextureName = "SaintEtienneShirt", alternateShortsTextureName = "SaintEtienneShorts", iconTextureName = "LyonShirtIcon" },
        new Equipment { id = "NiceEquipment", price = 5000, mainColors = new Color[] { Color.black, Color.red }, shirtTextureName = "NiceShirt", shortsTextureName = "NiceShorts", alternateShirtTextureName = "RealSociedadShirt", alternateShortsTextureName = "RealSociedadShorts", iconTextureName = "NiceShirtIcon" },
        new Equipment { id = "SaintEtienneEquipment", price = 4000, mainColors = new Color[] { Color.green, Color.white }, shirtTextureName = "SaintEtienneShirt", shortsTextureName = "SaintEtienneShorts", alternateShirtTextureName = "HongKongShirt", alternateShortsTextureName = "HongKongShorts", iconTextureName = "SaintEtienneShirtIcon" },
        new Equipment { id = "LilleEquipment", price = 3000, mainColors = new Color[] { Color.red }, shirtTextureName = "LilleShirt", shortsTextureName = "LilleShorts", alternateShirtTextureName = "ItaliaShirt", alternateShortsTextureName = "ItaliaShorts", iconTextureName = "LilleShirtIcon" },
        new Equipment { id = "OlympiqueMarseilleEquipment", price = 2000, mainColors = new Color[] { Color.white, Color.blue }, shirtTextureName = "OlympiqueMarseilleShirt", shortsTextureName = "OlympiqueMarseilleShorts", alternateShirtTextureName = "VillarealShirt", alternateShortsTextureName = "VillarealShorts", iconTextureName = "OlympiqueMarseilleShirtIcon" },
        new Equipment { id = "StupidEquipment", price = 1500, mainColors = new Color[] { Color.black, Color.white }, shirtTextureName = "StupidShirt", shortsTextureName = "ManchesterCityShorts", alternateShirtTextureName = "ManchesterShirt", alternateShortsTextureName = "ManchesterShorts", iconTextureName = "StupidShirtIcon" },
        new Equipment { id = "BordeauxEquipment", price = 2000, mainColors = new Color[] { Color.white, Color.blue }, shirtTextureName = "BordeauxShirt", shortsTextureName = "BordeauxShorts", alternateShirtTextureName = "LiverpoolShirt", alternateShortsTextureName = "LiverpoolShorts", iconTextureName = "BordeauxShirtIcon" },
        new Equipment { id = "CorkEquipment", price = 5000, mainColors = new Color[] { Color.green, Color.white }, shirtTextureName = "CorkShirt", shortsTextureName = "CorkShorts", alternateShirtTextureName = "LilleShirt", alternateShortsTextureName = "LilleShorts", iconTextureName = "CorkShirtIcon" },
        new Equipment { id = "DundalkEquipment", price = 5000, mainColors = new Color[] { Color.white }, shirtTextureName = "DundalkShirt", shortsTextureName = "DundalkShorts", alternateShirtTextureName = "CorkShirt", alternateShortsTextureName = "CorkShorts", iconTextureName = "DundalkShirtIcon" },
        new Equipment { id = "EvertonEquipment", price = 5000, mainColors = new Color[] { Color.blue }, shirtTextureName = "EvertonShirt", shortsTextureName = "EvertonShorts", alternateShirtTextureName = "LiverpoolShirt", alternateShortsTextureName = "LiverpoolShorts", iconTextureName = "EvertonShirtIcon" },
        new Equipment { id = "RangersEquipment", price = 5000, mainColors = new Color[] { Color.blue, Color.white }, shirtTextureName = "RangersShirt", shortsTextureName = "RangersShorts", alternateShirtTextureName = "AtleticoBilbaoShirt", alternateShortsTextureName = "AtleticoBilbaoShorts", iconTextureName = "RangersShirtIcon" },
        new Equipment { id = "ManchesterCityEquipment", price = 5000, mainColors = new Color[] { Color.blue, Color.white }, shirtTextureName = "ManchesterCityShirt", shortsTextureName = "ManchesterCityShorts", alternateShirtTextureName = "ArsenalShirt", alternateShortsTextureName = "ArsenalShorts", iconTextureName = "ManchesterCityShirtIcon" },
        new Equipment { id = "HawaiiEquipment", price = 500, mainColors = new Color[] { Color.blue, Color.white, Color.green }, shirtTextureName = "HawaiiShirt", shortsTextureName = "ManchesterCityShorts", alternateShirtTextureName = "ArsenalShirt", alternateShortsTextureName = "ArsenalShorts", iconTextureName = "HawaiiShirtIcon" }
    };

    /// <summary>
    /// Boot table. In every entry the id equals textureName, and iconTextureName is that name with
    /// Icon appended, for example BlueBoots and BlueBootsIcon. DefaultBoots is the only entry
    /// marked purchased. It sets no price, so it keeps the Boot type's default price. The five
    /// Basic colour variants cost 500 each, while BlueBoots and OrangeBoots cost 1000. The other
    /// boots set purchased to false explicitly, so each starts unowned unless code elsewhere
    /// changes the flag.
    /// </summary>
    public static Boot[] boots = new Boot[]
    {
        new Boot { id = "DefaultBoots", purchased = true, textureName = "DefaultBoots", iconTextureName = "DefaultBootsIcon"},
        new Boot { id = "BasicBlueBoots", purchased = false, price = 500, textureName = "BasicBlueBoots", iconTextureName = "BasicBlueBootsIcon"},
        new Boot { id = "BasicGreyBoots", purchased = false, price = 500, textureName = "BasicGreyBoots", iconTextureName = "BasicGreyBootsIcon"},
        new Boot { id = "BasicOrangeBoots", purchased = false, price = 500, textureName = "BasicOrangeBoots", iconTextureName = "BasicOrangeBootsIcon"},
        new Boot { id = "BasicRedBoots", purchased = false, price = 500, textureName = "BasicRedBoots", iconTextureName = "BasicRedBootsIcon"},
        new Boot { id = "BasicYellowBoots", purchased = false, price = 500, textureName = "BasicYellowBoots", iconTextureName = "BasicYellowBootsIcon"},
        new Boot { id = "BlueBoots", purchased = false, price = 1000, textureName = "BlueBoots", iconTextureName = "BlueBootsIcon"},
        new Boot { id = "OrangeBoots", purchased = false, price = 1000, textureName = "OrangeBoots", iconTextureName = "OrangeBootsIcon"}
    };

    /// <summary>
    /// Skin table. Unlike the other tables, entries carry no price or texture name. Each one maps
    /// an id to a Race value and an icon, and every entry is marked purchased, so all skins are
    /// available from the start. Each Race value here appears exactly once, paired with its own
    /// icon. The id does not always match the icon. DefaultSkin uses Race.European and
    /// EuropeanSkinIcon, so code must read the race and icon fields instead of deriving them from
    /// the id.
    /// </summary>
    public static PlayerSkin[] skins = new PlayerSkin[]
    {
        new PlayerSkin { id = "DefaultSkin", purchased = true, race = Race.European, iconTextureName = "EuropeanSkinIcon" },
        new PlayerSkin { id = "EuropeanAltSkin", purchased = true, race = Race.EuropeanAlt, iconTextureName = "EuropeanAltSkinIcon" },
        new PlayerSkin { id = "AfricanSkin", purchased = true, race = Race.African, iconTextureName = "AfricanSkinIcon" },
        new PlayerSkin { id = "AfricanAltSkin", purchased = true, race = Race.AfricanAlt, iconTextureName = "AfricanAltSkinIcon" },
        new PlayerSkin { id = "AsianSkin", purchased = true, race = Race.Asian, iconTextureName = "AsianSkinIcon" },
        new PlayerSkin { id = "AsianAltSkin", purchased = true, race = Race.AsianAlt, iconTextureName = "AsianAltSkinIcon" },
        new PlayerSkin { id = "LatinoSkin", purchased = true, race = Race.Latino, iconTextureName = "LatinoSkinIcon" },
        new PlayerSkin { id = "LatinoAltSkin", purchased = true, race = Race.LatinoAlt, iconTextureName = "LatinoAltSkinIcon" }
    };

    /// <summary>
    /// Crest table. DefaultCrest is the only entry whose id differs from its texture: it uses
    /// PalamosCrest and PalamosCrestIcon. Every other crest uses its id as the texture name, with
    /// Icon appended for the icon. Only the default is purchased, and it sets no price. The other
    /// crests cost between 50 (ItaliaCrest) and 1000 (BrazilCrest and PrideCrest). They are not
    /// sorted by price, so any price-ordered display has to sort them itself rather than rely on
    /// array order.
    /// </summary>
    public static Crest[] crests = new Crest[]
    {
        new Crest { id = "DefaultCrest", purchased = true, textureName = "PalamosCrest", iconTextureName = "PalamosCrestIcon" },
        new Crest { id = "BrazilCrest", purchased = false, price = 1000, textureName = "BrazilCrest", iconTextureName = "BrazilCrestIcon" },
        new Crest { id = "PSGCrest", purchased = false, price = 800, textureName = "PSGCrest", iconTextureName = "PSGCrestIcon" },
        new Crest { id = "BayernCrest", purchased = false, price = 800, textureName = "BayernCrest", iconTextureName = "BayernCrestIcon" },
        new Crest { id = "ChelseaCrest", purchased = false, price = 500, textureName = "ChelseaCrest", iconTextureName = "ChelseaCrestIcon" },
        new Crest { id = "ArsenalCrest", purchased = false, price = 500, textureName = "ArsenalCrest", iconTextureName = "ArsenalCrestIcon" },
        new Crest { id = "ItaliaCrest", purchased = false, price = 50, textureName = "ItaliaCrest", iconTextureName = "ItaliaCrestIcon" },
        new Crest { id = "JuventusCrest", purchased = false, price = 300, textureName = "JuventusCrest", iconTextureName = "JuventusCrestIcon" },
        new Crest { id = "LiverpoolCrest", purchased = false, price = 700, textureName = "LiverpoolCrest", iconTextureName = "LiverpoolCrestIcon" },
        new Crest { id = "ManchesterCrest", purchased = false, price = 500, textureName = "ManchesterCrest", iconTextureName = "ManchesterCrestIcon" },
        new Crest { id = "MexicoCrest", purchased = false, price = 250, textureName = "MexicoCrest", iconTextureName = "MexicoCrestIcon" },
        new Crest { id = "RedRockCrest", purchased = false, price = 250, textureName = "RedRockCrest", iconTextureName = "RedRockCrestIcon" },
        new Crest { id = "MilanCrest", purchased = false, price = 400, textureName = "MilanCrest", iconTextureName = "MilanCrestIcon" },
        new Crest { id = "PrideCrest", purchased = false, price = 1000, textureName = "PrideCrest", iconTextureName = "PrideCrestIcon" }
    };
}
