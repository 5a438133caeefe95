/*
 * Each frame, loads a scene by build index when a number key goes down through ControlFreak2
 * input: 0 loads index 0, and 9 down to 5 load indices 1 to 5.
 */
using UnityEngine;

public class ReloadLvl : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
        // The else-if chain loads at most one scene per frame, so if 0 and 9 go down together, 0
        // wins.
        if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha0))
        {
            Application.LoadLevel(0);
        }
        else if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha9))
        {
            Application.LoadLevel(1);
        }
        else if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha8))
        {
            Application.LoadLevel(2);
        }
        else if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha7))
        {
            Application.LoadLevel(3);
        }
        else if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha6))
        {
            Application.LoadLevel(4);
        }
        else if (ControlFreak2.CF2Input.GetKeyDown(KeyCode.Alpha5))
        {
            Application.LoadLevel(5);
        }
    }
}
