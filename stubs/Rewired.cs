// Stand-in for the Rewired input plugin: only the members that the scripts, the example and the
// tests call. The device is not rebuilt: a Player reads the button and axis states that the
// example or a test sets.
using System.Collections.Generic;
using UnityEngine;

namespace Rewired
{
    public static class ReInput
    {
        public static PlayerHelper players = new PlayerHelper();
    }

    public class PlayerHelper
    {
        readonly Dictionary<int, Player> players = new Dictionary<int, Player>();

        /// <summary>null for a player that doesn't exist yet.</summary>
        public Player GetPlayer(int playerId) => players.GetValueOrDefault(playerId);

        public Player AddPlayer(int playerId) => players[playerId] = new Player();
    }

    public class Player
    {
        readonly Dictionary<string, bool> held = new Dictionary<string, bool>();
        /// <summary>The frame in which each button was first seen held or let go.</summary>
        readonly Dictionary<string, int> changedInFrame = new Dictionary<string, int>();
        readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>The device's state for a button; the next frame is the first that sees it.</summary>
        public void SetButton(string actionName, bool down)
        {
            if (GetButton(actionName) == down) return;
            held[actionName] = down;
            changedInFrame[actionName] = Time.frameCount + 1;
        }

        public void SetAxis(string actionName, float value) => axes[actionName] = value;

        public bool GetButton(string actionName) => held.GetValueOrDefault(actionName);

        public bool GetButtonDown(string actionName) => GetButton(actionName) && ChangedThisFrame(actionName);

        public bool GetButtonUp(string actionName) => !GetButton(actionName) && ChangedThisFrame(actionName);

        public float GetAxis(string actionName) => axes.GetValueOrDefault(actionName);

        public bool GetAnyButton() => held.ContainsValue(true);

        bool ChangedThisFrame(string actionName) => changedInFrame.TryGetValue(actionName, out var frame) && frame == Time.frameCount;
    }
}

namespace Rewired.Integration.UnityUI
{
    public class RewiredStandaloneInputModule : MonoBehaviour { }
}

namespace Rewired.UI.ControlMapper
{
    public class ControlMapper : MonoBehaviour { }
}
