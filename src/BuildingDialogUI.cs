/*
 * Base component for building dialogs, holding the shown building and the callbacks its opener
 * sets.
 */
using System;
using UnityEngine;

public class BuildingDialogUI : MonoBehaviour
{
    public Building Building;
    public Action OnDone;
    public Func<bool> OnGuiCallback;
}
