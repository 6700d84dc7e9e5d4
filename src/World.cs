/// <summary>
/// The world's pooled resources, starting at zero gold and zero wood.
/// </summary>
public class World
{
    public TownResources Resources = new TownResources();
}
