/*
 * Mutes the assigned audio source on Start; UnMute(true) unmutes it and UnMute(false) mutes it
 * again.
 */
using UnityEngine;

public class MuteAudio : MonoBehaviour
{

    [SerializeField]
    private AudioSource audioSource;

    private void Start()
    {
        audioSource.mute = true;
    }

    public void UnMute(bool unmute)
    {
        audioSource.mute = !unmute;
    }
}
