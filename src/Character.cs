/// <summary>
/// A hireable creature; it declares nothing beyond Creature's Name.
/// </summary>
public class Character : Creature
{
}
