/*
 * Logs a running count of trigger entries and a clear message on each.
 */
using UnityEngine;

public class TriggerLevel1 : MonoBehaviour
{
    private int counter; 
    private void OnTriggerEnter(Collider col)
    {
     
        counter++;
        Debug.Log(counter);
        Debug.Log("Level Cleared");
    }
}
