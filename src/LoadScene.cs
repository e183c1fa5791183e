/*
 * Loads the "Remote" scene in any frame where a key is held.
 */
using UnityEngine;

public class LoadScene : MonoBehaviour
{
    void Start()
    {
    }

    private void Update()
    {
        if(Input.anyKey)
        {
           Application.LoadLevel("Remote");
        }
    }
}
