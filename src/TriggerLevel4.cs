/*
 * The first trigger entry shows the Arrow1(2) and ParkSpt1 renderers, and the second logs that the
 * level is cleared.
 */
using UnityEngine;

public class TriggerLevel4 : MonoBehaviour
{
    private int counter;
    
    public void OnTriggerEnter(Collider other)
    {
        counter++;
        // Both objects are looked up on every entry, so they must exist even on later entries.
        MeshRenderer arrow = GameObject.Find("Arrow1(2)").GetComponent<MeshRenderer>();
        MeshRenderer parkingSpot = GameObject.Find("ParkSpt1").GetComponent<MeshRenderer>();


        if (counter == 1)
        {
            arrow.enabled = true;
            parkingSpot.enabled = true; 
        }

        if (counter == 2)
        {

          Debug.Log("Level Cleared");
        }

    }
}
