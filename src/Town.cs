/*
 * Tracks a town's buildings and the building types it may use, and answers the checks a
 * construction choice needs. It tells whether a unique type already stands, whether a type is
 * allowed, and whether the world's stock covers the type's first cost.
 */
using System.Collections.Generic;

public class Town
{
    public List<Building> Buildings = new List<Building>();
    public List<BuildingType> AvailableTypes = new List<BuildingType>();

    public bool UniqueAndExists(BuildingType bt)
    {
        return bt.Unique && Buildings.Exists(b => b.Type == bt);
    }

    public bool IsAvailable(BuildingType bt)
    {
        return AvailableTypes.Contains(bt);
    }

    public bool CanConstruct(BuildingType bt)
    {
        return Game.World.Resources >= bt.Costs[0];
    }
}
