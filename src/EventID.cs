/// <summary>
/// The kind of a set of cards. Normal (0) means it is not a valid combination.
/// </summary>
public enum EventID
{
    Normal = 0,
    Single,
    Double,
    Triple,
    Four,
    CardPig,
    DoublePig,
    TriplePig,
    ThreeStraight,
    FourStraight,
    FiveStraight,
    SixStraight,
    SevenStraight,
    EightStraight,
    NineStraight,
    TenStraight
}
