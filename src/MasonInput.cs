/*
 * Wraps Rewired input for player 0 behind static methods, so any script can query named actions
 * without holding a Player. Several methods re-fetch the player into the shared static field
 * before reading; the others read whatever Start or an earlier call stored there. GetButton adds
 * two behaviors. During an ORK battle, a held horizontal stick turns into repeating Left and Right
 * presses, and "Run" also reports true when the ORK running-switch variable is set and a stick is
 * fully tilted.
 */
using UnityEngine;
using Rewired;

using ORKFramework;

public class MasonInput : MonoBehaviour
{
    static Player rewired_Player;
   
    public int rewiredPlayerId = 0;
    /// <summary>
    /// Time.time of the last repeated Left or Right report in battle, shared by all callers.
    /// </summary>
    public static float cursorTimeSinceLastTrue_Left;
    public static float cursorTimeSinceLastTrue_Right;

    // Use this for initialization
    void Start()
    {
        rewired_Player = ReInput.players.GetPlayer(0);
    }

    public static bool joystickRunBool()
    {
        if (ORK.Game.Variables.GetBool("ORK_JoystickRunSwitchBool") == true)
        { 
   
            // Requires full deflection: an axis reading of 1 or -1 or beyond counts, while 0.99
            // does not.
            if (MasonInput.GetAxis("HorizontalAxis") >= 1 || MasonInput.GetAxis("HorizontalAxis") <= -1 || MasonInput.GetAxis("VerticalAxis") >= 1 || MasonInput.GetAxis("VerticalAxis") <= -1)
            {
                return true;       
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }
    
    public static bool GetRunButton_NoJoystickCheck()
    {
        if (rewired_Player.GetButton("Run"))
        {
            return true;
        }
            return false;
    }
    public static float GetAxis(string actionName)
    {
        rewired_Player = ReInput.players.GetPlayer(0);

        if (rewired_Player == null) return 0;
        return rewired_Player.GetAxis(actionName);
    }

    public static int GetAxisInt(string actionName)
    {
        // Dead zone of 0.2 on the stored player: a reading of 0.5 gives 1, -0.5 gives -1 and 0.1
        // gives 0.
        if (rewired_Player.GetAxis(actionName) > 0.2f)
        {
            return 1;
        }
        else if (rewired_Player.GetAxis(actionName) < -0.2f)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
  public static bool GetButton(string actionName)
    {
        if (ORK.Battle.InBattle)
        {
            // A held stick reports Left at most once per 0.25 s; if the last report was at t=1.0,
            // the next true comes after t=1.25. Other frames fall through to the normal button
            // read.
            if (actionName == "Left" && GetAxisInt("HorizontalAxis") == -1 && Time.time > cursorTimeSinceLastTrue_Left + .25f)
            {
                cursorTimeSinceLastTrue_Left = Time.time;
                return true;
            }
            else if (actionName == "Right" && GetAxisInt("HorizontalAxis") == 1 && Time.time > cursorTimeSinceLastTrue_Right + .25f)
            {
                cursorTimeSinceLastTrue_Right = Time.time;
                return true;
            }
        }

        rewired_Player = ReInput.players.GetPlayer(0);

        if (rewired_Player == null)
        {
            Debug.Log("GetButton: rewired player is null");
            return false;
        }

        // Run also counts as held when joystickRunBool reports a fully tilted stick.
        if (actionName == "Run" && joystickRunBool() == true)
        {
                return true;
        }

        return rewired_Player.GetButton(actionName);
    }

    public static bool GetButtonDown(string actionName)
    {

        rewired_Player = ReInput.players.GetPlayer(0);

        if (rewired_Player == null)
        {
            Debug.Log("GetButtonDown: rewired player is null");
            return false;
        }
        return rewired_Player.GetButtonDown(actionName);
    }

    public static bool GetButtonUp(string actionName)
    {
        rewired_Player = ReInput.players.GetPlayer(0);

        if (rewired_Player == null)
        {
            Debug.Log("GetButtonUp: rewired player is null");
            return false;
        }
        return rewired_Player.GetButtonUp(actionName);
    }

    public static bool GetAnyButton()
    {
        return rewired_Player.GetAnyButton();
    }
}
