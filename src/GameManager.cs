using UnityEngine;

/// <summary>
/// Kept across scene loads. typePlayGame tells GameController.Start how the MainPlay scene starts.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public TypePlay typePlayGame = TypePlay.NewGame;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }
}
