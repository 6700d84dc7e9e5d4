/// <summary>
/// Holds atlas images, which icons and animation frames pick out by array index.
/// </summary>
public class TextureAtlas
{
    public TextureAtlasEntry[] Entries;
}
