/*
 * On Awake, reads the saved car choice, sets NewCharacter to 1 when it is 2 or more, then stores
 * and activates the matching entry of Cars.
 */
using UnityEngine;

public class VehicleManager : MonoBehaviour
{

    public GameObject[] Cars;
    public static GameObject SelectedCar;

    public static int defaultVehicle;
   
    void Awake()
    {
        defaultVehicle = PlayerPrefs.GetInt("SelectedCar");
      if(defaultVehicle>=2)
        {
            PlayerPrefs.SetInt("NewCharacter",1);
        }
        else{
              PlayerPrefs.SetInt("NewCharacter",0);
       }

        // Saved choice counts from 1, so a stored 1 selects Cars[0].
        defaultVehicle--;
        
        SelectedCar = Cars[defaultVehicle];
        Cars[defaultVehicle].SetActive(true);


    }
}
