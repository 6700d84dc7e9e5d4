/// <summary>
/// Catalog of building kinds. GetTypes returns the one shared static array, not a copy, so changes
/// made through it reach every caller. Callers also rely on its order: index 1 is Farm and index 2
/// is Tavern. Town Hall is not constructable and is the only type without Costs. Tavern is unique,
/// and Castle needs fame level 2. Each of the other types is built for Costs[0].
/// </summary>
public class BuildingType
{
    public string Name;
    public string Description;
    public string WorldIconName;
    public int FameLevel;
    public bool Constructable = true;
    public bool Unique;
    // one cost a level; the first builds it
    public TownResources[] Costs;

    static readonly BuildingType[] m_types = {
        new BuildingType { Name = "Town Hall", Description = "Rules the town.", WorldIconName = "hall", Constructable = false },
        new BuildingType { Name = "Farm", Description = "Grows food.", WorldIconName = "farm",
                           Costs = new[] { new TownResources { Gold = 50, Wood = 20 } } },
        new BuildingType { Name = "Tavern", Description = "Hires heroes.", WorldIconName = "tavern", Unique = true,
                           Costs = new[] { new TownResources { Gold = 80, Wood = 40 } } },
        new BuildingType { Name = "Castle", Description = "Guards the town.", WorldIconName = "castle", FameLevel = 2,
                           Costs = new[] { new TownResources { Gold = 400, Wood = 300 } } },
    };

    public static BuildingType[] GetTypes()
    {
        return m_types;
    }
}
