/*
 * Keeps the menu music, its toggle and a cancel icon in line with Manager's stored music setting.
 * Initialise runs from Awake when Manager exists and again from Start. It waits out Manager's
 * initialisation, then, only in the HunterMenu2 scene, finds the objects by tag and applies the
 * saved setting. ToggleMusic goes the other way and saves the toggle's state to Manager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UserSettings : MonoBehaviour 
{
    //this script is used to determine if the music is on or off in the settings
    [SerializeField] Toggle toggle;
    [SerializeField] AudioSource menuMusicAudio;
    [SerializeField] public AudioSource gameMusicAudio;

    public Image cancelImage;


    // Start is called before the first frame update
    void Start()
    {
        Initialise();
        
    }
    void Awake()
    {        
       // Awake may run before Manager.instance is set, so the call is skipped then and the call
       // from Start covers it.
       if(Manager.instance != null)
        {
            Initialise();
        }
    }
    public void Initialise()
    {
        if(Manager.instance.isInitialisation == true)
        {
            Invoke("Initialise", 0.1f);
            return;
        }
        if (SceneManager.GetActiveScene().name == "HunterMenu2" )
        {
            // References are looked up by tag each time, replacing any set in the Inspector.
            toggle = GameObject.FindGameObjectWithTag("musicToggle").GetComponent<Toggle>();
            menuMusicAudio = GameObject.FindGameObjectWithTag("MenuSFX").GetComponent<AudioSource>();
            cancelImage = GameObject.FindGameObjectWithTag("cancelImageMusic").GetComponent<Image>();

            if (Manager.instance.getMusic() == true)
            {
                toggle.isOn = true;
                menuMusicAudio.enabled = true;
                cancelImage.enabled = false;
            }
            else
            {
                toggle.isOn = false;
                menuMusicAudio.enabled = false;
                cancelImage.enabled = true;
            }

        }
    }
    public void ToggleMusic()
    {
        toggle = GameObject.FindGameObjectWithTag("musicToggle").GetComponent<Toggle>();
        menuMusicAudio = GameObject.FindGameObjectWithTag("MenuSFX").GetComponent<AudioSource>();
        cancelImage = GameObject.FindGameObjectWithTag("cancelImageMusic").GetComponent<Image>();
        // The cancel icon is shown exactly when music is off.
        if (toggle.isOn)
        {
            Manager.instance.setMusic(true);
            menuMusicAudio.enabled = true;
            cancelImage.enabled = false;
        }
        else
        {
            Manager.instance.setMusic(false);
            menuMusicAudio.enabled = false;            
            cancelImage.enabled = true;
        }       
    }
}
