/*
 * Each physics step reads the held key into a shared flag, drains or refills a UI bar, and in
 * Acceleration mode pushes the rigidbody forward while widening the main camera's view.
 */
using UnityEngine;
using UnityEngine.UI;


public class VehicleNitro : MonoBehaviour {
    public Mode mode;
    private Rigidbody m_rigidbody;
    /// <summary>
    /// Static, so every instance writes the same flag and the last one updated wins.
    /// </summary>
    public static bool isNitro;
    public Image fillbar;
    private bool fillagain;

    [Header("Specs")]
    public float value = 10f;

    public float maxVelocity = 50f;

    public enum Mode { Acceleration, Impulse }

    public KeyCode key = KeyCode.N;


    private void OnEnable() {
        m_rigidbody = GetComponent<Rigidbody>();
        isNitro     = false;
        fillagain   = false;
    }


    private void FixedUpdate() {
        isNitro = Input.GetKey(key);
        // At half a unit per second a full bar empties in two seconds, and Unity clamps fillAmount
        // to 0..1.
        if (isNitro) { fillbar.fillAmount                           -= Time.deltaTime * 0.5f; }
        else         { fillbar.fillAmount += Time.deltaTime * 0.5f; }


        if (mode == Mode.Acceleration) {
            // Once speed reaches maxVelocity this fails even with the key held, so the view
            // narrows back toward 60.
            if (isNitro && m_rigidbody.velocity.magnitude < maxVelocity) {
                m_rigidbody.AddRelativeForce(Vector3.forward * value, ForceMode.Acceleration);
                fillagain = true;
                Camera.main.fieldOfView += 5 * Time.deltaTime;
                if (Camera.main.fieldOfView >= 90) { Camera.main.fieldOfView = 90; }
            } else {
                Camera.main.fieldOfView -= 5 * Time.deltaTime;
                if (Camera.main.fieldOfView <= 60) { Camera.main.fieldOfView = 60; }
            }
        }
    }
}
