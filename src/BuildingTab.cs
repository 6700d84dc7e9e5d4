/*
 * Base component for a titled tab; TabSelected is an empty hook that subclasses can override.
 */
using UnityEngine;

public class BuildingTab : MonoBehaviour
{
    public string Title;
    public Rect TitleRect;
    public Rect TabRegion;

    public virtual void TabSelected()
    {
    }
}
