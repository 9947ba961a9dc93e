/*
 * Runs one gameplay scene of a bike game. Start picks the bike from garageManager.bikeselect,
 * points the RCC_Camera at it, and moves it to the spawn point for the level number saved under
 * the "level" PlayerPrefs key. Update checks the static bikereach code every frame, runs the
 * matching scene reaction, and resets the code to 0, so each code is handled once. Most reactions
 * schedule AnimatorOff through Invoke to undo them later. Code 1 leads to levelcomplete, which
 * adds to the saved "score" and records the level as done; the levelfailed flag leads to fail
 * through codes 9 and 18. Ad banners are shown or removed around these steps unless "adunlock" is
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using admob;
/// <summary>
/// Start, Update and AnimatorOff read the public GameObject references below without null checks,
/// so each one they use must be assigned in the Inspector before the scene runs.
/// </summary>
public class GameManager : MonoBehaviour
{    public GameObject liftup;
    public GameObject houseup;
    public GameObject controlpanel;
    public GameObject bup;
    public GameObject b6up;
    public GameObject dooropen;
    public GameObject dooropenlvl2;
    public GameObject officeuptwo;
    public GameObject updownlvlthree;
    public GameObject bareerseven;
    public GameObject barereightup;
    public GameObject barernine;
    public GameObject lightblinks;
    public GameObject lightoff;
    public GameObject lvlfourteen;
    public GameObject parkf;
    public GameObject level13up;
    public GameObject level15up;
    public GameObject level16up;
    public GameObject level17up;
    public GameObject level18ups;
    public GameObject level20up;
    public GameObject level21up;
    public GameObject cubeone;
    public GameObject cubetwo;
    public GameObject cubethree;
    public GameObject cubefour;
    public GameObject car;
    /// <summary>
    /// The marker for level N sits at index N-1, so the array needs at least as many entries as the
    /// highest level loaded. Update also reads children 0 and 1 of the current entry, so each entry
    /// that can receive code 1 needs at least two children.
    /// </summary>
    public GameObject[] levelspark;
    public GameObject rcccambb;
    public GameObject orbitc1;
    public GameObject orbitc2;
    public GameObject orbitc3;
    public GameObject orbitc4;
    /// <summary>
    /// Holds the four selectable bikes, where index = garageManager.bikeselect - 1. Start reads all
    /// four indices in each matching branch, so the array must have at least four entries.
    /// </summary>
    public GameObject[] bikenumber;
    public GameObject rcccam;
    public GameObject rcccamera;
    public GameObject pausepannel;
    public GameObject failedpannel;
    public GameObject completepannel;
    /// <summary>
    /// These are the spawn points, where lvlposN is the spawn for level N. They are private and are
    /// filled only by the tag lookups in Start.
    /// </summary>
    GameObject lvlpos1, lvlpos2, lvlpos3, lvlpos4, lvlpos5, lvlpos6, lvlpos7, lvlpos8, lvlpos9, lvlpos10, lvlpos11, lvlpos12, lvlpos13, lvlpos14, lvlpos15, lvlpos16, lvlpos17, lvlpos18, lvlpos19, lvlpos20, lvlpos21, lvlpos22, lvlpos23, lvlpos24, lvlpos25, lvlpos26, lvlpos27, lvlpos28, lvlpos29, lvlpos30, lvlpos31, lvlpos32, lvlpos33;
    int switchflag;
    /// <summary>
    /// Event code polled by Update: 0 means nothing is pending and 1 to 18 select a reaction. It is
    /// static, so it can be set from outside this class, and it keeps its value across scene loads
    /// instead of resetting with the component.
    /// </summary>
    public static int bikereach = 0;
    /// <summary>
    /// Cycles 0, 1, 2 in SteeringControl. It is an instance field, so it starts again at 0 each
    /// time the scene loads, whatever steering mode RCC_Settings was left in.
    /// </summary>
    int steering;
    public Text score;
    int userscore;
    /// <summary>
    /// Scratch value in levelcomplete that holds the saved total between reading "score" and
    /// writing it back.
    /// </summary>
    int currentscore;
    /// <summary>
    /// Static failure flag, where 1 means the level should fail. It is acted on only inside the
    /// code 9 and code 18 branches of Update, and it is reset to 0 once fail has been scheduled.
    /// </summary>
    public static int levelfailed;

    void Start()
    {
        // Requests the small banner at the top centre when the scene starts. Unlike the later
        // banners, this request has no "adunlock" check.
        Admob.Instance().showBannerRelative(AdSize.Banner,AdPosition.TOP_CENTER, 0, "defaultBanner");
           // cubeone is on by default for the bike 1 case. Branches 2 to 4 turn it off and turn on
           // their own cube instead.
           cubeone.SetActive(true);
        // Only values 1 to 4 match. For any other value no branch runs, so no bike is activated or
        // hidden, and car keeps whatever the Inspector assigned. The level placement below then
        // moves that object.
        if(garageManager.bikeselect==1)
        {bikenumber[0].SetActive(true);
         bikenumber[1].SetActive(false);
         bikenumber[2].SetActive(false);
         bikenumber[3].SetActive(false);
         // Gives the camera the chosen bike's transform as playerCar, so the camera follows the
         // same object that car now refers to.
         rcccam.gameObject.GetComponent<RCC_Camera>().playerCar=bikenumber[0].transform;
         car=bikenumber[0];
        }
        else if(garageManager.bikeselect==2)
        { cubetwo.SetActive(true);
          cubeone.SetActive(false);
          bikenumber[0].SetActive(false);
          bikenumber[1].SetActive(true);
          bikenumber[2].SetActive(false);
          bikenumber[3].SetActive(false);
          rcccam.gameObject.GetComponent<RCC_Camera>().playerCar=bikenumber[1].transform;
         car=bikenumber[1];    
        }  
        else if(garageManager.bikeselect==3)
        {cubethree.SetActive(true);
         cubeone.SetActive(false);
         bikenumber[0].SetActive(false);
          bikenumber[1].SetActive(false);
          bikenumber[2].SetActive(true);
          bikenumber[3].SetActive(false);
         rcccam.gameObject.GetComponent<RCC_Camera>().playerCar=bikenumber[2].transform;
         car=bikenumber[2];
        }
        else if(garageManager.bikeselect==4)
        {cubefour.SetActive(true);
         cubeone.SetActive(false);
         bikenumber[0].SetActive(false);
          bikenumber[1].SetActive(false);
          bikenumber[2].SetActive(false);
          bikenumber[3].SetActive(true);
         rcccam.gameObject.GetComponent<RCC_Camera>().playerCar=bikenumber[3].transform;
         car=bikenumber[3];
        }
        // All 33 lookups run whatever the level is. Only the one for the current level is used
        // below, but that tag must be on an active object in the scene; otherwise its transform
        // cannot be read.
        lvlpos1 = GameObject.FindGameObjectWithTag("lvlpos1");
        lvlpos2 = GameObject.FindGameObjectWithTag("lvlpos2");
        lvlpos3 = GameObject.FindGameObjectWithTag("lvlpos3");
        lvlpos4 = GameObject.FindGameObjectWithTag("lvlpos4");
        lvlpos5 = GameObject.FindGameObjectWithTag("lvlpos5");
        lvlpos6 = GameObject.FindGameObjectWithTag("lvlpos6");
        lvlpos7 = GameObject.FindGameObjectWithTag("lvlpos7");
        lvlpos8 = GameObject.FindGameObjectWithTag("lvlpos8");
        lvlpos9 = GameObject.FindGameObjectWithTag("lvlpos9");
        lvlpos10 = GameObject.FindGameObjectWithTag("lvlpos10");
        lvlpos11 = GameObject.FindGameObjectWithTag("lvlpos11");
        lvlpos12 = GameObject.FindGameObjectWithTag("lvlpos12");
        lvlpos13 = GameObject.FindGameObjectWithTag("lvlpos13");
        lvlpos14 = GameObject.FindGameObjectWithTag("lvlpos14");
        lvlpos15 = GameObject.FindGameObjectWithTag("lvlpos15");
        lvlpos16 = GameObject.FindGameObjectWithTag("lvlpos16");
        lvlpos17 = GameObject.FindGameObjectWithTag("lvlpos17");
        lvlpos18 = GameObject.FindGameObjectWithTag("lvlpos18");
        lvlpos19 = GameObject.FindGameObjectWithTag("lvlpos19");
        lvlpos20 = GameObject.FindGameObjectWithTag("lvlpos20");
        lvlpos21 = GameObject.FindGameObjectWithTag("lvlpos21");
        lvlpos22 = GameObject.FindGameObjectWithTag("lvlpos22");
        lvlpos23 = GameObject.FindGameObjectWithTag("lvlpos23");
        lvlpos24 = GameObject.FindGameObjectWithTag("lvlpos24");
        lvlpos25 = GameObject.FindGameObjectWithTag("lvlpos25");
        lvlpos26 = GameObject.FindGameObjectWithTag("lvlpos26");
        lvlpos27 = GameObject.FindGameObjectWithTag("lvlpos27");
        lvlpos28 = GameObject.FindGameObjectWithTag("lvlpos28");
        lvlpos29 = GameObject.FindGameObjectWithTag("lvlpos29");
        lvlpos30 = GameObject.FindGameObjectWithTag("lvlpos30");
        lvlpos31 = GameObject.FindGameObjectWithTag("lvlpos31");
        lvlpos32 = GameObject.FindGameObjectWithTag("lvlpos32");
        lvlpos33 = GameObject.FindGameObjectWithTag("lvlpos33");
        // Hides every level marker first, so that after the branch below at most one marker, the
        // current level's, is active.
        for (int i = 0; i<levelspark.Length; i++)
        {
            levelspark[i].gameObject.SetActive(false);
        }
        // Each branch reads the saved level, activates levelspark[level - 1] and copies that
        // level's spawn pose onto the bike. For example, level 12 activates levelspark[11] and
        // uses lvlpos12. A level outside 1 to 33, including 0 when the key was never saved,
        // matches no branch, so no marker shows and the bike stays at its scene position.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            // Both position and rotation are copied, so the bike starts facing along the spawn
            // object's orientation, not just at its location.
            car.transform.position = lvlpos1.transform.position;
            car.transform.rotation = lvlpos1.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos2.transform.position;
            car.transform.rotation = lvlpos2.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos3.transform.position;
            car.transform.rotation = lvlpos3.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos4.transform.position;
            car.transform.rotation = lvlpos4.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 5)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos5.transform.position;
            car.transform.rotation = lvlpos5.transform.rotation;
        }
        else if(PlayerPrefs.GetInt("level") == 6)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos6.transform.position;
            car.transform.rotation = lvlpos6.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 7)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos7.transform.position;
            car.transform.rotation = lvlpos7.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 8)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos8.transform.position;
            car.transform.rotation = lvlpos8.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 9)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos9.transform.position;
            car.transform.rotation = lvlpos9.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 10)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos10.transform.position;
            car.transform.rotation = lvlpos10.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 11)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos11.transform.position;
            car.transform.rotation = lvlpos11.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 12)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos12.transform.position;
            car.transform.rotation = lvlpos12.transform.rotation;
        }
        else if(PlayerPrefs.GetInt("level") == 13)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos13.transform.position;
            car.transform.rotation = lvlpos13.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 14)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos14.transform.position;
            car.transform.rotation = lvlpos14.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 15)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos15.transform.position;
            car.transform.rotation = lvlpos15.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 16)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos16.transform.position;
            car.transform.rotation = lvlpos16.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 17)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos17.transform.position;
            car.transform.rotation = lvlpos17.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 18)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos18.transform.position;
            car.transform.rotation = lvlpos18.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 19)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos19.transform.position;
            car.transform.rotation = lvlpos19.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 20)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos20.transform.position;
            car.transform.rotation = lvlpos20.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 21)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos21.transform.position;
            car.transform.rotation = lvlpos21.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 22)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos22.transform.position;
            car.transform.rotation = lvlpos22.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 23)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos23.transform.position;
            car.transform.rotation = lvlpos23.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 24)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos24.transform.position;
            car.transform.rotation = lvlpos24.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 25)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos25.transform.position;
            car.transform.rotation = lvlpos25.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 26)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos26.transform.position;
            car.transform.rotation = lvlpos26.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 27)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos27.transform.position;
            car.transform.rotation = lvlpos27.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 28)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos28.transform.position;
            car.transform.rotation = lvlpos28.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 29)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos29.transform.position;
            car.transform.rotation = lvlpos29.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 30)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos30.transform.position;
            car.transform.rotation=lvlpos30.transform.rotation;
        }
        else if(PlayerPrefs.GetInt("level") == 31)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos31.transform.position;
            car.transform.rotation = lvlpos31.transform.rotation;
        }
        else if(PlayerPrefs.GetInt("level")==32)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos32.transform.position;
            car.transform.rotation = lvlpos32.transform.rotation;
        }
        else if (PlayerPrefs.GetInt("level") == 33)
        {
            levelspark[PlayerPrefs.GetInt("level") - 1].gameObject.SetActive(true);
            car.transform.position = lvlpos33.transform.position;
            car.transform.rotation = lvlpos33.transform.rotation;
        }
    }
    void Update()
    {
        // The if/else chain handles at most one code per frame, and each branch sets bikereach
        // back to 0 so the same reaction does not repeat on the next frame. If two codes are
        // written before one Update runs, only the last value written is seen.
        if (bikereach == 1)
        {
            // Drag 5 slows the bike to a stop at the finish. Nothing in levelcomplete sets it back
            // to 0.05, so the bike keeps the high drag after completion.
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            // Turns on the first two children of the current level's marker. The index uses the
            // saved level, so it has to match the marker that Start activated.
            levelspark[PlayerPrefs.GetInt("level") - 1].transform.GetChild(0).gameObject.SetActive(true);
            levelspark[PlayerPrefs.GetInt("level") - 1].transform.GetChild(1).gameObject.SetActive(true);
            // Switches off the camera objects so the camera stays where it is during the
            // completion delay.
            rcccambb.SetActive(false);
            orbitc1.SetActive(false);
            orbitc2.SetActive(false);
            orbitc3.SetActive(false);
            orbitc4.SetActive(false);
            
            controlpanel.gameObject.SetActive(false);
            // Invoke counts scaled time, so the 4.3 second wait before levelcomplete stretches
            // while Time.timeScale is 0 from pause.
            Invoke("levelcomplete", 4.3f);
            bikereach = 0;
        }
        else if (bikereach == 2)
        {
            // Codes 2 and 3 start a door animator and show the control panel. AnimatorOff runs 1
            // second later.
            controlpanel.gameObject.SetActive(true);
            dooropen.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 1f);
            bikereach = 0;
        }
        else if (bikereach == 3)
        {
            controlpanel.SetActive(true);
            dooropenlvl2.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 1f);
            bikereach = 0;
        }
        else if (bikereach == 4)
        {
            // While this lift animator plays, the control panel is hidden and drag is raised to 5
            // so the bike stays put. AnimatorOff, 2.9 seconds later, restores drag 0.05 and shows
            // the panel again.
            controlpanel.SetActive(false);
            houseup.gameObject.GetComponent<Animator>().enabled = true;
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            Invoke("AnimatorOff", 2.9f);
            bikereach = 0;
        }
        else if (bikereach == 5)
        {
            // Same pattern as code 4 with a different animator and a 4.1 second wait before
            // AnimatorOff.
            updownlvlthree.gameObject.GetComponent<Animator>().enabled = true;
          car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            Invoke("AnimatorOff", 4.1f);
            bikereach = 0;
        }
        else if (bikereach == 6)
        {
            controlpanel.SetActive(false);
            // Same pattern with the officeuptwo animator and a 6 second wait.
            officeuptwo.gameObject.GetComponent<Animator>().enabled = true;
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            Invoke("AnimatorOff", 6f);
            bikereach = 0;
        }
        else if (bikereach == 7)
        {
            controlpanel.gameObject.SetActive(true);
            // Code 7 starts four animators at once. AnimatorOff disables all four of them together
            // after 2.9 seconds.
            b6up.gameObject.GetComponent<Animator>().enabled = true;
            bareerseven.gameObject.GetComponent<Animator>().enabled = true;
            barereightup.gameObject.GetComponent<Animator>().enabled = true;
            barernine.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 2.9f);
            bikereach = 0;
        }
        else if (bikereach == 8)
        {
            controlpanel.SetActive(true);
            bup.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 2.9f);
            bikereach = 0;
        }
        else if (bikereach == 9)
        {
            // Code 9 turns the Light component on and starts the blink animator.
            lightoff.gameObject.GetComponent<Light>().enabled = true;
            lightblinks.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 2.9f);
            bikereach = 0;
            // The fail check sits inside code 9, so levelfailed must already be 1 when this code
            // is handled. A flag set later waits until code 9 or 18 arrives again.
            if(levelfailed==1)
            {
                // fail runs 2 seconds later in scaled time, after the light sequence has started.
                Invoke("fail", 2f);
                levelfailed = 0;
            }
        }
        else if (bikereach == 10)
        {
            controlpanel.SetActive(false);
            // Same as the lift pattern with the lvlfourteen animator and a 3.9 second wait.
            lvlfourteen.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 3.9f);
            bikereach = 0;
        }
        else if (bikereach == 11)
        {
            // Codes 11 to 17 share one pattern: drag 5, control panel hidden, one animator
            // started, and AnimatorOff scheduled. Code 11 waits 2.1 seconds and codes 12 to 17
            // wait 5.5 seconds.
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level13up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 2.1f);
            bikereach = 0;
        }
        else if (bikereach == 12)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level15up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if(bikereach == 13)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level16up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if (bikereach == 14)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level17up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if(bikereach==15)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level18ups.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if(bikereach==16)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level20up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if (bikereach ==17)
        {
            car.gameObject.GetComponent<Rigidbody>().drag = 5f;
            controlpanel.SetActive(false);
            level21up.gameObject.GetComponent<Animator>().enabled = true;
            Invoke("AnimatorOff", 5.5f);
            bikereach = 0;
        }
        else if (bikereach == 18)
        {
            // Code 18 only clears the code and, when levelfailed is 1, schedules fail after 1
            // second with no scene animation.
            bikereach = 0;
            if (levelfailed == 1)
            {
                Invoke("fail", 1f);
                levelfailed = 0;
            }
        }

    }

    /// <summary>
    /// One shared undo for all the delayed branches. It disables every animator in its list
    /// whichever code scheduled it, so overlapping reactions interact. For example, code 12 at 0 s
    /// schedules a call at 5.5 s; code 8 at 3 s enables bup, and that 5.5 s call disables bup after
    /// 2.5 s rather than 2.9 s.
    /// </summary>
    void AnimatorOff()
    {
        bup.gameObject.GetComponent<Animator>().enabled = false;
        updownlvlthree.gameObject.GetComponent<Animator>().enabled = false;
        b6up.gameObject.GetComponent<Animator>().enabled = false;
        bareerseven.gameObject.GetComponent<Animator>().enabled = false;
        barereightup.gameObject.GetComponent<Animator>().enabled = false;
        barernine.gameObject.GetComponent<Animator>().enabled = false;
        lvlfourteen.gameObject.GetComponent<Animator>().enabled = false;
        level13up.gameObject.GetComponent<Animator>().enabled = false;
        level15up.gameObject.GetComponent<Animator>().enabled = false;
        level16up.gameObject.GetComponent<Animator>().enabled = false;
        level17up.gameObject.GetComponent<Animator>().enabled = false;
        level18ups.gameObject.GetComponent<Animator>().enabled = false;
        level20up.gameObject.GetComponent<Animator>().enabled = false;
        level21up.gameObject.GetComponent<Animator>().enabled = false;
        // Restores the low drag set before the raise to 5 in Update, so the bike can move freely
        // again.
        car.gameObject.GetComponent<Rigidbody>().drag = 0.05f;
        // Shows the control panel again after the branches that hid it. Branches that already
        // showed it are unaffected.
        controlpanel.SetActive(true);
        // parkf is activated on every call, whichever code led here.
        parkf.SetActive(true);
    }
    void Animatoron()
    {
    
    }
    /// <summary>
    /// Reached through Invoke from code 1 after 4.3 seconds. It reveals panel children by elapsed
    /// time, adds the level's points, records completion and opens the complete panel, in that
    /// order.
    /// </summary>
    public void levelcomplete()
    {
        // Reads time.timeofEach against fixed thresholds: above 50 turns on children "1", "2" and
        // "3"; between 35 and 50 turns on "1" and "2"; between 0 and 35 turns on only "1".
        if( time.timeofEach>50f)
        { GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("1").gameObject.SetActive(true);
            GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("2").gameObject.SetActive(true);
            GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("3").gameObject.SetActive(true);
        }
        if(time.timeofEach>35f && time.timeofEach<50f)
        {
            GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("1").gameObject.SetActive(true);
            GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("2").gameObject.SetActive(true);
        }
         if(time.timeofEach>0f && time.timeofEach<35f)
        {
             GameObject.Find("RCCCanvas").transform.Find("completepanel").transform.Find("Panel").transform.FindChild("1").gameObject.SetActive(true);
        }
       
        // Each branch reads the saved total, shows the level's award and writes back the sum.
        // Levels 1 to 30 award level × 100. For example, at level 7 with a saved score of 1500,
        // the text becomes "700" and "score" becomes 2200. A missing "score" key reads as 0.
        if (PlayerPrefs.GetInt("level") == 1)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "100";
            currentscore = currentscore + 100;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 2)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "200";
            currentscore = currentscore + 200;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 3)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "300";
            currentscore = currentscore + 300;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 4)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "400";
            currentscore = currentscore + 400;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 5)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "500";
            currentscore = currentscore + 500;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 6)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "600";
            currentscore = currentscore + 600;
            PlayerPrefs.SetInt("score", currentscore);
           
           
        }
        else if (PlayerPrefs.GetInt("level") == 7)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "700";
            currentscore = currentscore + 700;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level") == 8)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "800";
            currentscore = currentscore + 800;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 9)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "900";
            currentscore = currentscore + 900;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level") == 10)
        { 
         currentscore = PlayerPrefs.GetInt("score");
         score.text = "1000";
        currentscore = currentscore + 1000;
        PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level")==11)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1100";
            currentscore = currentscore + 1100;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level") == 12)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1200";
            currentscore = currentscore + 1200;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 13)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1300";
            currentscore = currentscore + 1300;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 14)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1400";
            currentscore = currentscore + 1400;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level") == 15)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1500";
            currentscore = currentscore + 1500;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 16)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1600";
            currentscore = currentscore + 1600;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if(PlayerPrefs.GetInt("level") == 17)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1700";
            currentscore = currentscore + 1700;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if(PlayerPrefs.GetInt("level") == 18)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1800";
            currentscore = currentscore + 1800;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 19)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "1900";
            currentscore = currentscore + 1900;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 20)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2000";
            currentscore = currentscore + 2000;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 21)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2100";
            currentscore = currentscore + 2100;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 22)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2200";
            currentscore = currentscore + 2200;
            PlayerPrefs.SetInt("score", currentscore);
            
        }
        else if (PlayerPrefs.GetInt("level") == 23)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2300";
            currentscore = currentscore + 2300;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 24)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2400";
            currentscore = currentscore + 2400;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 25)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2500";
            currentscore = currentscore + 2500;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 26)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2600";
            currentscore = currentscore + 2600;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 27)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2700";
            currentscore = currentscore + 2700;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 28)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2800";
            currentscore = currentscore + 2800;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 29)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "2900";
            currentscore = currentscore + 2900;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 30)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 31)
        {
            // From level 31 to 35 the award stays at 3000. A level outside 1 to 35 matches no
            // branch, so the score and its text are left unchanged.
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        else if (PlayerPrefs.GetInt("level") == 32)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
           
        }
        else if (PlayerPrefs.GetInt("level") == 33)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
         
        }
        else if (PlayerPrefs.GetInt("level") == 34)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
         
        }
        else if (PlayerPrefs.GetInt("level") == 35)
        {
            currentscore = PlayerPrefs.GetInt("score");
            score.text = "3000";
            currentscore = currentscore + 3000;
            PlayerPrefs.SetInt("score", currentscore);
          
        }
        // A missing "adunlock" key reads as 0, which is not 1, so ads are shown until that key is
        // saved as 1.
        if (PlayerPrefs.GetInt("adunlock") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle,AdPosition.TOP_RIGHT, 0, "defaultBanner");
            // The interstitial is shown only if it is ready at this moment. If it is not ready,
            // this method skips it and does not try again.
            if (Admob.Instance().isInterstitialReady())
            {
                Admob.Instance().showInterstitial();
            }
        }
        // Stores the level number under a key built from it. For example, level 12 writes 12 under
        // "levelcmp12". Writing it again on a replay stores the same value.
        PlayerPrefs.SetInt("levelcmp"+PlayerPrefs.GetInt("level").ToString(), PlayerPrefs.GetInt("level"));
        // The complete panel is shown only after the score and completion key have been written.
        completepannel.SetActive(true);
    }
    /// <summary>
    /// Opens the failure screen. It is reached only through the delayed Invoke in codes 9 and 18.
    /// </summary>
    public void fail()
    {
        if (PlayerPrefs.GetInt("adunlock") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
            // Hides the control panel so the bike cannot be driven behind the failure panel.
            controlpanel.SetActive(false);
        failedpannel.SetActive(true);
    }
    public void pause()
    {
        // The top banner is removed before the pause panel opens, and replaced below by the larger
        // one when ads are not unlocked.
        Admob.Instance().removeBanner("defaultBanner");
        // A time scale of 0 stops physics and any pending Invoke such as levelcomplete,
        // AnimatorOff or fail until resume sets it back to 1.
        Time.timeScale = 0;
        pausepannel.SetActive(true);
        if (PlayerPrefs.GetInt("adunlock") != 1)
        {
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.TOP_RIGHT, 0, "defaultBanner");
        }
    }
    /// <summary>
    /// Time.timeScale is global and survives a scene load, so it is set back to 1 before loading;
    /// otherwise a restart from pause would open a frozen scene.
    /// </summary>
    public void restart()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        // Reloading runs Start again with the same saved level. The static bikereach and
        // levelfailed keep whatever values they held.
        SceneManager.LoadScene("demo city");
    }
    public void home()
    {
        // Removes the banner and resets the time scale before leaving, for the same reason as
        // restart.
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        SceneManager.LoadScene("loading");
    }
    public void resume()
    {
        // Removes whatever banner pause showed, then requests the small top banner again, as Start
        // does.
        Admob.Instance().removeBanner("defaultBanner");
        Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_CENTER, 0, "defaultBanner");
        // Resumes physics and any Invoke that was pending when pause ran.
        Time.timeScale = 1;
        pausepannel.SetActive(false);
    }
    /// <summary>
    /// Resets the time scale before loading the level selection scene, as the other scene changes
    /// do.
    /// </summary>
    public void next()
    {
        Admob.Instance().removeBanner("defaultBanner");
        Time.timeScale = 1;
        SceneManager.LoadScene("levelselection");
    }
    /// <summary>
    /// Each call moves to the next steering mode in the cycle 0 → 1 → 2 → 0. State 0 switches to
    /// accelerometer steering and state 1 switches to steering wheel steering.
    /// </summary>
    public void SteeringControl()
    {
      if(steering==0)
        {
            RCC_Settings.Instance.useAccelerometerForSteering = true;
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            steering = steering + 1;
       }
        else if(steering==1)
        {
            RCC_Settings.Instance.useSteeringWheelForSteering = true;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            steering = steering + 1;
        }
        else if (steering == 2)
        {
            // The third call turns both options off and sets the state back to 0, so the fourth
            // call selects the accelerometer again.
            RCC_Settings.Instance.useSteeringWheelForSteering = false;
            RCC_Settings.Instance.useAccelerometerForSteering = false;
            steering = 0;
        }
    }
}
