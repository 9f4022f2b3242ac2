// The game's shared state, kept across scenes.
public class GlobalData
{
    /// <summary>
    /// Static, so these values outlive scene loads; LevelNo counts from 1.
    /// </summary>
    public static bool isSound = true;
    public static int LevelNo = 1;
}
