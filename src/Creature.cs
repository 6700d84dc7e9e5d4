/// <summary>
/// Anything with a name; Character and the hero list both build on it.
/// </summary>
public class Creature
{
    public string Name;
}
