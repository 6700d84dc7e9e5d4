public class TextureAnimationEntry
{
    public string Name;
    // indexes into the atlas' Entries
    public int[] Frames;
}
