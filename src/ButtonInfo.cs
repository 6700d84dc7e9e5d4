/*
 * Serializable data for a UI button: its name, tooltip text, key bindings, options, and an icon
 * taken from its own atlas or from the shared GameUI icons by type.
 */
using UnityEngine;
using System;

[Serializable]
public class ButtonInfo {
    public string Name;
    public string ToolInfo;

    public IconTypes IconType;

    public TextureAtlas Atlas;
    public int AtlasEntry;
    public KeyCode[] Keys;
    public GameUI.ButtonOptions Options;

    public bool HasIcon {
        // An icon counts as present when a custom atlas has an entry index other than -1, or when
        // an icon type is chosen.
        get { return (Atlas != null && AtlasEntry != -1) || IconType != IconTypes.None; }
    }

    public TextureAtlas AtlasTexture {
        get { return null != Atlas ? Atlas : GameUI.Icons; }
    }

    public TextureAtlasEntry TextureEntry {
        // A set Atlas wins: AtlasEntry indexes its Entries; otherwise the icon is looked up by
        // IconType.
        get { return null != Atlas ? Atlas.Entries[AtlasEntry] : GameUI.FindIcon(IconType); }
    }
}
