/*
 * Static lookup table that gives each of ten Race values integer-valued options for skin type,
 * hair style and hair colour. RaceData holds three maps, keyed by TeamSkinType, HairType and
 * Color, and each maps an option to an int. RaceInfo.races builds one RaceData per race in a
 * static initializer that runs when the class is first used. Nothing here reads the maps or
 * chooses from them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A plain container filled by the object initializers below; a property left unset stays null, and
/// every entry below sets all three.
/// </summary>
public class RaceData {
    /// <summary>
    /// Although the names say percentages, none of the maps below sums to 100. NordicAlt has White
    /// 3 and BlackLight 1, a total of 4; read as shares of that total, White is 3/4 = 75%. A
    /// single-entry map such as European {White, 1} leaves one option whatever its number.
    /// </summary>
    public Dictionary<TeamSkinType, int> skinsPercentages { get; set; }
    /// <summary>
    /// Hair example: EuropeanAlt has Bald 1, Shaved 5, MidLong 7 and Ponytail 3, a total of 16, so
    /// as shares MidLong is 7/16 = 43.75% and Bald 1/16 = 6.25%.
    /// </summary>
    public Dictionary<HairType, int> hairsPercentages { get; set; }
    /// <summary>
    /// Keyed by UnityEngine.Color, whose equality compares its float components exactly; the same
    /// literal repeated in different races is computed the same way and so yields equal keys.
    /// Channels are written as a byte value over 255 to land in the 0..1 range Color expects, and
    /// the alpha written 255/255f is also 1f because an int divided by a float is float division.
    /// </summary>
    public Dictionary<Color, int> hairColorsPercentages { get; set; }
}

/// <summary>
/// Holds data only, with no methods; callers index races directly.
/// </summary>
public static class RaceInfo
{
    /// <summary>
    /// Collection initializers call Add for each pair, so a repeated Race, or a repeated key inside
    /// any inner map, throws ArgumentException during type initialization, which surfaces as
    /// TypeInitializationException on first access to RaceInfo. A Race with no entry here makes
    /// races[race] throw KeyNotFoundException, while TryGetValue returns false instead. Each race
    /// gets its own RaceData and its own inner dictionaries, so changing one race's maps at runtime
    /// leaves the others untouched.
    /// </summary>
    public static Dictionary<Race, RaceData> races = new Dictionary<Race, RaceData> {
        { Race.European, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.White, 1 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.Spikey, 2 },
                { HairType.MidLong, 2 },
                { HairType.AfroShort, 2 },
                { HairType.Mohawk, 2 },
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(14f/255f, 17f/255f, 17f/255f, 255f/255f), 1 }, // very dark brown, nearly black
                { new Color(35f/255f, 43f/255f, 43f/255f, 255f/255f), 2 }, // dark brown
                { new Color(53f/255f, 56f/255f, 57f/255f, 255/255f), 1 }, // between brown and dark
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 2 }, // light brown
            }
        }},
        { Race.EuropeanAlt, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.WhiteLight, 3 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.Bald, 1 },
                { HairType.Shaved, 5 },
                { HairType.MidLong, 7 },
                { HairType.Ponytail, 3 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
                { new Color(212f/255f, 192f/255f, 130f/255f, 255f/255f), 1 }, // whitish
                { new Color(223f/255f, 204f/255f, 145f/255f, 255/255f), 1 }, // between brondish dark and white
                { new Color(238f/255f, 218f/255f, 154f/255f, 255f/255f), 1 }, // brondish dark
            }
        }},
        { Race.Asian, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.Asian, 1 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.MidLong, 2 },
                { HairType.AfroLong, 1 },
                { HairType.Ponytail, 1 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(14f/255f, 17f/255f, 17f/255f, 255f/255f), 1 }, // very dark brown, nearly black
                { new Color(35f/255f, 43f/255f, 43f/255f, 255f/255f), 1 }, // dark brown
                { new Color(53f/255f, 56f/255f, 57f/255f, 255/255f), 1 }, // between brown and dark
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
            }
        }},
        { Race.AsianAlt, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.AsianLight, 1 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.Bald, 1 },
                { HairType.Shaved, 3 },
                { HairType.Mohawk, 3 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
                { new Color(212f/255f, 192f/255f, 130f/255f, 255f/255f), 1 }, // whitish
                { new Color(223f/255f, 204f/255f, 145f/255f, 255/255f), 1 }, // between brondish dark and white
                { new Color(238f/255f, 218f/255f, 154f/255f, 255f/255f), 1 }, // brondish dark
            }
        }},
        { Race.African, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.Black, 1 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.AfroLong, 1 },
                { HairType.AfroShort, 2 },
                { HairType.Bald, 1 },
                { HairType.Dreads, 2 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(14f/255f, 17f/255f, 17f/255f, 255f/255f), 1 }, // very dark brown, nearly black
                { new Color(35f/255f, 43f/255f, 43f/255f, 255f/255f), 1 }, // dark brown
                { new Color(53f/255f, 56f/255f, 57f/255f, 255/255f), 1 }, // between brown and dark
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
            }
        }},
        { Race.AfricanAlt, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.BlackLight, 1 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.AfroLong, 2 },
                { HairType.AfroShort, 1 },
                { HairType.Bald, 1 },
                { HairType.Shaved, 1 },
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
                { new Color(212f/255f, 192f/255f, 130f/255f, 255f/255f), 1 }, // whitish
            }
        }},
        { Race.Latino, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.Brown, 2 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.MidLong, 1 },
                { HairType.AfroLong, 2 },
                { HairType.Ponytail, 1 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(14f/255f, 17f/255f, 17f/255f, 255f/255f), 1 }, // very dark brown, nearly black
                { new Color(35f/255f, 43f/255f, 43f/255f, 255f/255f), 1 }, // dark brown
                { new Color(53f/255f, 56f/255f, 57f/255f, 255/255f), 1 }, // between brown and dark
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
            }
        }},
        { Race.LatinoAlt, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.BrownLight, 2 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.Bald, 1 },
                { HairType.Shaved, 4 },
                { HairType.Spikey, 5 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
                { new Color(212f/255f, 192f/255f, 130f/255f, 255f/255f), 1 }, // whitish
                { new Color(223f/255f, 204f/255f, 145f/255f, 255/255f), 1 }, // between brondish dark and white
                { new Color(238f/255f, 218f/255f, 154f/255f, 255f/255f), 1 }, // brondish dark
            }
        }},
        { Race.Nordic, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.WhiteLight, 3 }
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.Spikey, 2 },
                { HairType.MidLong, 2 },
                { HairType.AfroShort, 1 }
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(212f/255f, 192f/255f, 130f/255f, 255f/255f), 1 }, // whitish
                { new Color(223f/255f, 204f/255f, 145f/255f, 255/255f), 1 }, // between brondish dark and white
                { new Color(238f/255f, 218f/255f, 154f/255f, 255f/255f), 1 }, // brondish dark
            }
        }},
        { Race.NordicAlt, new RaceData {
            skinsPercentages = new Dictionary<TeamSkinType, int> {
                { TeamSkinType.White, 3 },
                { TeamSkinType.BlackLight, 1 },
            },
            hairsPercentages = new Dictionary<HairType, int> {
                { HairType.MidLong, 2 },
                { HairType.AfroLong, 1 },
                { HairType.Ponytail, 1 },
            },
            hairColorsPercentages = new Dictionary<Color, int> {
                { new Color(147f/255f, 51f/255f, 4f/255f, 255/255f), 1 }, // between fairer brown and redish
                { new Color(189f/255f, 92f/255f, 20f/255f, 255/255f), 1 }, // light brown
                { new Color(35f/255f, 43f/255f, 43f/255f, 255f/255f), 1 }, // dark brown
            }
        }},
    };
}
