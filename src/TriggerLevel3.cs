/*
 * Counts the physics steps a collider stays inside and logs a clear message only on the first.
 */
using UnityEngine;

public class TriggerLevel3 : MonoBehaviour
{

    private int count;

    public void OnTriggerStay(Collider col)
    {
        count++;

        if (count == 1)
        {
            Debug.Log("Level 3 Clear");
            Debug.Log(count);
        }
    }
}
