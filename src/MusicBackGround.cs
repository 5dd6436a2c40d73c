using UnityEngine;

/// <summary>
/// Kept across scene loads. Plays the game's sounds once through its AudioSource while sound is on.
/// </summary>
public class MusicBackGround : MonoBehaviour
{
    public static MusicBackGround instance;
    public bool _isSound = true;
    public AudioClip _chiabai, _boluot, _alert, _phaohoa, _win;
    AudioSource audioSource;

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        audioSource = GetComponent<AudioSource>();
    }

    public void PlaySound(AudioClip clip)
    {
        if (_isSound)
        {
            audioSource.PlayOneShot(clip);
        }
    }

    public void _TurnOnSound()
    {
        _isSound = true;
    }

    public void _TurnOffSound()
    {
        _isSound = false;
    }
}
