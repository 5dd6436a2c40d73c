/// <summary>
/// How the MainPlay scene starts: a fresh deal, a restored save, or a new deal that keeps scores.
/// </summary>
public enum TypePlay
{
    NewGame,
    Resume,
    Continue
}
