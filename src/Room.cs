using System;
using System.Collections.Generic;

/// <summary>
/// The table as it is saved: the four seats, the turn state, the last play and the winner
/// (indexWin -1: no winner saved).
/// </summary>
[Serializable]
public class Room
{
    public List<OfflinePlayer> listPlayer = new List<OfflinePlayer>();
    public int indexPlay;
    public TypeGameOver isGameOver;
    public List<OfflineBaseCard> lastCard = new List<OfflineBaseCard>();
    public List<IndexPlayed> listTurn = new List<IndexPlayed>();
    public int IndexPlayedLast;
    public int indexWin = -1;
}
