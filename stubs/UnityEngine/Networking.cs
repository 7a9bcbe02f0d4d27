// Plain stand-in of Unity's networking package (UnityEngine.Networking, UNet), not the package: the
// writer, the reader and the sync-list base that the generated network code uses. Little-endian;
// a packed uint takes 7 bits a byte, so small values take one byte and uint.MaxValue five.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.Networking
{
    public class NetworkWriter
    {
        readonly MemoryStream stream = new MemoryStream ();
        readonly BinaryWriter writer;

        public NetworkWriter ()
        {
            writer = new BinaryWriter (stream);
        }

        public void Write (ushort value) => writer.Write (value);
        public void Write (int value) => writer.Write (value);
        public void Write (float value) => writer.Write (value);
        public void Write (bool value) => writer.Write (value);

        public void Write (Vector3 value)
        {
            Write (value.x);
            Write (value.y);
            Write (value.z);
        }

        public void Write (Quaternion value)
        {
            Write (value.x);
            Write (value.y);
            Write (value.z);
            Write (value.w);
        }

        public void WritePackedUInt32 (uint value) => writer.Write7BitEncodedInt ((int)value);

        public byte[] ToArray () => stream.ToArray ();
    }

    public class NetworkReader
    {
        readonly BinaryReader reader;

        public NetworkReader (byte[] buffer)
        {
            reader = new BinaryReader (new MemoryStream (buffer));
        }

        public ushort ReadUInt16 () => reader.ReadUInt16 ();
        public int ReadInt32 () => reader.ReadInt32 ();
        public float ReadSingle () => reader.ReadSingle ();
        public bool ReadBoolean () => reader.ReadBoolean ();
        public Vector3 ReadVector3 () => new Vector3 (ReadSingle (), ReadSingle (), ReadSingle ());
        public Quaternion ReadQuaternion () => new Quaternion (ReadSingle (), ReadSingle (), ReadSingle (), ReadSingle ());
        public uint ReadPackedUInt32 () => (uint)reader.Read7BitEncodedInt ();
    }

    /// <summary>A list of structs kept in step over the network; each list says how its items travel.</summary>
    public abstract class SyncListStruct<T> where T : struct
    {
        readonly List<T> items = new List<T> ();

        public int Count => items.Count;
        public T GetItem (int i) => items[i];
        public void Clear () => items.Clear ();
        public void AddInternal (T item) => items.Add (item);

        public abstract void SerializeItem (NetworkWriter writer, T item);
        public abstract T DeserializeItem (NetworkReader reader);
    }
}
