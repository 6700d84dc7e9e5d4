/// <summary>
/// Gold and wood amounts; &gt;= holds only when both fields are at least as large, so {100, 50}
/// &gt;= {150, 0} is false.
/// </summary>
public class TownResources
{
    public int Gold;
    public int Wood;

    public static bool operator >=(TownResources a, TownResources b)
    {
        return a.Gold >= b.Gold && a.Wood >= b.Wood;
    }

    public static bool operator <=(TownResources a, TownResources b)
    {
        return b >= a;
    }
}
