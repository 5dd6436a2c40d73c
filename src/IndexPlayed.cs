using System;
using System.Collections.Generic;

/// <summary>
/// One action of a round, a play or a pass, as GameController.TurnNext records it.
/// </summary>
[Serializable]
public class IndexPlayed
{
    public int Index;
    public int IDPlayer;
    public List<OfflineBaseCard> ListCard;
    public bool IsPlay;
    public int IndexPlayedLast;
}
