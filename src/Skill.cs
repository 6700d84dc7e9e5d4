/// <summary>
/// Skill declares no fields or methods of its own.
/// </summary>
public class Skill
{
}
