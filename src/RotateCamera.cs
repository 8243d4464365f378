using UnityEngine;

public class RotateCamera : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    public Transform target;
    public float speed;
    

  // Update is called once per frame
void Update()
{
    

        transform.LookAt(target);
        // Looking at the target and then stepping sideways each frame makes the camera circle it.
        transform.Translate(Vector3.right * speed * Time.deltaTime);
    }
}
