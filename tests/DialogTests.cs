/*
 * Drives each dialog through Program.Open and Program.Pass and checks the printed GUI output.
 * Start opens a dialog and sends Start, and Pass captures the console output of one event pass.
 * Click first repaints, then finds the button line with exactly the given text and clicks the
 * center of its rectangle. Every test starts with Open, which rebuilds the global world, so each
 * begins from the same resources.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class DialogTests
{
    static MonoBehaviour Start(string dialog)
    {
        MonoBehaviour ui = Program.Open(dialog);
        ui.gameObject.SendMessage("Start");
        return ui;
    }

    static string Pass(MonoBehaviour ui, string line = "")
    {
        StringWriter output = new StringWriter();
        // Console.SetOut replaces the global writer and is never restored, so any later console
        // output in the process also goes here.
        Console.SetOut(output);
        Program.Pass(ui.gameObject, line);
        return output.ToString();
    }

    static string Click(MonoBehaviour ui, string text)
    {
        string button = Pass(ui).Split('\n').First(l => l.StartsWith("Button") && l.Contains('"' + text + '"'));
        // Splitting at the parentheses gives the rectangle: "Button (120, 160, 64, 32)" yields a
        // click at (152, 176).
        float[] r = button.Split('(', ')')[1].Split(", ").Select(float.Parse).ToArray();
        return Pass(ui, (r[0] + r[2] / 2) + " " + (r[1] + r[3] / 2));
    }

    [Fact]
    public void ConstructionOpensOnTheFirstTypeItMayBuild()
    {
        Assert.Contains("\"Farm\"", Pass(Start("construction")));
    }

    [Fact]
    public void ConstructionStepsOverTypesItMayNotBuild()
    {
        MonoBehaviour ui = Start("construction");
        Click(ui, "<");
        Assert.Contains("\"Tavern\"", Pass(ui));
        Click(ui, ">");
        Assert.Contains("\"Farm\"", Pass(ui));
    }

    [Fact]
    public void ConstructHandsTheTypeOnAndCloses()
    {
        MonoBehaviour ui = Start("construction");
        // The newline between the two messages shows that OnConstruct runs before OnDone.
        Assert.Contains("Constructed Farm on lot 7\nClosed", Click(ui, "Farm"));
        Assert.Empty(Pass(ui));
    }

    [Fact]
    public void OkClosesWithoutBuilding()
    {
        string output = Click(Start("construction"), "OK");
        Assert.Contains("Closed", output);
        Assert.DoesNotContain("Constructed", output);
    }

    [Fact]
    public void FarmPanelShowsItsNameAndClosesWhenItsCallbackSays()
    {
        MonoBehaviour ui = Start("farm");
        // The description's text area lies within InfoRect (16, 16, 240, 180).
        Assert.Contains("\"Farm\"\nTextArea (18, 38, 236, 156) \"Grows food for the town.\"", Pass(ui));
        Assert.Contains("Closed", Click(ui, "OK"));
        Assert.Empty(Pass(ui));
    }

    [Fact]
    public void HeroTabHiresOnlyWhomTheWorldCanPay()
    {
        HeroTab tab = (HeroTab)Start("heroes");
        string output = Pass(tab);
        // The test expects Knight's cost printed plain and Wizard's marked red, since 150 gold is
        // more than the world's 100.
        Assert.Contains("\"Gold 60 Wood 10\"\n", output);
        Assert.Contains("\"Gold 150 Wood 0\" red", output);
        Assert.DoesNotContain("Hired", Click(tab, "Wizard"));
        Assert.Contains("Hired Knight", Click(tab, "Knight"));
        // 100 gold minus Knight's 60.
        Assert.Equal(40, Game.World.Resources.Gold);
        Assert.Contains("Button (4, 64, 48, 48) \"Wizard\"", Pass(tab));
        tab.ForHire.Add(new Character { Name = "Monk" }, new TownResources());
        // A hire added after Start is not listed until TabSelected rebuilds the list.
        Assert.DoesNotContain("Monk", Pass(tab));
        tab.TabSelected();
        Assert.Contains("\"Monk\"", Pass(tab));
    }

    [Fact]
    public void ButtonsTakeTheSizeOfTheirIcon()
    {
        string output = Pass(Start("construction"));
        Assert.Contains("Button (120, 160, 64, 32) \"Farm\"", output);
        Assert.Contains("Button (284, 204, 32, 32) \"OK\"", output);
    }

    [Fact]
    public void ConstructIsRefusedWhileTheWorldCantPay()
    {
        MonoBehaviour ui = Start("construction");
        // Wood 19 is one short of Farm's 20, so the click builds nothing.
        Game.World.Resources.Wood = 19;
        Assert.DoesNotContain("Constructed", Click(ui, "Farm"));
        // 49 gold is one short of Farm's 50 even though 20 wood is enough, so the button prints as
        // disabled.
        Game.World.Resources = new TownResources { Gold = 49, Wood = 20 };
        Assert.Contains("\"Farm\" disabled", Pass(ui));
    }

    [Fact]
    public void TypesAreSkippedWhenUniqueAndStandingOrNotAllowed()
    {
        ConstructionUI ui = (ConstructionUI)Program.Open("construction");
        // With Tavern standing, Farm removed from the allowed types and fame raised to 2, all
        // before Start, Castle is the first type that qualifies.
        new Building(BuildingType.GetTypes()[2], ui.Town);
        ui.Town.AvailableTypes.Remove(BuildingType.GetTypes()[1]);
        Game.FameLv = 2;
        ui.gameObject.SendMessage("Start");
        Assert.Contains("\"Castle\"", Pass(ui));
    }
}
