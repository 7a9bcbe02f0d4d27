/*
 * Converts vehicle network state to and from the byte streams of Unity's NetworkReader and
 * NetworkWriter, with one static reader and one writer per shape. The four vehicle sync lists are
 * sent as a 16-bit item count followed by each item. Each item is serialised field by field by the
 * matching struct reader and writer. Every reader consumes bytes in exactly the order its writer
 * emits them, with no tags or per-field lengths, so a change to a writer's fields or their types
 * must be mirrored in its reader, or every later field is decoded from the wrong bytes.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace Unity
{
    public class GeneratedNetworkCode
    {
        /// <summary>
        /// Rebuilds a transform sync list from the stream: reads the 16-bit item count, empties the
        /// list, then decodes that many items with the list's own DeserializeItem and appends each
        /// one through AddInternal. A count of 0 leaves the list empty.
        /// </summary>
        public static void _ReadStructSyncListVehicleTransform_RCC_UNetNetwork(NetworkReader reader, global::RCC_UNetNetwork.SyncListVehicleTransform instance)
        {
            ushort count = reader.ReadUInt16();
            // Clearing first makes the received data replace the list's contents rather than
            // extend them; without it every update would append duplicates.
            instance.Clear ();
            for (ushort i = 0; i < count; i++)
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
        }

        /// <summary>
        /// Writes a transform sync list as a 16-bit count followed by each item through the list's
        /// own SerializeItem, the exact layout the matching reader expects.
        /// </summary>
        public static void _WriteStructSyncListVehicleTransform_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.SyncListVehicleTransform value)
        {
            // The cast keeps only the low 16 bits of Count, so the prefix can express 0 to 65535
            // items; for example, 3 items write the count 3 and then three serialised transforms.
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort i = 0; i < count; i++)
            {
                value.SerializeItem(writer, value.GetItem(i));
            }
        }
        /// <summary>
        /// Applies the same read count, clear, append pattern as the transform list reader to the
        /// input list.
        /// </summary>
        public static void _ReadStructSyncListVehicleInput_RCC_UNetNetwork(NetworkReader reader, global::RCC_UNetNetwork.SyncListVehicleInput instance)
        {
            ushort count = reader.ReadUInt16();
            instance.Clear ();
            for (ushort i = 0; i < count; i++)
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
        }

        /// <summary>
        /// Input list counterpart of the transform list writer, producing the same layout: the
        /// 16-bit count, then each item.
        /// </summary>
        public static void _WriteStructSyncListVehicleInput_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.SyncListVehicleInput value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort i = 0; i < count; i++)
            {
                value.SerializeItem(writer, value.GetItem(i));
            }
        }
        /// <summary>
        /// Writes a float array as a 16-bit length, then each element as a float. For {0.5f, -1f}
        /// the stream holds the count 2, then 0.5, then -1.
        /// </summary>
        public static void _WriteArraySingle_None(NetworkWriter writer, float[] value)
        {
            if (value == null)
            {
                // A null array is sent as the count 0, the same bytes as an empty array, so the
                // reader returns an empty array rather than null.
                writer.Write((ushort)0);
                return;
            }
            ushort num = (ushort)value.Length;
            writer.Write(num);
            for (ushort num2 = 0; num2 < value.Length; num2 += 1)
            {
                writer.Write(value[(int)num2]);
            }
        }

        /// <summary>
        /// Reads the count-prefixed float layout: a 16-bit length, then that many floats in order.
        /// </summary>
        public static float[] _ReadArraySingle_None(NetworkReader reader)
        {
            int num = (int)reader.ReadUInt16();
            // A zero count returns a new empty array without reading further bytes; both null and
            // empty arrays arrive this way.
            if (num == 0)
            {
                return new float[0];
            }
            float[] array = new float[num];
            for (int i = 0; i < num; i++)
            {
                array[i] = reader.ReadSingle();
            }
            return array;
        }
        /// <summary>
        /// Configuration list reader using the same count, clear, append pattern.
        /// </summary>
        public static void _ReadStructSyncListVehicleConfigurations_RCC_UNetNetwork(NetworkReader reader, global::RCC_UNetNetwork.SyncListVehicleConfigurations instance)
        {
            ushort count = reader.ReadUInt16();
            instance.Clear ();
            for (ushort i = 0; i < count; i++)
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
        }

        public static void _WriteStructSyncListVehicleConfigurations_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.SyncListVehicleConfigurations value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort i = 0; i < count; i++)
            {
                value.SerializeItem(writer, value.GetItem(i));
            }
        }
        /// <summary>
        /// Lights list reader; it uses the same layout as the other three sync lists.
        /// </summary>
        public static void _ReadStructSyncListVehicleLights_RCC_UNetNetwork(NetworkReader reader, global::RCC_UNetNetwork.SyncListVehicleLights instance)
        {
            ushort count = reader.ReadUInt16();
            instance.Clear ();
            for (ushort i = 0; i < count; i++)
            {
                instance.AddInternal(instance.DeserializeItem(reader));
            }
        }

        public static void _WriteStructSyncListVehicleLights_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.SyncListVehicleLights value)
        {
            ushort count = (ushort)value.Count;
            writer.Write(count);
            for (ushort i = 0; i < count; i++)
            {
                value.SerializeItem(writer, value.GetItem(i));
            }
        }
        /// <summary>
        /// Decodes one input snapshot; its thirteen fields are read in the exact order
        /// _WriteVehicleInput_RCC_UNetNetwork writes them, seven axis floats first, then gear
        /// state, fuel and flags.
        /// </summary>
        public static global::RCC_UNetNetwork.VehicleInput _ReadVehicleInput_RCC_UNetNetwork(NetworkReader reader)
        {
            global::RCC_UNetNetwork.VehicleInput value = new global::RCC_UNetNetwork.VehicleInput();
            value.gasInput = reader.ReadSingle();
            value.brakeInput = reader.ReadSingle();
            value.steerInput = reader.ReadSingle();
            value.handbrakeInput = reader.ReadSingle();
            value.boostInput = reader.ReadSingle();
            value.clutchInput = reader.ReadSingle();
            value.idleInput = reader.ReadSingle();
            // Gear and direction travel as packed unsigned integers. The writer's int-to-uint cast
            // and this cast back restore negative values: a direction of -1 goes on the wire as
            // 4294967295 and becomes -1 again here.
            value.gear = (int)reader.ReadPackedUInt32();
            value.direction = (int)reader.ReadPackedUInt32();
            value.changingGear = reader.ReadBoolean();
            value.fuelInput = reader.ReadSingle();
            value.engineRunning = reader.ReadBoolean();
            value.canGoReverseNow = reader.ReadBoolean();
            return value;
        }

        /// <summary>
        /// Encodes one input snapshot; the write order here defines the wire layout the reader
        /// depends on.
        /// </summary>
        public static void _WriteVehicleInput_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.VehicleInput value)
        {
            writer.Write(value.gasInput);
            writer.Write(value.brakeInput);
            writer.Write(value.steerInput);
            writer.Write(value.handbrakeInput);
            writer.Write(value.boostInput);
            writer.Write(value.clutchInput);
            writer.Write(value.idleInput);
            writer.WritePackedUInt32((uint)value.gear);
            writer.WritePackedUInt32((uint)value.direction);
            writer.Write(value.changingGear);
            writer.Write(value.fuelInput);
            writer.Write(value.engineRunning);
            writer.Write(value.canGoReverseNow);
        }
        /// <summary>
        /// Decodes the light state: two headlight flags, then the indicator mode as a 4-byte
        /// integer.
        /// </summary>
        public static global::RCC_UNetNetwork.VehicleLights _ReadVehicleLights_RCC_UNetNetwork(NetworkReader reader)
        {
            global::RCC_UNetNetwork.VehicleLights value = new global::RCC_UNetNetwork.VehicleLights();
            value.lowBeamHeadLightsOn = reader.ReadBoolean();
            value.highBeamHeadLightsOn = reader.ReadBoolean();
            // The indicator enum is carried by its integer value, so renumbering or reordering the
            // enum's members changes what a received number means.
            value.indicatorsOn = (RCC_CarControllerV3.IndicatorsOn)reader.ReadInt32();
            return value;
        }

        public static void _WriteVehicleLights_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.VehicleLights value)
        {
            writer.Write(value.lowBeamHeadLightsOn);
            writer.Write(value.highBeamHeadLightsOn);
            writer.Write((int)value.indicatorsOn);
        }
        /// <summary>
        /// Decodes position, rotation, linear velocity and angular velocity, in the same order the
        /// writer below sends them.
        /// </summary>
        public static global::RCC_UNetNetwork.VehicleTransform _ReadVehicleTransform_RCC_UNetNetwork(NetworkReader reader)
        {
            global::RCC_UNetNetwork.VehicleTransform value = new global::RCC_UNetNetwork.VehicleTransform();
            value.position = reader.ReadVector3();
            value.rotation = reader.ReadQuaternion();
            value.rigidLinearVelocity = reader.ReadVector3();
            value.rigidAngularVelocity = reader.ReadVector3();
            return value;
        }

        public static void _WriteVehicleTransform_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.VehicleTransform value)
        {
            writer.Write(value.position);
            writer.Write(value.rotation);
            writer.Write(value.rigidLinearVelocity);
            writer.Write(value.rigidAngularVelocity);
        }
        /// <summary>
        /// Decodes the full vehicle configuration; its field order, including the embedded camber
        /// array, must stay in step with _WriteVehicleConfigurations_RCC_UNetNetwork.
        /// </summary>
        public static global::RCC_UNetNetwork.VehicleConfigurations _ReadVehicleConfigurations_RCC_UNetNetwork(NetworkReader reader)
        {
            global::RCC_UNetNetwork.VehicleConfigurations value = new global::RCC_UNetNetwork.VehicleConfigurations();
            value.gear = (int)reader.ReadPackedUInt32();
            value.direction = (int)reader.ReadPackedUInt32();
            value.changingGear = reader.ReadBoolean();
            value.semiAutomaticGear = reader.ReadBoolean();
            value.fuelInput = reader.ReadSingle();
            value.engineRunning = reader.ReadBoolean();
            // Cambers are a variable-length, count-prefixed float array, so the byte offset of
            // every field after it depends on that array's length.
            value.cambers = _ReadArraySingle_None(reader);
            value.applyEngineTorqueToExtraRearWheelColliders = reader.ReadBoolean();
            // The wheel type is sent as its enum's integer value, like the indicator mode.
            value.wheelTypeChoise = (RCC_CarControllerV3.WheelType)reader.ReadInt32();
            value.biasedWheelTorque = reader.ReadSingle();
            value.canGoReverseNow = reader.ReadBoolean();
            value.engineTorque = reader.ReadSingle();
            value.brakeTorque = reader.ReadSingle();
            value.minEngineRPM = reader.ReadSingle();
            value.maxEngineRPM = reader.ReadSingle();
            value.engineInertia = reader.ReadSingle();
            value.useRevLimiter = reader.ReadBoolean();
            value.useExhaustFlame = reader.ReadBoolean();
            value.useClutchMarginAtFirstGear = reader.ReadBoolean();
            value.highspeedsteerAngle = reader.ReadSingle();
            value.highspeedsteerAngleAtspeed = reader.ReadSingle();
            value.antiRollFrontHorizontal = reader.ReadSingle();
            value.antiRollRearHorizontal = reader.ReadSingle();
            value.antiRollVertical = reader.ReadSingle();
            value.maxspeed = reader.ReadSingle();
            value.engineHeat = reader.ReadSingle();
            value.engineHeatMultiplier = reader.ReadSingle();
            // totalGears uses the same packed unsigned encoding as gear and direction.
            value.totalGears = (int)reader.ReadPackedUInt32();
            value.gearShiftingDelay = reader.ReadSingle();
            value.gearShiftingThreshold = reader.ReadSingle();
            value.clutchInertia = reader.ReadSingle();
            value.NGear = reader.ReadBoolean();
            value.launched = reader.ReadSingle();
            value.ABS = reader.ReadBoolean();
            value.TCS = reader.ReadBoolean();
            value.ESP = reader.ReadBoolean();
            value.steeringHelper = reader.ReadBoolean();
            value.tractionHelper = reader.ReadBoolean();
            value.applyCounterSteering = reader.ReadBoolean();
            value.useNOS = reader.ReadBoolean();
            value.useTurbo = reader.ReadBoolean();
            return value;
        }

        /// <summary>
        /// Writes the same count-prefixed float layout as _WriteArraySingle_None, with null sent as
        /// a zero count; the configuration writer uses this method for cambers, and
        /// _ReadArraySingle_None reads that output.
        /// </summary>
        public static void WriteSingleArray(NetworkWriter writer, float[] value)
        {
            if (value == null)
            {
                writer.Write((ushort)0);
                return;
            }
            ushort num = (ushort)value.Length;
            writer.Write(num);
            for (ushort num2 = 0; num2 < value.Length; num2 += 1)
            {
                writer.Write(value[(int)num2]);
            }
        }
        /// <summary>
        /// Encodes the configuration field for field in the order the reader above decodes it, with
        /// cambers in the seventh position.
        /// </summary>
        public static void _WriteVehicleConfigurations_RCC_UNetNetwork(NetworkWriter writer, global::RCC_UNetNetwork.VehicleConfigurations value)
        {
            writer.WritePackedUInt32((uint)value.gear);
            writer.WritePackedUInt32((uint)value.direction);
            writer.Write(value.changingGear);
            writer.Write(value.semiAutomaticGear);
            writer.Write(value.fuelInput);
            writer.Write(value.engineRunning);
            WriteSingleArray(writer, value.cambers);
            writer.Write(value.applyEngineTorqueToExtraRearWheelColliders);
            writer.Write((int)value.wheelTypeChoise);
            writer.Write(value.biasedWheelTorque);
            writer.Write(value.canGoReverseNow);
            writer.Write(value.engineTorque);
            writer.Write(value.brakeTorque);
            writer.Write(value.minEngineRPM);
            writer.Write(value.maxEngineRPM);
            writer.Write(value.engineInertia);
            writer.Write(value.useRevLimiter);
            writer.Write(value.useExhaustFlame);
            writer.Write(value.useClutchMarginAtFirstGear);
            writer.Write(value.highspeedsteerAngle);
            writer.Write(value.highspeedsteerAngleAtspeed);
            writer.Write(value.antiRollFrontHorizontal);
            writer.Write(value.antiRollRearHorizontal);
            writer.Write(value.antiRollVertical);
            writer.Write(value.maxspeed);
            writer.Write(value.engineHeat);
            writer.Write(value.engineHeatMultiplier);
            writer.WritePackedUInt32((uint)value.totalGears);
            writer.Write(value.gearShiftingDelay);
            writer.Write(value.gearShiftingThreshold);
            writer.Write(value.clutchInertia);
            writer.Write(value.NGear);
            writer.Write(value.launched);
            writer.Write(value.ABS);
            writer.Write(value.TCS);
            writer.Write(value.ESP);
            writer.Write(value.steeringHelper);
            writer.Write(value.tractionHelper);
            writer.Write(value.applyCounterSteering);
            writer.Write(value.useNOS);
            writer.Write(value.useTurbo);
        }
    }
}
