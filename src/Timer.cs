/*
 * Counts `value` down by frame time and shows its floored value in the label on the object named
 * TimerText. Once the value falls below 1, it shows the failed object and hides the driving
 * controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public float value;
    public int counter;
    private float startTime;
	 public Text timerText;
	 
	public GameObject failed;
      public GameObject Gas;
      public GameObject Brake;
      public GameObject NvRight;
      public GameObject NvLeft;
      public GameObject SpeedMeter;
      public GameObject PauseB;
      public GameObject SwitchCamera;
      public GameObject Gear;

    void Start()
    {

                // Replaces any Text assigned in the Inspector with the one found on TimerText, so
                // that object must exist when Start runs.
                timerText = GameObject.Find("TimerText").GetComponent<Text>();
        startTime = Time.time;
    }

    // Update is called once per frame
    void Update()
    {

        value -= Time.deltaTime;
        // Flooring shows 2.7 as 2, but the check below uses the raw float, so the display reads 0
        // while `value` is between 0 and 1.
        counter = Mathf.FloorToInt(value );
        timerText.text = "" + counter ;
        // `Update` keeps running after time is up, so this block repeats every frame from then on.
        if (value < 1)
        {
            
            Debug.Log("TimeUp ! Game Over");
            failed.SetActive(true);
            NvLeft.SetActive(false);
            NvRight.SetActive(false);
            SpeedMeter.SetActive(false);
            Brake.SetActive(false);
            Gas.SetActive(false);
            PauseB.SetActive(false);
            SwitchCamera.SetActive(false);
            Gear.SetActive(false);

        }
    }
}
