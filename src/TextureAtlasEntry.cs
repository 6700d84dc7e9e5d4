/*
 * One atlas image, described only by its rectangle, whose size can set a button's size.
 */
using UnityEngine;

public class TextureAtlasEntry
{
    public Rect Rect;
}
