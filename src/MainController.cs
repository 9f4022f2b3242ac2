/*
 * Drives the main menu screen: each button plays a click through Sound only while the shared
 * GlobalData.isSound flag is on, the sound button toggles that flag and swaps its icon, Play loads
 * the level-select scene, and Escape quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainController : MonoBehaviour
{
    public AudioSource Sound;
    public Sprite imgSoundOn;
    public Sprite imgSoundOff;
    public GameObject btnSound;
    // Use this for initialization
    void Start()
    {
        // The icon is set from the shared flag on each load of this scene, so it matches a choice
        // made earlier in the session.
        if (GlobalData.isSound)
        {
            btnSound.GetComponent<Image>().sprite = imgSoundOn;
        }
        else
        {
            btnSound.GetComponent<Image>().sprite = imgSoundOff;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            Application.Quit();
        }
    }
    public void OnPlay()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
        Application.LoadLevel("LevelScreen");
    }
    /// <summary>
    /// The flag and icon are flipped first and the flag is checked again afterwards, so the click
    /// plays only when sound was just turned on; turning it off is silent.
    /// </summary>
    public void OnSound()
    {
        if (GlobalData.isSound)
        {
            GlobalData.isSound = false;
            btnSound.GetComponent<Image>().sprite = imgSoundOff;
        }
        else
        {
            GlobalData.isSound = true;
            btnSound.GetComponent<Image>().sprite = imgSoundOn;
        }
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
    }
    public void OnMore()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void OnFB()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
    }
    public void OnTW()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
    }
    public void OnReview()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
    }
}
