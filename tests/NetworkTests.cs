/*
 * Checks that each writer and reader pair in GeneratedNetworkCode undo each other, for the four
 * vehicle state structs, for float arrays and for the four sync list types. Each check writes
 * values into a NetworkWriter, builds a NetworkReader over the written bytes and compares what
 * comes back with what went in. The sample values put gear and direction at -1 and set the flags
 * away from their defaults, so sign and bool fields are tested. The sync list test chains all four
 * lists through one buffer, so each reader must consume exactly the bytes its own writer produced.
 */
using Unity;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;
using Net = RCC_UNetNetwork;

/// <summary>The vehicle network state: what each writer writes, its reader reads back the same.</summary>
public class NetworkTests
{
    /// <summary>
    /// Writes with a fresh writer and reads from a reader built over writer.ToArray, so the read
    /// sees only what write produced; the caller compares the read result with the value it wrote.
    /// </summary>
    static T RoundTrip<T> (System.Action<NetworkWriter> write, System.Func<NetworkReader, T> read)
    {
        var writer = new NetworkWriter ();
        write (writer);
        return read (new NetworkReader (writer.ToArray ()));
    }

    /// <summary>
    /// Every field holds a value away from its default, with gear and direction at -1, so a writer
    /// that dropped a field or its sign would read back as a different struct.
    /// </summary>
    static readonly Net.VehicleInput input = new Net.VehicleInput {
        gasInput = 0.5f, brakeInput = 0.25f, steerInput = -1, handbrakeInput = 1, boostInput = 0.75f, clutchInput = 0.1f,
        idleInput = 0.2f, gear = -1, direction = -1, changingGear = true, fuelInput = 0.9f, engineRunning = true, canGoReverseNow = true
    };

    static readonly Net.VehicleTransform transform = new Net.VehicleTransform {
        position = new Vector3 (1, 2, 3), rotation = new Quaternion (0, 0.6f, 0, 0.8f),
        rigidLinearVelocity = new Vector3 (-4, 5, 6), rigidAngularVelocity = new Vector3 (7, -8, 9)
    };

    static readonly Net.VehicleLights lights = new Net.VehicleLights {
        lowBeamHeadLightsOn = true, indicatorsOn = RCC_CarControllerV3.IndicatorsOn.Left
    };

    /// <summary>
    /// Holds a float array in cambers, which the round-trip test has to compare on its own, as
    /// shown below.
    /// </summary>
    static readonly Net.VehicleConfigurations configurations = new Net.VehicleConfigurations {
        gear = -1, direction = -1, changingGear = true, fuelInput = 0.5f, cambers = new[] { -2f, 3.5f },
        wheelTypeChoise = RCC_CarControllerV3.WheelType.BIASED, biasedWheelTorque = 0.3f, engineTorque = 2000, brakeTorque = 3000,
        minEngineRPM = 1000, maxEngineRPM = 7000, engineInertia = 0.2f, useRevLimiter = true, highspeedsteerAngle = 5,
        highspeedsteerAngleAtspeed = 120, antiRollFrontHorizontal = 1000, antiRollRearHorizontal = 900, antiRollVertical = 500,
        maxspeed = 220, engineHeat = 60, engineHeatMultiplier = 1.5f, totalGears = 6, gearShiftingDelay = 0.35f,
        gearShiftingThreshold = 0.85f, clutchInertia = 0.25f, NGear = true, launched = 0.4f, ESP = true, useTurbo = true
    };

    [Fact]
    public void EachStructComesBackAsItWasWrittenWithNegativeGearAndDirection ()
    {
        Assert.Equal (input, RoundTrip (w => GeneratedNetworkCode._WriteVehicleInput_RCC_UNetNetwork (w, input), GeneratedNetworkCode._ReadVehicleInput_RCC_UNetNetwork));
        Assert.Equal (transform, RoundTrip (w => GeneratedNetworkCode._WriteVehicleTransform_RCC_UNetNetwork (w, transform), GeneratedNetworkCode._ReadVehicleTransform_RCC_UNetNetwork));
        Assert.Equal (lights, RoundTrip (w => GeneratedNetworkCode._WriteVehicleLights_RCC_UNetNetwork (w, lights), GeneratedNetworkCode._ReadVehicleLights_RCC_UNetNetwork));
        // Equal on a struct compares an array field by reference, so a freshly read cambers array
        // never equals the original even when the contents match. The cambers are compared element
        // by element first, and then the original reference is put back, so the whole-struct
        // comparison checks every other field.
        var back = RoundTrip (w => GeneratedNetworkCode._WriteVehicleConfigurations_RCC_UNetNetwork (w, configurations), GeneratedNetworkCode._ReadVehicleConfigurations_RCC_UNetNetwork);
        Assert.Equal (configurations.cambers, back.cambers);
        back.cambers = configurations.cambers;
        Assert.Equal (configurations, back);
    }

    [Fact]
    public void FloatArraysComeBackAndANullOneComesBackEmpty ()
    {
        var values = new[] { 1.5f, -2f, 0f };
        // A three-element array with a negative entry and a zero entry comes back element for
        // element.
        Assert.Equal (values, RoundTrip (w => GeneratedNetworkCode._WriteArraySingle_None (w, values), GeneratedNetworkCode._ReadArraySingle_None));
        // The writer accepts null, and the reader returns an empty array rather than null. The
        // null output of the second writer is read by the same reader, so both writers agree on
        // that encoding.
        Assert.Empty (RoundTrip (w => GeneratedNetworkCode._WriteArraySingle_None (w, null), GeneratedNetworkCode._ReadArraySingle_None));
        Assert.Empty (RoundTrip (w => GeneratedNetworkCode.WriteSingleArray (w, null), GeneratedNetworkCode._ReadArraySingle_None));
    }

    [Fact]
    public void SyncListsReplaceTheReceivedListWithTheSentItems ()
    {
        var inputs = new Net.SyncListVehicleInput ();
        var transforms = new Net.SyncListVehicleTransform ();
        var allLights = new Net.SyncListVehicleLights ();
        var configs = new Net.SyncListVehicleConfigurations ();
        inputs.AddInternal (input);
        // A second item, default except for gear 3, checks that a list with more than one element
        // keeps its count and its order.
        inputs.AddInternal (new Net.VehicleInput { gear = 3 });
        transforms.AddInternal (transform);
        allLights.AddInternal (lights);
        configs.AddInternal (configurations);

        var inputsBack = new Net.SyncListVehicleInput ();
        // The receiving list starts with one unrelated item (gear 9). A count of 2 after reading
        // shows that the read replaces the contents; an append would give 3.
        inputsBack.AddInternal (new Net.VehicleInput { gear = 9 });
        var transformsBack = new Net.SyncListVehicleTransform ();
        var lightsBack = new Net.SyncListVehicleLights ();
        var configsBack = new Net.SyncListVehicleConfigurations ();
        var writer = new NetworkWriter ();
        GeneratedNetworkCode._WriteStructSyncListVehicleInput_RCC_UNetNetwork (writer, inputs);
        GeneratedNetworkCode._WriteStructSyncListVehicleTransform_RCC_UNetNetwork (writer, transforms);
        GeneratedNetworkCode._WriteStructSyncListVehicleLights_RCC_UNetNetwork (writer, allLights);
        GeneratedNetworkCode._WriteStructSyncListVehicleConfigurations_RCC_UNetNetwork (writer, configs);
        // The four lists are read back from one buffer in the order they were written, so a reader
        // that took too few or too many bytes would shift every list after it.
        var reader = new NetworkReader (writer.ToArray ());
        GeneratedNetworkCode._ReadStructSyncListVehicleInput_RCC_UNetNetwork (reader, inputsBack);
        GeneratedNetworkCode._ReadStructSyncListVehicleTransform_RCC_UNetNetwork (reader, transformsBack);
        GeneratedNetworkCode._ReadStructSyncListVehicleLights_RCC_UNetNetwork (reader, lightsBack);
        GeneratedNetworkCode._ReadStructSyncListVehicleConfigurations_RCC_UNetNetwork (reader, configsBack);

        Assert.Equal ((2, input, 3), (inputsBack.Count, inputsBack.GetItem (0), inputsBack.GetItem (1).gear));
        Assert.Equal ((1, transform), (transformsBack.Count, transformsBack.GetItem (0)));
        Assert.Equal ((1, lights), (lightsBack.Count, lightsBack.GetItem (0)));
        // The configuration list compares only maxspeed and gear, because the whole struct holds
        // the cambers array, which compares by reference.
        Assert.Equal ((1, configurations.maxspeed, -1), (configsBack.Count, configsBack.GetItem (0).maxspeed, configsBack.GetItem (0).gear));
    }
}
