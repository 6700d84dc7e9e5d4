/*
 * Wraps GUI calls in the game's layout rules: fixed button and profile sizes, labels sized at a
 * fixed width per character, and enabled state that applies to one control and is then restored.
 * Buttons with an icon take that icon's rectangle size; the others are 32 by 32. Resource readouts
 * show gold and wood together as one left-aligned label, by default for the world's stock at the
 * origin.
 */
using System;
using UnityEngine;

public static class GameUI
{
    public enum ButtonOptions { None }
    public enum ProfileButtonMode { Costs, Unavailable }

    public const float ButtonWidth = 32, ButtonHeight = 32, ButtonSpacing = 4;
    public const float ProfileImageWidth = 48, ProfileImageHeight = 48, ProfilePadding = 4;
    public const float ProfileWidth = ProfileImageWidth, ProfileHeight = ProfileImageHeight;
    const float CharWidth = 8, LineHeight = 20;

    // Placeholder art: one blank button-sized entry per icon type.
    public static readonly TextureAtlas Icons = new TextureAtlas {
        Entries = Array.ConvertAll(Enum.GetValues<IconTypes>(),
                                   t => new TextureAtlasEntry { Rect = new Rect(0, 0, ButtonWidth, ButtonHeight) })
    };

    public static readonly ButtonInfo OkButton = new ButtonInfo { Name = "OK", IconType = IconTypes.Ok };

    public static void Setup()
    {
        GUI.contentColor = Color.white;
        GUI.enabled = true;
    }

    public static TextureAtlasEntry FindIcon(IconTypes type)
    {
        // Casting the enum to int indexes Icons.Entries; this works because one entry was built
        // per value, in the order 0, 1.
        return Icons.Entries[(int)type];
    }

    public static ButtonInfo CreateButtonInfo(string name, string toolInfo, TextureAtlas atlas, int entry)
    {
        return new ButtonInfo { Name = name, ToolInfo = toolInfo, Atlas = atlas, AtlasEntry = entry };
    }

    public static void Label(Rect position, string text)
    {
        GUI.Label(position, text);
    }

    public static void Label(float x, float y, string text, TextAlignment alignment)
    {
        // Width is estimated at 8 per character, so a 5-character text is 40 wide, and Center
        // moves x left by 20.
        float width = text.Length * CharWidth;
        GUI.Label(new Rect(alignment == TextAlignment.Center ? x - width / 2 : x, y, width, LineHeight), text);
    }

    public static bool Button(float x, float y, ButtonInfo info, bool enabled = true)
    {
        // An icon button keeps the given x and y but takes its atlas entry's width and height,
        // e.g. 64 by 32.
        Rect size = info.HasIcon ? info.TextureEntry.Rect : new Rect(0, 0, ButtonWidth, ButtonHeight);
        // Trim removes the trailing space left when ToolInfo is null or empty, so the OK button's
        // text is just "OK".
        return Button(new Rect(x, y, size.width, size.height), (info.Name + " " + info.ToolInfo).Trim(), enabled);
    }

    public static bool DrawProfile(Creature hero, float x, float y, ProfileButtonMode mode, bool enabled)
    {
        // Unavailable mode disables the profile regardless of enabled; a null hero gets an empty
        // label.
        return Button(new Rect(x, y, ProfileWidth, ProfileHeight), hero != null ? hero.Name : string.Empty,
                      enabled && mode != ProfileButtonMode.Unavailable);
    }

    static bool Button(Rect position, string text, bool enabled)
    {
        // GUI.enabled is global, so it is set back to true afterwards to keep later controls
        // unaffected.
        GUI.enabled = enabled;
        bool clicked = GUI.Button(position, text);
        GUI.enabled = true;
        return clicked;
    }

    public static Rect CenterRect(float width, float height, float areaWidth, float areaHeight)
    {
        // Centers inside an area that starts at the origin: CenterRect(40, 20, 100, 50) gives (30,
        // 15, 40, 20).
        return new Rect((areaWidth - width) / 2, (areaHeight - height) / 2, width, height);
    }

    public static void BeginGroup(Rect position)
    {
        GUI.BeginGroup(position);
    }

    public static void EndGroup()
    {
        GUI.EndGroup();
    }

    public static void ShowWorldResources()
    {
        ShowWorldResources(Game.World.Resources, 0, 0);
    }

    public static void ShowWorldResources(TownResources resources, float x, float y)
    {
        Label(x, y, "Gold " + resources.Gold + " Wood " + resources.Wood, TextAlignment.Left);
    }
}
