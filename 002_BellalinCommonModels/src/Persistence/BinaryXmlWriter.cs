/*
 * Serialises a T to a byte array with DataContractSerializer. It builds a new serializer on each
 * call, and BinaryXmlReader<T> reverses the result.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class BinaryXmlWriter<T>
    {
        public byte[] Write(T data)
        {
            var serializer = new DataContractSerializer(typeof(T));

            byte[] result;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, data);
                // ToArray copies exactly the bytes written, not the stream's whole internal
                // buffer.
                result = stream.ToArray();
            }

            return result;
        }
    }
}
