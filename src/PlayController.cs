/*
 * Sets up and ends a single driving level. On start it hides all ten level roots and the
 * completion screen, shows only the root numbered by GlobalData.LevelNo and moves this object to
 * the matching start marker. Trigger contacts hide boxes, and at a finish they unlock the next
 * level in PlayerPrefs and show the completion screen after a delay with time frozen. The button
 * handlers restore the time scale before loading the next level, replaying this one or returning
 * to the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayController : MonoBehaviour
{
    /// <summary>
    /// The car whose STOPSounds is called when the completion screen appears.
    /// </summary>
    public RCCCarControllerV2 CAR2;
    public AudioSource Sound;
    /// <summary>
    /// Level1 to Level10 pair by number with Start1 to Start10, and Start uses LevelNo to pick one
    /// pair.
    /// </summary>
    public GameObject Level1;
    public GameObject Level2;
    public GameObject Level3;
    public GameObject Level4;
    public GameObject Level5;
    public GameObject Level6;
    public GameObject Level7;
    public GameObject Level8;
    public GameObject Level9;
    public GameObject Level10;

    public Transform Start1;
    public Transform Start2;
    public Transform Start3;
    public Transform Start4;
    public Transform Start5;
    public Transform Start6;
    public Transform Start7;
    public Transform Start8;
    public Transform Start9;
    public Transform Start10;

    private Quaternion localRotation;
    public GameObject Complete_Screen;
    void Start()
    {
        // Every level root and the completion screen are hidden first, so at most one level is
        // visible afterwards; if LevelNo is outside 1 to 10, none is shown and this object keeps
        // its placed pose.
        Complete_Screen.SetActive(false);

        Level1.SetActive(false);
        Level2.SetActive(false);
        Level3.SetActive(false);
        Level4.SetActive(false);
        Level5.SetActive(false);
        Level6.SetActive(false);
        Level7.SetActive(false);
        Level8.SetActive(false);
        Level9.SetActive(false);
        Level10.SetActive(false);
        // For LevelNo 1, the Level1 root is shown and this object takes Start1's rotation as its
        // local rotation and Start1's world position; each later block does the same for its own
        // number.
        if (GlobalData.LevelNo == 1)
        {
            Level1.SetActive(true);

            localRotation = Start1.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start1.position.x, Start1.position.y, Start1.position.z);
        }
        if (GlobalData.LevelNo == 2)
        {
            Level2.SetActive(true);

            localRotation = Start2.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start2.position.x, Start2.position.y, Start2.position.z);
        }
        if (GlobalData.LevelNo == 3)
        {
            Level3.SetActive(true);

            localRotation = Start3.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start3.position.x, Start3.position.y, Start3.position.z);
        }
        if (GlobalData.LevelNo == 4)
        {
            Level4.SetActive(true);

            localRotation = Start4.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start4.position.x, Start4.position.y, Start4.position.z);
        }
        if (GlobalData.LevelNo == 5)
        {
            Level5.SetActive(true);

            localRotation = Start5.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start5.position.x, Start5.position.y, Start5.position.z);
        }
        if (GlobalData.LevelNo == 6)
        {
            Level6.SetActive(true);

            localRotation = Start6.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start6.position.x, Start6.position.y, Start6.position.z);
        }
        if (GlobalData.LevelNo == 7)
        {
            Level7.SetActive(true);

            localRotation = Start7.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start7.position.x, Start7.position.y, Start7.position.z);
        }
        if (GlobalData.LevelNo == 8)
        {
            Level8.SetActive(true);

            localRotation = Start8.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start8.position.x, Start8.position.y, Start8.position.z);
        }
        if (GlobalData.LevelNo == 9)
        {
            Level9.SetActive(true);

            localRotation = Start9.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start9.position.x, Start9.position.y, Start9.position.z);
        }
        if (GlobalData.LevelNo == 10)
        {
            Level10.SetActive(true);

            localRotation = Start10.rotation;
            gameObject.transform.localRotation = localRotation;
            gameObject.transform.position = new Vector3(Start10.position.x, Start10.position.y, Start10.position.z);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider collider)
    {

        // Boxes are only deactivated, not destroyed, so a scene reload brings them back.
        if (collider.gameObject.tag == "BOX")
        {
            collider.gameObject.SetActive(false);
        }
        // Finishing level n sets the PlayerPrefs key for level n+1 to 1, so FINISH-3 writes
        // Level4, and it saves at once so the unlock is kept even if the app quits during the
        // delay.
        if (collider.gameObject.tag == "FINISH-1")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level2", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-2")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level3", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-3")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level4", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-4")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level5", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-5")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level6", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-6")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level7", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-7")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level8", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-8")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level9", 1);
            PlayerPrefs.Save();
        }
        if (collider.gameObject.tag == "FINISH-9")
        {
            StartCoroutine(FINISH());
            PlayerPrefs.SetInt("Level10", 1);
            PlayerPrefs.Save();
        }
        // The last level has no further key to unlock, so only the completion sequence runs.
        if (collider.gameObject.tag == "FINISH-10")
        {

            StartCoroutine(FINISH());
        }
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so play goes on for 1.8 seconds before the panel appears
    /// and timeScale is set to 0.
    /// </summary>
    IEnumerator FINISH()
    {
        yield return new WaitForSeconds(1.8f);
        Complete_Screen.SetActive(true);
        Time.timeScale = 0;
        // Sounds are stopped explicitly because a timeScale of 0 does not pause playing
        // AudioSources.
        CAR2.STOPSounds();
    }
    public void OnNext()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
        // After level 10 there is no next level, so it returns to level select; otherwise LevelNo
        // goes up by one and the scene reloads, so 3 becomes 4 and Start then enables Level4 at
        // Start4.
        if (GlobalData.LevelNo == 10)
        {
            Application.LoadLevel("LevelScreen");
        }
        else
        {
            GlobalData.LevelNo = GlobalData.LevelNo + 1;
            Application.LoadLevel(Application.loadedLevel);
        }
        // Time.timeScale is global and persists across scene loads, so without this reset the
        // loaded scene would stay frozen at 0.
        Time.timeScale = 1;
    }
    public void OnReStart()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
        // Normal time is restored before the same scene reloads with LevelNo unchanged, so Start
        // sets up the same level again.
        Time.timeScale = 1;
        Application.LoadLevel(Application.loadedLevel);
    }
    public void OnMenu()
    {
        if (GlobalData.isSound)
        {
            Sound.Play();
        }
        // Clears any freeze set by FINISH before going back to the main menu scene.
        Time.timeScale = 1;
        Application.LoadLevel("MainScreen");
    }
}
