/*
 * Holds the static pause flag that scripts check each frame to run or freeze.
 */
using UnityEngine;

public class State {
    public static bool running = true;
}
