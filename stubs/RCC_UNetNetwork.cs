// Plain stand-in of the car-controller asset's network component, not the asset: the vehicle state
// structs that the generated network code reads and writes, and their sync lists, which hand each
// item to that code as the engine's network code generation joins them.
using Unity;
using UnityEngine;
using UnityEngine.Networking;

public class RCC_UNetNetwork : MonoBehaviour
{
    public struct VehicleInput
    {
        public float gasInput, brakeInput, steerInput, handbrakeInput, boostInput, clutchInput, idleInput, fuelInput;
        public int gear, direction;
        public bool changingGear, engineRunning, canGoReverseNow;
    }

    public struct VehicleLights
    {
        public bool lowBeamHeadLightsOn, highBeamHeadLightsOn;
        public RCC_CarControllerV3.IndicatorsOn indicatorsOn;
    }

    public struct VehicleTransform
    {
        public Vector3 position, rigidLinearVelocity, rigidAngularVelocity;
        public Quaternion rotation;
    }

    public struct VehicleConfigurations
    {
        public int gear, direction, totalGears;
        public bool changingGear, semiAutomaticGear, engineRunning, applyEngineTorqueToExtraRearWheelColliders, canGoReverseNow;
        public bool useRevLimiter, useExhaustFlame, useClutchMarginAtFirstGear, NGear, ABS, TCS, ESP;
        public bool steeringHelper, tractionHelper, applyCounterSteering, useNOS, useTurbo;
        public float fuelInput, biasedWheelTorque, engineTorque, brakeTorque, minEngineRPM, maxEngineRPM, engineInertia;
        public float highspeedsteerAngle, highspeedsteerAngleAtspeed, antiRollFrontHorizontal, antiRollRearHorizontal, antiRollVertical;
        public float maxspeed, engineHeat, engineHeatMultiplier, gearShiftingDelay, gearShiftingThreshold, clutchInertia, launched;
        public float[] cambers;
        public RCC_CarControllerV3.WheelType wheelTypeChoise;
    }

    public class SyncListVehicleTransform : SyncListStruct<VehicleTransform>
    {
        public override void SerializeItem (NetworkWriter writer, VehicleTransform item) => GeneratedNetworkCode._WriteVehicleTransform_RCC_UNetNetwork (writer, item);
        public override VehicleTransform DeserializeItem (NetworkReader reader) => GeneratedNetworkCode._ReadVehicleTransform_RCC_UNetNetwork (reader);
    }

    public class SyncListVehicleInput : SyncListStruct<VehicleInput>
    {
        public override void SerializeItem (NetworkWriter writer, VehicleInput item) => GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork (writer, item);
        public override VehicleInput DeserializeItem (NetworkReader reader) => GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork (reader);
    }

    public class SyncListVehicleConfigurations : SyncListStruct<VehicleConfigurations>
    {
        public override void SerializeItem (NetworkWriter writer, VehicleConfigurations item) => GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork (writer, item);
        public override VehicleConfigurations DeserializeItem (NetworkReader reader) => GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork (reader);
    }

    public class SyncListVehicleLights : SyncListStruct<VehicleLights>
    {
        public override void SerializeItem (NetworkWriter writer, VehicleLights item) => GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork (writer, item);
        public override VehicleLights DeserializeItem (NetworkReader reader) => GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork (reader);
    }
}
