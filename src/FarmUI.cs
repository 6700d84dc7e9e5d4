/*
 * Shows the building's type name above a text area filled by GetDescription. The dialog closes,
 * calling OnDone if set, once OnGuiCallback returns true.
 */
using System;
using UnityEngine;

public class FarmUI : BuildingDialogUI
{
    public Func<string> GetDescription;

    public Rect InfoRect;
	
	public FarmUI()
	{
	}

	void OnGUI()
	{
        GameUI.Setup();

        // information panel
        GUI.Box(InfoRect, string.Empty);
        GameUI.Label(new Rect(InfoRect.x + 4, InfoRect.y + 4, InfoRect.width - 8, 20), Building.Type.Name);
        Rect areaRect = new Rect(InfoRect.x + 2, InfoRect.y + 22, 
                                 InfoRect.width - 4, InfoRect.height - 24);
        // GetDescription is called on every GUI pass and must be assigned.
        GUI.TextArea(areaRect, GetDescription());
        if (OnGuiCallback != null && OnGuiCallback())
        {
            if (OnDone != null)
                OnDone();
            Destroy(gameObject);
        }
    }
}
