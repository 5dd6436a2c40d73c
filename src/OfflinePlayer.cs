using System;
using System.Collections.Generic;

/// <summary>
/// One seat of a Room: its hand, its score and its name, as they are saved.
/// </summary>
[Serializable]
public class OfflinePlayer
{
    public List<OfflineBaseCard> ListCardInHand = new List<OfflineBaseCard>();
    public float Score;
    public bool isAddScore;
    public string Name;
}
