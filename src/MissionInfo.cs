/// <summary>
/// One mission of a level: its type and the amount it asks for (0 where the type needs none).
/// </summary>
public class MissionInfo {
    public MissionType missionType { get; set; }
    public int required { get; set; }
}
