/*
 * Sets up a small world and town, opens one of three dialogs on a new GameObject, and drives it
 * from the console. Open resets the global Game state on every call, so each dialog starts with
 * 100 gold, 50 wood and fame level 1. Main sends Start once and runs one drawing pass. It then
 * runs one pass per input line until input ends. Pass turns each line into a click or a repaint
 * event before sending OnGUI. Any dialog name other than the two known ones opens HeroTab, which
 * pays for hires from the world's resources.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the engine and the scene.
/// </summary>
public static class Program
{
    public static MonoBehaviour Open(string dialog)
    {
        BuildingType[] types = BuildingType.GetTypes();
        Game.World = new World { Resources = new TownResources { Gold = 100, Wood = 50 } };
        Game.FameLv = 1;
        Town town = new Town();
        town.AvailableTypes.AddRange(types);
        // Building's constructor adds the farm to town.Buildings; types[1] is Farm in
        // BuildingType's fixed order.
        Building farm = new Building(types[1], town);
        GameObject gameObject = new GameObject();
        Action onDone = () => Console.WriteLine("Closed");

        if (dialog == "construction")
        {
            ConstructionUI construction = gameObject.AddComponent<ConstructionUI>();
            construction.Building = farm;
            construction.Lot = 7;
            construction.InfoRect = new Rect(16, 16, 240, 180);
            construction.TextRect = new Rect(20, 40, 232, 60);
            construction.ResourcePosition = new Vector2 { x = 20, y = 104 };
            // Every type's animation points at frame 0, the single 64 by 32 entry, so each
            // building icon comes out that size.
            construction.WorldTiles = new AnimatedTextureAtlas {
                Entries = new[] { new TextureAtlasEntry { Rect = new Rect(0, 0, 64, 32) } },
                Animations = Array.ConvertAll(types, t => new TextureAnimationEntry { Name = t.WorldIconName, Frames = new[] { 0 } })
            };
            construction.PrevBuildingButton = new ButtonInfo { Name = "<" };
            construction.NextBuildingButton = new ButtonInfo { Name = ">" };
            // The lambda reads construction.Lot when it runs, so a later change to Lot shows up in
            // the message.
            construction.OnConstruct = t => Console.WriteLine("Constructed " + t.Name + " on lot " + construction.Lot);
            construction.OnDone = onDone;
            return construction;
        }
        if (dialog == "farm")
        {
            FarmUI farmUI = gameObject.AddComponent<FarmUI>();
            farmUI.Building = farm;
            farmUI.InfoRect = new Rect(16, 16, 240, 180);
            farmUI.GetDescription = () => "Grows food for the town.";
            farmUI.OnGuiCallback = () => GameUI.Button(220, 200, GameUI.OkButton);
            farmUI.OnDone = onDone;
            return farmUI;
        }
        // Any dialog name other than "construction" or "farm" ends up here.
        HeroTab heroes = gameObject.AddComponent<HeroTab>();
        heroes.Title = "Heroes";
        heroes.TitleRect = new Rect(0, 0, 320, 20);
        heroes.TabRegion = new Rect(0, 20, 320, 40);
        heroes.Description = "Heroes for hire.";
        heroes.HeroArea = new Rect(0, 60, 320, 80);
        // Character keys compare by reference, since Creature overrides no equality, so two heroes
        // with the same name stay separate entries.
        heroes.ForHire.Add(new Character { Name = "Knight" }, new TownResources { Gold = 60, Wood = 10 });
        heroes.ForHire.Add(new Character { Name = "Wizard" }, new TownResources { Gold = 150 });
        return heroes;
    }

    // One GUI pass: "X Y" clicks at that point, anything else just redraws.
    public static void Pass(GameObject gameObject, string line)
    {
        string[] xy = line.Split(' ');
        Vector2 mouse = new Vector2();
        // Only exactly two tokens that both parse count as a click: "12 30" clicks at (12, 30),
        // while "12" or "a b" gives a repaint.
        bool click = xy.Length == 2 && float.TryParse(xy[0], out mouse.x) && float.TryParse(xy[1], out mouse.y);
        Event.current = new Event { type = click ? EventType.MouseUp : EventType.Repaint, mousePosition = mouse };
        gameObject.SendMessage("OnGUI");
    }

    public static void Main(string[] args)
    {
        // args[0] must be present; its value picks the dialog through Open.
        GameObject gameObject = Open(args[0]).gameObject;
        gameObject.SendMessage("Start");
        // An empty line splits into one token, so this first pass is a repaint.
        Pass(gameObject, string.Empty);
        string line;
        while ((line = Console.ReadLine()) != null)
            Pass(gameObject, line);
    }
}

/// <summary>
/// The heroes still for hire, with their costs.
/// </summary>
public class HeroTab : CharacterSelectTab
{
    public Dictionary<Character, TownResources> ForHire = new Dictionary<Character, TownResources>();

    protected override void UpdateCharacterList()
    {
        m_activeHeroes = new List<Creature>(ForHire.Keys);
    }

    protected override bool CanSelectCharacter(Character hero)
    {
        // Both gold and wood must cover the cost: with 100 gold and 50 wood, Knight (60/10) passes
        // and Wizard (150/0) fails.
        return Game.World.Resources >= GetCost(hero);
    }

    protected override TownResources GetCost(Character hero)
    {
        // Throws KeyNotFoundException for a hero who is no longer in ForHire.
        return ForHire[hero];
    }

    protected override void CharacterSelected(Character hero)
    {
        Game.World.Resources.Gold -= ForHire[hero].Gold;
        Game.World.Resources.Wood -= ForHire[hero].Wood;
        // Once the list is rebuilt from ForHire.Keys, a hired hero is no longer offered.
        ForHire.Remove(hero);
        Console.WriteLine("Hired " + hero.Name);
    }
}
