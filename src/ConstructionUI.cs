/*
 * A dialog for choosing a building type to construct. It cycles through BuildingType.GetTypes(),
 * skipping types that are not constructable, and shows the current type's name, description and
 * first cost. m_buildingType is the shared index. Start and each Prev or Next press move it to a
 * constructable type, then SetConstructButton refreshes the icon entry whose height places the
 * construct button. Constructing or pressing OK calls OnDone if it is set and destroys the dialog.
 */
using UnityEngine;
using System;

public class ConstructionUI : BuildingDialogUI
{
	public Action<BuildingType> OnConstruct;
	public int Lot;

    public Rect InfoRect;
    public Rect TextRect;
    public AnimatedTextureAtlas WorldTiles;
    public Vector2 ResourcePosition;
    int m_buildingType = 0;

    public ButtonInfo PrevBuildingButton;
    public ButtonInfo NextBuildingButton;
    public ButtonInfo ConstructButton;

    public Town Town { get { return Building.GetTown(); } }
    BuildingType CurrentType { get { return BuildingType.GetTypes()[m_buildingType]; } }
	
	TextureAtlasEntry m_buildingEntry;
	
	/// <summary>
	/// A type qualifies only if fame is high enough, it is flagged constructable, it is not a
	/// unique type already in town and the town has it available.
	/// </summary>
	bool IsConstructable(BuildingType bt)
	{
		return Game.FameLv >= bt.FameLevel
			   && bt.Constructable 
				&& !Town.UniqueAndExists(bt)
				&& Town.IsAvailable(bt);
	}

	void SetConstructButton()
	{
        // Only the first frame of the type's world icon animation is used, both for the button and
        // for layout.
        TextureAnimationEntry entry = WorldTiles.FindAnimation(CurrentType.WorldIconName);
        m_buildingEntry = WorldTiles.Entries[entry.Frames[0]];
        ConstructButton = GameUI.CreateButtonInfo(string.Empty, CurrentType.Name, 
                                                  WorldTiles, entry.Frames[0]);
	}
	
	void Start()
	{
        m_buildingType = 0;
        // go to the next one not in town
        while (!IsConstructable(CurrentType))
        {
            m_buildingType = (m_buildingType + 1) % BuildingType.GetTypes().Length;
        }

		SetConstructButton();
	}

	void OnGUI()
	{
        GameUI.Setup();
	
		// information panel
		GUI.Box(InfoRect, string.Empty);
        GameUI.Label(InfoRect.x + InfoRect.width * 0.5f, InfoRect.y + 4.0f,
                     CurrentType.Name, TextAlignment.Center);
        GUI.TextArea(TextRect, CurrentType.Description);
        GameUI.ShowWorldResources();
        GameUI.ShowWorldResources(CurrentType.Costs[0], ResourcePosition.x, ResourcePosition.y);
		
		if (GameUI.Button(InfoRect.x, InfoRect.yMax - GameUI.ButtonWidth - GameUI.ButtonSpacing, PrevBuildingButton))
		{
			do
            {
                // Adding the length before the modulo keeps the index non-negative: from 0 with 5
                // types, (0 - 1 + 5) % 5 = 4 wraps to the last type.
                m_buildingType = (m_buildingType - 1 + BuildingType.GetTypes().Length) % BuildingType.GetTypes().Length;
            } while (!IsConstructable(CurrentType));

			SetConstructButton();
		} else if (GameUI.Button(InfoRect.xMax - GameUI.ButtonWidth, InfoRect.yMax - GameUI.ButtonWidth - GameUI.ButtonSpacing, NextBuildingButton))
		{
			do
            {
                m_buildingType = (m_buildingType + 1) % BuildingType.GetTypes().Length;
            } while (!IsConstructable(CurrentType));

			SetConstructButton();
		} else 
		if (GameUI.Button(InfoRect.x + (InfoRect.width - GameUI.ButtonWidth) / 2.0f,
			InfoRect.yMax - GameUI.ButtonSpacing - m_buildingEntry.Rect.height, ConstructButton,
					            Town.CanConstruct(CurrentType)))
		{
            // OnConstruct is called without a null check, so it must be assigned before the
            // construct button can be pressed.
            OnConstruct(CurrentType);
            TutorialManager.SetState("BuildingConstructed", true);
			if (OnDone != null)
                OnDone();
			Destroy(gameObject);
		}
		
		// The OK button sits at the bottom right of a 320 by 240 area and closes the dialog
		// without building.
		if (GameUI.Button(320.0f - GameUI.ButtonWidth - GameUI.ButtonSpacing, 
			240.0f - GameUI.ButtonHeight - GameUI.ButtonSpacing, GameUI.OkButton))
		{
			if (OnDone != null)
                OnDone();
			Destroy(gameObject);
		}
	}
}
