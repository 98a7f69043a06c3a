/*
 * Reveals the game-over screen by activating whichever object is assigned to gameOverPanel.
 */
using UnityEngine;

public class GamePlayScript : MonoBehaviour {
    public GameObject gameOverPanel;

    public void ShowGameOver () {
        gameOverPanel.SetActive (true);
    }
}
