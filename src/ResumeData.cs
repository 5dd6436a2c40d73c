using System;

/// <summary>
/// What SaveLoadDataManager.LoadRoom reads back: the saved Room.
/// </summary>
[Serializable]
public class ResumeData
{
    public Room roomResume;
}
