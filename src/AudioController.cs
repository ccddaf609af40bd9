using UnityEngine;

/// <summary>
/// Plays the background music on its AudioSource.
/// </summary>
public class AudioController : MonoBehaviour
{
    private const string MUSIC_PREFIX = "Music/";
    public static AudioController Instance;
    public AudioSource audioSource;

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Loops the named clip at the given volume, replacing what was playing.
    /// </summary>
    public void BGMPlay(string clipName, float volume)
    {
        audioSource.clip = Resources.Load<AudioClip>(MUSIC_PREFIX + clipName);
        audioSource.loop = true;
        audioSource.volume = volume;
        audioSource.Play();
    }
}
