/// <summary>
/// A bot's playing style.
/// </summary>
public enum TypeBot
{
    Normal,
    Attack,
    Defense
}
