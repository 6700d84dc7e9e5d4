/// <summary>
/// Global state that every dialog reads: the world's resources and the current fame level.
/// </summary>
public static class Game
{
    public static World World;
    public static int FameLv;
}
