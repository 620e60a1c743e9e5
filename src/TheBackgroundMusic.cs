/*
 * Keeps one music player alive across scene loads and plays or mutes it according to the stored
 * MusicSetting.
 */
using UnityEngine;

public class TheBackgroundMusic : MonoBehaviour
{
    private static TheBackgroundMusic musicInstance;

    AudioSource _audioSource;

    void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
        _audioSource = GetComponent<AudioSource>();

        // The first instance is kept, and any later copy destroys itself.
        if (musicInstance == null)
        {
            musicInstance = this;
        }
        else
        {
            DestroyObject(gameObject);
        }
    }

    public void PlayMusic()
    {
        if (PlayerPrefs.GetInt("MusicSetting") == 1)
        {
            _audioSource.mute = true;
        }
        else if(!_audioSource.isPlaying)
        {
            _audioSource.mute = false;
            _audioSource.Play();
        }
    }

    public void StopMusic()
    {
        _audioSource.Stop();
    }
}
