/// <summary>
/// A placed building of one type; constructing one adds it to its town's Buildings, which
/// Town.UniqueAndExists searches.
/// </summary>
public class Building
{
    public BuildingType Type;
    Town m_town;

    public Building(BuildingType type, Town town)
    {
        Type = type;
        m_town = town;
        town.Buildings.Add(this);
    }

    public Town GetTown()
    {
        return m_town;
    }
}
