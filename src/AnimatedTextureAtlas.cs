/*
 * Adds named animations to an atlas; FindAnimation returns the first match, or null if there is
 * none.
 */
using System;

public class AnimatedTextureAtlas : TextureAtlas
{
    public TextureAnimationEntry[] Animations;

    public TextureAnimationEntry FindAnimation(string name)
    {
        return Array.Find(Animations, a => a.Name == name);
    }
}
