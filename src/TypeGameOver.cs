/// <summary>
/// The state of the game: BaoSam while seats may declare Sam, PlaySam and PlayContinue while
/// playing, and the endings ToiTrang (instant win), PlayEnd, Sam and ChatSam.
/// </summary>
public enum TypeGameOver
{
    Default,
    ToiTrang,
    BaoSam,
    PlaySam,
    PlayContinue,
    PlayEnd,
    Sam,
    ChatSam
}
