/*
 * A building tab that lays out a grid of hero portraits inside HeroArea and shows each hero's cost
 * under its portrait. The cost is tinted red when the world's resources fall short. Subclasses
 * supply the hero list, which heroes can be clicked, what a click does and what each hero costs.
 * The base versions give an empty list, no selectable heroes and a default cost. The list is
 * rebuilt on Start, each time the tab is selected and right after a selection.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterSelectTab : BuildingTab
{
    public string Description;
    public Rect HeroArea;

    /// <summary>
    /// Entries are cast to Character when drawn, so any entry that is not a Character throws during
    /// OnGUI.
    /// </summary>
    protected List<Creature> m_activeHeroes;
	
	public CharacterSelectTab()
	{
	}
	
	protected void Start()
	{
		UpdateCharacterList();
	}

    protected virtual void UpdateCharacterList()
    {
        m_activeHeroes = new List<Creature>();
    }

    protected virtual bool CanSelectCharacter(Character hero)
    {
        return false;
    }

    protected virtual void CharacterSelected(Character hero)
    { }

    protected virtual TownResources GetCost(Character hero)
    {
        return new TownResources();
    }

    public override void TabSelected()
    {
        base.TabSelected(); 
        UpdateCharacterList();
    }

	void OnGUI()
	{
		GameUI.Setup();
		GUI.Box(TitleRect, string.Empty);
		
        GameUI.Label(TitleRect.x + TitleRect.width * 0.5f,
                     TitleRect.y + 2.0f, Title, TextAlignment.Center);
        GUI.TextArea(TabRegion, Description);
        GUI.Box(HeroArea, string.Empty);

        // draw the profile portraits of the heroes on display
		int extraArea = 22;
		int itemWidth = (int)(GameUI.ProfileImageWidth + GameUI.ProfilePadding);
        int itemHeight = (int)(GameUI.ProfileImageHeight + GameUI.ProfilePadding + extraArea);
        // Both counts are truncated: a 200-wide area with 60-wide items gives 3 columns, and the
        // leftover 20 goes to centering.
        int itemsX = (int)(HeroArea.width / itemWidth);
        int itemsY = (int)(HeroArea.height / itemHeight);



        // The grid is centered across TabRegion's width and shifted by HeroArea.x. The centered y
        // is then replaced, so the grid sits at the top of HeroArea plus padding.
        Rect drawArea = GameUI.CenterRect(itemWidth * itemsX, itemHeight * itemsY,
                                          TabRegion.width, HeroArea.height);
        drawArea.x += HeroArea.x;
        drawArea.y = HeroArea.y + GameUI.ProfilePadding;
        GameUI.BeginGroup(drawArea);
        for (int iy = 0; iy < itemsY; ++iy)
        {
			float y = iy * itemHeight;
            for (int ix = 0; ix < itemsX; ++ix)
            {
                // Items are filled row by row: with 3 columns, column 1 of row 2 is item 7. Cells
                // past the end of the list draw an empty, disabled profile.
                int iitem = ix + itemsX * iy;
                Character hero = iitem < m_activeHeroes.Count ? (Character)m_activeHeroes[iitem] : null;
                GameUI.ProfileButtonMode bmode = (hero != null) ? GameUI.ProfileButtonMode.Costs : GameUI.ProfileButtonMode.Unavailable;
                // CanSelectCharacter is only asked about real heroes, never about empty cells.
                bool enabled = (hero != null) && CanSelectCharacter(hero);
                float x = ix * itemWidth;
                if (GameUI.DrawProfile(hero, x, y, bmode, enabled))
                {
                    CharacterSelected(hero);
                    // Returning right after a selection skips the rest of the loop, since the list
                    // has just been rebuilt.
                    UpdateCharacterList();
                    // The group has to be closed before the early return so that BeginGroup and
                    // EndGroup stay paired.
                    GameUI.EndGroup();
                    return;
                }

                // show cost
                if (hero != null)
                {
                    TownResources cost = GetCost(hero);
                    bool hasResources = (Game.World.Resources >= cost);
                    if (hasResources)
                        GUI.contentColor = Color.white;
                    else
                        GUI.contentColor = Color.red;

                    float costX = x + GameUI.ProfileWidth;
                    float costY = y + GameUI.ProfileHeight + 1;
                    GameUI.ShowWorldResources(cost, costX, costY);
                    // Resetting the color keeps later GUI drawing from inheriting the red tint.
                    GUI.contentColor = Color.white;
                }
            }
        }
        GameUI.EndGroup();
	}
}
