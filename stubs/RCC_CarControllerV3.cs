// Plain stand-in of the car-controller asset's vehicle component, not the asset: the fields that
// the race scripts set to stop a car, and the enums that the network code casts to. It drives nothing.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    public float maxspeed = 220f;
    public float brakeInput;
    public bool engineRunning = true;

    public enum IndicatorsOn { Off, Right, Left, All }

    public enum WheelType { FWD, RWD, AWD, BIASED }
}
