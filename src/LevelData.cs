/// <summary>
/// Stores one level's progress, with the star count derived from missionsMask.
/// </summary>
public class LevelData {

    public int highscore { get; set; }
    public int missionsMask { get; set; }

    public bool isStopperBroken { get; set; }

    public int stars {
        get {
            int starCount = 0;
            // Only bits 0 to 2 count, so a mask of 11 (binary 1011) gives 2 stars.
            for (int i = 0; i < 3; i++) {
                if ((missionsMask & (1 << i)) != 0)
                    starCount++;
            }
            return starCount;
        }
    }
}
