/*
 * Sets the assigned UI text to a fixed prompt at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowMessage : MonoBehaviour
{
    public Text message;
    void Start()
    {
        message.text = "Please Go Reverse";

    }
    void Update()
    {
        
    }
}
