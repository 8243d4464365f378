using UnityEngine;

/// <summary>
/// Moves the object back and forth along the x axis around its starting point.
/// </summary>
public class Rotate : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        startPos = transform.position;
    }
    public float freq = 2f;  //Speed
    public float ampl = .5f; //magnitude
    
    private Vector3 startPos;
    private float elapsedTime;
    // Update is called once per frame
    void Update()
    {
        elapsedTime += Time.deltaTime * freq;
        // Sine swings between -ampl and +ampl, so with ampl 0.5 the object moves 0.5 units either
        // side of its start.
        transform.position = startPos + Vector3.right * Mathf.Sin(elapsedTime) * ampl;
    }
}
