/*
 * Shows game over once through the scene's GamePlayScript when this object enters a hurdle trigger
 * or collides with an object tagged Untagged.
 */
using UnityEngine;

public class GameOverScript1 : MonoBehaviour {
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
    }

    void OnCollisionEnter (Collision col) {
        // A component's tag is its GameObject's tag, so this compares the hit object's own tag.
        if (col.gameObject.GetComponent<Collider> ().tag == "Untagged" && !isOver) {
            print ("GameoverUntagged : " + col.gameObject.tag);
            FindObjectOfType<GamePlayScript> ().ShowGameOver ();
            isOver = true;
        }

    }
}
