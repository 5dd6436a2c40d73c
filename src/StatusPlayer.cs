/// <summary>
/// A seat's state in the round: None before it has played, Played, DontPlay after a pass, GO when
/// its game is over.
/// </summary>
public enum StatusPlayer
{
    None = 0,
    Played,
    DontPlay,
    GO
}
