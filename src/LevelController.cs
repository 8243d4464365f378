using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the level's id, its crash chances left and the Text that shows them; the chances start
/// at the level's own number when the level starts.
/// </summary>
public class LevelController : MonoBehaviour
{
    public static int levelID;
    public static int collisionValue;
    public static Text chancesValue;

    public int chances = 3;

    void Start()
    {
        collisionValue = chances;
    }
}
