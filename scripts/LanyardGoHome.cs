/*
 * Loads the scene named Home Scene when this object is clicked.
 */
using UnityEngine;

public class LanyardGoHome : MonoBehaviour
{
    void OnClick ()
    {
        Application.LoadLevel ("Home Scene");
    }
}
