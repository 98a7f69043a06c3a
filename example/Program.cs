// Plays the engine's part: builds one level in code and sends the engine's calls.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Builds one level in code and runs a few engine calls on it, driven by the command-line
// arguments. The level has a main camera, a hidden panel handed to GamePlayScript, and three
// inactive cars tagged Player. Each car gets a Rigidbody, a VehicleNitro with an Image fill bar,
// and the game-over script named by args[1]. args[0] goes into PlayerPrefs as SelectedCar before
// the manager's Awake. The car the manager then exposes receives OnEnable and Start. Each later
// argument becomes a collision, a trigger or a driving stretch, and its result is printed as one
// line.
GameObject.NewLevel ();
new GameObject { tag = "MainCamera" }.AddComponent<Camera> ();
var panel = new GameObject ();
// The panel starts hidden, so the printed "game over" flag is True only once something activates
// it.
panel.SetActive (false);
new GameObject ().AddComponent<GamePlayScript> ().gameOverPanel = panel;
var manager = new GameObject ().AddComponent<VehicleManager> ();
manager.Cars = Enumerable.Range (0, 3).Select (i => {
    var car = new GameObject { tag = "Player" };
    car.SetActive (false);
    car.AddComponent<Rigidbody> ();
    car.AddComponent<VehicleNitro> ().fillbar = new GameObject ().AddComponent<Image> ();
    if (args[1] == "GameOverScript1") car.AddComponent<GameOverScript1> (); else car.AddComponent<GameOverScript> ();
    return car;
}).ToArray ();

PlayerPrefs.SetInt ("SelectedCar", int.Parse (args[0]));
manager.gameObject.SendMessage ("Awake");
var car = VehicleManager.SelectedCar;
car.SendMessage ("OnEnable");
car.SendMessage ("Start");
// Both numbers count from one. If no car is active, FindIndex gives -1, so "active" prints 0. For
// example, args[0] "2" prints "car 2 active 2".
Console.WriteLine ($"car {Array.IndexOf (manager.Cars, car) + 1} active {Array.FindIndex (manager.Cars, c => c.activeSelf) + 1} NewCharacter {PlayerPrefs.GetInt ("NewCharacter")}");

foreach (var word in args.Skip (2)) {
    var other = new GameObject ();
    var collider = other.AddComponent<Collider> ();
    if (word == "crash") car.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
    else if (word == "hurdle" || word == "finish") {
        other.tag = word == "finish" ? "finalPos" : word;
        car.SendMessage ("OnTriggerEnter", collider);
    } else {
        Input.held = word == "nitro" ? KeyCode.N : null;
        // Fifty fixed steps of 0.02 s make one simulated second. A word other than "nitro" clears
        // the held key, so the car just coasts.
        for (int step = 0; step < 50; step++) car.SendMessage ("FixedUpdate");
    }
    Console.WriteLine ($"{word}: speed {car.GetComponent<Rigidbody> ().velocity.magnitude:0.##} fill {car.GetComponent<VehicleNitro> ().fillbar.fillAmount:0.##} fov {Camera.main.fieldOfView:0.##} game over {panel.activeSelf} tag {car.tag}");
}
