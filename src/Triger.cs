/*
 * Each trigger entry turns on the ParkSpot and Arrow2 renderers, and the second entry logs that
 * the level is cleared.
 */
using UnityEngine;

public class Triger : MonoBehaviour
{
    private int counter;

    private void OnTriggerEnter(Collider col)
    {
        counter++;

        Debug.Log("Entered");

        MeshRenderer spot = GameObject.Find("ParkSpot").GetComponent<MeshRenderer>();
        MeshRenderer arrow = GameObject.Find("Arrow2").GetComponent<MeshRenderer>();
        spot.enabled = true;
        arrow.enabled = true;

        // Exact match, so only the second entry logs.
        if (counter == 2)
        {
           
            Debug.Log("LevelCleared");
        }


    }

}
