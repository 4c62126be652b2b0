using UnityEngine;

/// <summary>
/// The battle music on the player's object: it plays when the player has music on (the menu's
/// music toggle), and at the end of the match GameState switches it to the victory, defeat or
/// draw tune.
/// </summary>
public class musicController : MonoBehaviour
{
    public AudioSource musicAudioSource;
    public AudioClip victoryMusic;
    public AudioClip defeatMusic;
    public AudioClip drawMusic;

    void Start()
    {
        musicAudioSource.enabled = Manager.instance.getMusic();
        if (musicAudioSource.enabled)
        {
            musicAudioSource.Play();
        }
    }

    // isWin: 1 victory, 0 draw, -1 defeat
    public void OnMatchEnd(int isWin)
    {
        if (isWin == 1)
        {
            musicAudioSource.clip = victoryMusic;
        }
        else if (isWin == -1)
        {
            musicAudioSource.clip = defeatMusic;
        }
        else
        {
            musicAudioSource.clip = drawMusic;
        }
        musicAudioSource.loop = false;
        if (musicAudioSource.enabled)
        {
            musicAudioSource.Play();
        }
    }
}
