/*
 * Awake publishes the component in the static Instance, from which its game mode is read.
 */
using UnityEngine;

public class Game : MonoBehaviour {
    public static Game Instance;
    public GameMode gameMode = GameMode.Normal;

    void Awake() {
        Instance = this;
    }

    public GameMode GetGameMode() {
        return gameMode;
    }
}
