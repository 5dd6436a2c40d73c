using System;

/// <summary>
/// One card of the 52-card deck. Point 0..12 stands for 3,4,5,6,7,8,9,10,J,Q,K,A,2 (12 is the
/// pig); Suit is "s", "c", "d" or "h"; Index (0..51) is unique and is how cards are matched; Name
/// names the card's GameObject.
/// </summary>
[Serializable]
public class OfflineBaseCard
{
    public string Name;
    public int Index;
    public int Point;
    public string Suit;
}
