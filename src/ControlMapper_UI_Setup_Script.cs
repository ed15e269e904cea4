using UnityEngine;
using Rewired;

using Rewired.UI.ControlMapper;
using Rewired.Integration.UnityUI;

/// <summary>
/// Moves UI input over to Rewired once the ControlMapper object starts, then turns the mapper on.
/// </summary>
public class ControlMapper_UI_Setup_Script : MonoBehaviour {
    // Use this for initialization
    void Start () {

        // Turn off the Mouse Input Eventsystem component
        GameObject.Find("EventSystem").GetComponent<UnityEngine.EventSystems.StandaloneInputModule>().enabled = false;
        // Adds a new input module every time this runs; it depends on an object named
        // "EventSystem" being present.
        GameObject.Find("EventSystem").AddComponent<RewiredStandaloneInputModule>();

        GetComponent<ControlMapper>().enabled = true;
    }
}
