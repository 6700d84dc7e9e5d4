/// <summary>
/// Icon kinds; each value's integer is the index FindIcon uses into Icons.
/// </summary>
public enum IconTypes
{
    None,
    Ok
}
