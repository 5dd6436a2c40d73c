using System;

/// <summary>
/// A bot's settings, set by GameController._InsPlayer.
/// </summary>
[Serializable]
public class AIControl
{
    public int ID;
    public int LevelDefense;
    public int LevelAttack;
    public TypeBot LevelBot;
}
