/// <summary>
/// Holds the game's level table as one static array of LevelInfo records, built by an object
/// initializer the first time the class is used and then read in place. Each record ties a scene
/// name to an equipment id, a race, a stadium name and three missions. A few records also set a
/// star threshold or a perk id. The class has no methods and no lookup by name, so other code
/// reaches a level through this array and its index. Nothing here checks the data; any mistyped
/// scene, equipment or stadium string is kept as written.
/// </summary>
public class LevelInfoRepository {

/// <summary>
/// The array's order is the only order this table gives: entries carry no field that names their
/// position, so inserting, removing or moving an entry shifts the index of every entry after it.
/// Scene names here are all different, but equipment ids and stadium names repeat (for example
/// BrazilEquipment appears on many later entries), so neither can serve as a key. The field is
/// static and not readonly, so an assignment anywhere replaces the table for every reader. Every
/// entry lists three MissionInfo items. Missions such as GoalFromOutsideTheArea or PostAndGoal
/// leave required unset, while counted or timed ones set it.
/// </summary>
public static LevelInfo[] levels = new LevelInfo[]{
    new LevelInfo{
        // The first entry uses a scene named TutorialStart, and its Score target of 5000 is the
        // smallest in the table; later Score targets range from 12000 up to 120000. Like most
        // entries it sets neither stopperStars nor unlockedPerkId. Only six entries set
        // stopperStars, and their values rise down the array as 15, 30, 45, 65, 85 and 110. Five
        // entries set unlockedPerkId, one each for Slowdown, Freeze, Fireball, Magnet and
        // EasyCombo. When adding a level, copy this shape and set those two fields only where a
        // threshold or a perk is meant to apply.
        sceneName = "TutorialStart",
        equipmentId = "LevanteEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.FirstPass},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.Score, required = 5000},
        },
		race = Race.European,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Xevi_StageE01",
        equipmentId = "RayoEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 35000}
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "Stage 1",
        equipmentId = "BetisEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.Score, required = 12000}
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "StageX03",
        equipmentId = "EspanyolEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 20000}
        },
		race = Race.European,
		stadiumName = "StadiumGrass03"
    },
    new LevelInfo{
        sceneName = "StageX05",
        equipmentId = "RealSociedadEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 30000}
        },
		race = Race.EuropeanAlt,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Stage 4",
        equipmentId = "SevillaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 9},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 30000}
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "StageX02",
        equipmentId = "AtleticoBilbaoEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 30000}
        },
		race = Race.European,
		stadiumName = "StadiumGround"
    },
    new LevelInfo{
        sceneName = "Franky_W1L4",
        equipmentId = "AtleticoMadridEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
			new MissionInfo(){ missionType = MissionType.Score, required = 30000}
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "Stage 2",
        equipmentId = "RealMadridEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 25000}
        },
		race = Race.European,
		stadiumName = "StadiumGrass03"
    },
    new LevelInfo{
        sceneName = "David_W1_L5",
        equipmentId = "BarcelonaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 5 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 6},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.EuropeanAlt,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Xevi_StageGraze",
        equipmentId = "ToulouseEquipment",
		stopperStars = 15,
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 4 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 10},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
        },
		race = Race.African,
		stadiumName = "StadiumGrass04"
    },
    new LevelInfo{
        sceneName = "StageX08",
        equipmentId = "BordeauxEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
			new MissionInfo(){ missionType = MissionType.Score, required = 18000}
        },
		race = Race.NordicAlt,
		stadiumName = "StadiumGround02"
    },
    new LevelInfo{
        sceneName = "StageX04",
        equipmentId = "MontpellierEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
        },
		race = Race.European,
		stadiumName = "StadiumGrass05"
    },
    new LevelInfo{
        sceneName = "Xevi_StageE03",
        equipmentId = "OlympiqueMarseilleEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 6},
            new MissionInfo(){ missionType = MissionType.LongPass, required = 1 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGround02"
    },
    new LevelInfo{
        sceneName = "David_Level_08-copia",
        equipmentId = "LilleEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 30000}
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass05",
		unlockedPerkId = PerkId.Slowdown,
    },
    new LevelInfo{
        sceneName = "StageX06",
        equipmentId = "SaintEtienneEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 2 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 50000}
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "David_Level_07",
        equipmentId = "NiceEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 12},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "Franky_W3L1",
        equipmentId = "LyonEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 2 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 25000}
        },
		race = Race.European,
		stadiumName = "StadiumGrass03"
    },
    new LevelInfo{
        sceneName = "StageX01",
        equipmentId = "MonacoEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 50000}
        },
		race = Race.Nordic,
		stadiumName = "StadiumGrass04"
    },
    new LevelInfo{
        sceneName = "David_W2_L1",
        equipmentId = "PsgEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 20000}
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass05"
    },
    new LevelInfo{
        sceneName = "StageX07",
        equipmentId = "CorkEquipment",
		stopperStars = 30,
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 5 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 70000}
        },
		race = Race.European,
		stadiumName = "StadiumGrass06"
    },
    new LevelInfo{
        sceneName = "Stage 5",
        equipmentId = "DundalkEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "W3_L4",
        equipmentId = "EvertonEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal}
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass04"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX05",
        equipmentId = "RangersEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.African,
		stadiumName = "StadiumGrass03"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX02",
        equipmentId = "CelticEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 7},
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass07",
		unlockedPerkId = PerkId.Freeze
    },
    new LevelInfo{
        sceneName = "David_W3_L2",
        equipmentId = "ManchesterUnitedEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.Pass, required = 9 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
        },
		race = Race.Asian,
		stadiumName = "StadiumGround02"
    },
    new LevelInfo{
        sceneName = "Xevi_W3L7",
        equipmentId = "ChelseaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 4 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 6},
        },
		race = Race.Nordic,
		stadiumName = "StadiumGrass06"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX07",
        equipmentId = "LiverpoolEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.LongPass, required = 4 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 2 },
        },
		race = Race.AsianAlt,
		stadiumName = "StadiumGrass07"
    },
    new LevelInfo{
        sceneName = "StageX10",
        equipmentId = "ArsenalEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
        },
		race = Race.AfricanAlt,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX12",
        equipmentId = "ManchesterCityEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 6 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "Xevi_StageCombo",
        equipmentId = "RealMadridEquipment",
		stopperStars = 45,
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 5 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 60000}
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumGround"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX08",
        equipmentId = "ManchesterCityEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 5 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.Latino,
		stadiumName = "StadiumDesert"
    },
    new LevelInfo{
        sceneName = "Franky_W2L9",
        equipmentId = "PsgEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
            new MissionInfo(){ missionType = MissionType.Combo, required = 4 },
        },
		race = Race.NordicAlt,
		stadiumName = "StadiumGround"
    },
    new LevelInfo{
        sceneName = "Franky_W2L8",
        equipmentId = "BarcelonaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.Combo, required = 3 },
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "Franky_W3L8",
        equipmentId = "ArsenalEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.Score, required = 60000}
        },
		race = Race.African,
		stadiumName = "StadiumGrass",
		unlockedPerkId = PerkId.Fireball,
    },
    new LevelInfo{
        sceneName = "Xevi_StageX11",
        equipmentId = "MilanEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 5 },
            new MissionInfo(){ missionType = MissionType.Pass, required = 6 },
            new MissionInfo(){ missionType = MissionType.Combo, required = 5 },
        },
		race = Race.European,
		stadiumName = "StadiumDesert02"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX10",
        equipmentId = "AtleticoMadridEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
			new MissionInfo(){ missionType = MissionType.Score, required = 60000}
        },
		race = Race.Nordic,
		stadiumName = "StadiumGrass03"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX06",
        equipmentId = "JuventusEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal}
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumDesert"
    },
    new LevelInfo{
        sceneName = "Xevi_W3L9",
        equipmentId = "LyonEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Graze, required = 2 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.Score, required = 60000}
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass05"
    },
    new LevelInfo{
        sceneName = "W3_L5",
        equipmentId = "BayernEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 14},
            new MissionInfo(){ missionType = MissionType.Pass, required = 5 },
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass04"
    },
    new LevelInfo{
        sceneName = "Franky_W3L6",
        equipmentId = "HongKongEquipment",
		stopperStars = 65,
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 2 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
        },
		race = Race.AsianAlt,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX03",
        equipmentId = "USAEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 10},
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass06"
    },
    new LevelInfo{
        sceneName = "Franky_W2L10",
        equipmentId = "GermanyEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.Graze, required = 2 },
            new MissionInfo(){ missionType = MissionType.Combo, required = 2 },
        },
		race = Race.NordicAlt,
		stadiumName = "StadiumGrass07"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX04",
        equipmentId = "NigeriaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 2 },
            new MissionInfo(){ missionType = MissionType.Pass, required = 4 },
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass05"
    },
    new LevelInfo{
        sceneName = "Franky_W4L1",
        equipmentId = "NetherlandsEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 5 },
        },
		race = Race.Nordic,
		stadiumName = "StadiumGrass03",
		unlockedPerkId = PerkId.Magnet,
    },
    new LevelInfo{
        sceneName = "Stage 12",
        equipmentId = "ItaliaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.Score, required = 100000}
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "W3_L6",
        equipmentId = "MexicoEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 5 },
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass04"
    },
    new LevelInfo{
        sceneName = "Xevi_W4L1",
        equipmentId = "HongKongEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 4 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 5 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 4 },
        },
		race = Race.Asian,
		stadiumName = "StadiumGrass02"
    },
    new LevelInfo{
        sceneName = "Xevi_W4L6",
        equipmentId = "SpainEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
        },
		race = Race.LatinoAlt,
		stadiumName = "StadiumGrass"
    },
    new LevelInfo{
        sceneName = "Stage X4",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 5 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 11},
        },
		race = Race.AfricanAlt,
		stadiumName = "Stadium"
    },
    new LevelInfo{
        sceneName = "Xevi_StageX09",
        equipmentId = "PsgEquipment",
		stopperStars = 85,
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 14},
        },
		race = Race.Latino,
		stadiumName = "StadiumGrass02",
    },
    new LevelInfo{
        sceneName = "Stage X1",
        equipmentId = "RangersEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 3 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.Combo, required = 4 },
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass",
    },
    new LevelInfo{
        sceneName = "Xevi_WXL3",
        equipmentId = "ManchesterCityEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass05",
    },
    new LevelInfo{
        sceneName = "Stage 11_2",
        equipmentId = "AtleticoMadridEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
			new MissionInfo(){ missionType = MissionType.Score, required = 35000}
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGround",
    },
    new LevelInfo{
        sceneName = "Stage X5",
        equipmentId = "ArsenalEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 6 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass06",
    },
    new LevelInfo{
        sceneName = "Franky_W4L7",
        equipmentId = "MexicoEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass03",
    },
    new LevelInfo{
        sceneName = "Stage 11_3",
        equipmentId = "BayernEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BreakFrozenRivals},
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 4 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass07",
    },
    new LevelInfo{
        sceneName = "Santi_X1",
        equipmentId = "RealMadridEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 3 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 3 },
            new MissionInfo(){ missionType = MissionType.Combo, required = 2 },
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass02",
    },
    new LevelInfo{
        sceneName = "Xevi_WXL2",
        equipmentId = "BarcelonaEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 4 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 3 },
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass05",
    },
    new LevelInfo{
        sceneName = "Xevi_WXL1",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 4 },
            new MissionInfo(){ missionType = MissionType.TimeLimit , required = 8},
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumGrass04",
    },
    new LevelInfo{
        sceneName = "StageLong05",
		stopperStars = 110,
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnGoalkeeper},
            new MissionInfo(){ missionType = MissionType.LongPass, required = 4},
            new MissionInfo(){ missionType = MissionType.PostAndGoal},
        },
		race = Race.AfricanAlt,
		stadiumName = "StadiumLong01",
    },
    new LevelInfo{
        sceneName = "StageLong01",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 10 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 3 },
            new MissionInfo(){ missionType = MissionType.TimeLimit, required = 13 },
        },
		race = Race.European,
		stadiumName = "StadiumLong01",
    },
    new LevelInfo{
        sceneName = "StageLong02",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 6 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 4 },
            new MissionInfo(){ missionType = MissionType.BurnRivals, required = 2 },
        },
		race = Race.Latino,
		stadiumName = "StadiumLong01",
    },
    new LevelInfo{
        sceneName = "David_W3_L10",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 2 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 6 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
        },
		race = Race.Asian,
		stadiumName = "Stadium",
    },
    new LevelInfo{
        sceneName = "Santi_X2",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 5 },
            new MissionInfo(){ missionType = MissionType.Graze, required = 5 },
            new MissionInfo(){ missionType = MissionType.Score, required = 120000}
        },
		race = Race.African,
		stadiumName = "StadiumGrass04",
		unlockedPerkId = PerkId.EasyCombo
    },
    new LevelInfo{
        sceneName = "StageLong04",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 6 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 6 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 4 },
        },
		race = Race.EuropeanAlt,
		stadiumName = "StadiumLong01",
    },
    new LevelInfo{
        sceneName = "Santi_X4",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 2 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 6 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
        },
		race = Race.Latino,
		stadiumName = "Stadium",
    },
    new LevelInfo{
        sceneName = "StageLong03",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Pass, required = 2 },
            new MissionInfo(){ missionType = MissionType.CauseSlidetackle, required = 6 },
            new MissionInfo(){ missionType = MissionType.LongPass, required = 2 },
        },
		race = Race.Asian,
		stadiumName = "StadiumLong02",
    },
    new LevelInfo{
        sceneName = "Franky_W5L2",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.BurnGoalkeeper},
            new MissionInfo(){ missionType = MissionType.Pass, required = 5 },
            new MissionInfo(){ missionType = MissionType.GoalFromOutsideTheArea},
        },
		race = Race.Nordic,
		stadiumName = "Stadium",
    },
    new LevelInfo{
        sceneName = "Santi_X3",
        equipmentId = "BrazilEquipment",
        missionsInfo = new MissionInfo[]{
            new MissionInfo(){ missionType = MissionType.Combo, required = 7 },
            new MissionInfo(){ missionType = MissionType.SecretPlay },
            new MissionInfo(){ missionType = MissionType.Graze, required = 5 },
        },
		race = Race.European,
		stadiumName = "StadiumGrass04",
    },
};

}
