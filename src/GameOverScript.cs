/*
 * Ends the run once, when this object enters a trigger: a hurdle shows game over through the
 * scene's GamePlayScript, and finalPos marks completion.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {
    // Start is called before the first frame update
    private bool isOver;
    void Start () {
        isOver = false;
    }

    private void OnTriggerEnter (Collider other) {
        if (other.gameObject.tag == "hurdle" && !isOver) {
            print ("GameoverHurdle");
            FindObjectOfType<GamePlayScript> ().ShowGameOver ();
            isOver = true;
        }
        if (other.gameObject.tag == "finalPos" && !isOver) {
            print ("Game Complete");
            this.gameObject.tag = "Untagged";
            // Setting isOver also stops a later hurdle from showing game over after completion.
            isOver = true;
        }
    }
}
