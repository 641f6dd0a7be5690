/*
 * Turns bytes, ints, doubles, booleans, length-prefixed strings and byte arrays, and ISerializable
 * objects into one growing byte list, and reads them back with a moving cursor. StartWrite or
 * StartRead must run first, because they create the list that every other method uses. Writes
 * append to the end and ignore the cursor, while each read advances it. BitConverter lays out
 * multi-byte values in the machine's own byte order. Values must be read in the order they were
 * written, since only Write<T> records a type.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace RXByteDataTool.Scripts {
    public class ByteBuffer {
        private List<byte> _bytes;
        /// <summary>
        /// Index of the next byte to read; both Start methods reset it to 0.
        /// </summary>
        private int _position;

        public ByteBuffer() {
            
        }

        public void StartWrite() {
            _bytes = new List<byte>();
            _position = 0;
        }

        public void Write(byte value) {
            _bytes.Add(value);
        }

        public void Write(int value) {
            byte[] bytes = BitConverter.GetBytes(value);
            _bytes.AddRange(bytes);
        }

        public void Write(double value) {
            byte[] bytes = BitConverter.GetBytes(value);
            _bytes.AddRange(bytes);
        }

        /// <summary>
        /// Writes a 4-byte count of UTF-8 bytes, then the bytes themselves. For example, "hé" takes
        /// 3 bytes (h is 1, é is 2), so 7 bytes are written in total.
        /// </summary>
        public void Write(string value) {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            Write(bytes.Length);
            _bytes.AddRange(bytes);
        }

        public void Write(byte[] value) {
            Write(value.Length);
            _bytes.AddRange(value);
        }

        public void Write(bool value) {
            _bytes.Add(Convert.ToByte(value));
        }

        /// <summary>
        /// Writes the type's full name as a length-prefixed UTF-8 string, then the serializer
        /// output as a length-prefixed byte array; Read&lt;T&gt; consumes both in that order.
        /// </summary>
        public void Write<T>(T value) where T: ISerializable {
            byte[] typeBytes = Encoding.UTF8.GetBytes(value.GetType().FullName);
            Write(typeBytes.Length);
            _bytes.AddRange(typeBytes);

            DataContractSerializer serializer = new DataContractSerializer(value.GetType());
            using(MemoryStream ms = new MemoryStream()) {
                serializer.WriteObject(ms, value);
                ms.Position = 0;
                Write(ms.ToArray());
            }
        }

        public void EndWrite() {
            
        }

        public void StartRead(byte[] _data) {
            _bytes = new List<byte>();
            _bytes.AddRange(_data);
            _position = 0;
        }

        public byte ReadByte() {
            byte value = _bytes[_position];
            _position++;
            return value;
        }

        public int ReadInt() {
            return BitConverter.ToInt32(ReadBytes(4), 0);
        }

        public double ReadDouble() {
            return BitConverter.ToDouble(ReadBytes(8), 0);
        }

        public string ReadString() {
            int length = ReadInt();
            byte[] bytes = ReadBytes(length);
            return Encoding.UTF8.GetString(bytes);
        }

        public byte[] ReadBytes() {
            int length = ReadInt();
            return ReadBytes(length);
        }

        /// <summary>
        /// GetRange throws if fewer than length bytes remain, and the cursor is then left
        /// unchanged.
        /// </summary>
        public byte[] ReadBytes(int length) {
            byte[] value = _bytes.GetRange(_position, length).ToArray();
            _position += length;
            return value;
        }

        /// <summary>
        /// Any nonzero byte reads as true, while Write(bool) only produces 0 or 1.
        /// </summary>
        public bool ReadBoolean() {
            byte value = _bytes[_position];
            _position++;
            return value > 0;
        }

        public T Read<T>() where T: ISerializable, new() {
            int length = ReadInt();
            // The name carries no assembly, so Type.GetType resolves it only from the calling
            // assembly or the core library; otherwise it returns null.
            Type type = Type.GetType(Encoding.UTF8.GetString(ReadBytes(length)));
            if(type == null) {
                throw new InvalidOperationException("Type not found.");
            }
            // Accepts the stored type when it is T or derives from T.
            if(!typeof(T).IsAssignableFrom(type)) {
                throw new InvalidCastException("Stored type does not match the requested type.");
            }

            DataContractSerializer serializer = new DataContractSerializer(type);
            using(MemoryStream ms = new MemoryStream(ReadBytes())) {
                return (T)serializer.ReadObject(ms);
            }
        }

        /// <summary>
        /// Copies every byte, whatever the read position.
        /// </summary>
        public byte[] GetBuffer() {
            return _bytes.ToArray();
        }

        public int GetPosition() {
            return _position;
        }
    }
}
