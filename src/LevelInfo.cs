/// <summary>
/// Describes a level: its scene name, missions, stopperStars value, and the perk, race, equipment
/// and stadium linked to it.
/// </summary>
public class LevelInfo {
    public MissionInfo[] missionsInfo { get; set; }
    public string sceneName { get; set; }
    public int stopperStars { get; set; }

    public PerkId unlockedPerkId { get; set; }
    public Race race { get; set; }
    public string equipmentId { get; set; }

    public string stadiumName { get; set; }
}
