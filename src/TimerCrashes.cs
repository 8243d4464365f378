/*
 * Tracks crash chances through the static fields on LevelController rather than this class's own
 * statics. Start fetches the chances label, the failed canvas and each HUD control by tag, then
 * hides the canvas. On each collision it spends one chance unless the other object is tagged
 * terrain. At zero it shows the failed canvas, freezes the player and hides the controls. It then
 * asks the adsJD component on AddManager to request and show an interstitial ad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimerCrashes : MonoBehaviour
{
    public float value;
    public int counter;
    private float startTime;
    public Text timerText;
    public static Text chancesValue;
    public static int collisionValue ;

    /// <summary>
    /// Starts true and is set to false once chances reach zero.
    /// </summary>
    public static bool dead = true;

    GameObject failedCanvas;

    public static TimerCrashes instance_crahes;


    GameObject Gas;
    GameObject Brake;
    GameObject NvL;
    GameObject NvR;
    GameObject KMH;
    GameObject Pause;
    GameObject SwitchCamera;
    GameObject Gear;
    GameObject Steering;

    RCC_CarControllerV3 controller;

    public void Start()
    {

        // Objects with the tags Value and Failed, and each control tag below, must exist at start,
        // since each lookup result is used directly.
        LevelController.chancesValue = GameObject.FindGameObjectWithTag("Value").GetComponent<Text>();

        print("LevelID" + LevelController.levelID);
            
        failedCanvas = GameObject.FindGameObjectWithTag("Failed");
        // Finding by tag only returns active objects, so the canvas is fetched before it is hidden
        // here.
        failedCanvas.SetActive(false);

        Gas = GameObject.FindGameObjectWithTag("Gas");
        Brake = GameObject.FindGameObjectWithTag("Brake");
        NvL = GameObject.FindGameObjectWithTag("NvL");
        NvR = GameObject.FindGameObjectWithTag("NvR");
        KMH = GameObject.FindGameObjectWithTag("KMH");
        Pause = GameObject.FindGameObjectWithTag("Pause");
        SwitchCamera = GameObject.FindGameObjectWithTag("SwitchCamera");
        Gear = GameObject.FindGameObjectWithTag("GearBox");
        Steering = GameObject.FindGameObjectWithTag("Steer");
    }

    public void Update()
    {
    }

    private void OnCollisionEnter(Collision collision)
    {
        print(collision.gameObject);
        if (!collision.gameObject.CompareTag("terrain"))
        {
            // With a count of 3, three non-terrain hits take it to 0, and the check below then
            // fails the level.
            LevelController.collisionValue--;
            LevelController.chancesValue.text = LevelController.collisionValue.ToString();

            Debug.Log(LevelController.collisionValue);

        }

        // This check runs for every collision, terrain included.
        if(LevelController.collisionValue == 0)
        {

            dead = false;
            Debug.Log("Value Of Dead is :" + dead);
            print ("Failed");
            failedCanvas.SetActive(true);
            // A kinematic body is no longer moved by physics, so the car stops reacting to forces.
            GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody>().isKinematic = true ;
            
           
            
            

                Brake.SetActive(false);
                Gas.SetActive(false);
                NvL.SetActive(false);
                NvR.SetActive(false);
                KMH.SetActive(false);
                Pause.SetActive(false);
                SwitchCamera.SetActive(false);
                Gear.SetActive(false);
                Steering.SetActive(false);

            GameObject.Find("AddManager").GetComponent<adsJD>().requestInterstitialAd();
            GameObject.Find("AddManager").GetComponent<adsJD>().showInterstitialAd();
            

        }
    }

}
