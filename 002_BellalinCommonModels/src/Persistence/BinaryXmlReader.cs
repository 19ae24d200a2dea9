/*
 * Turns a byte array back into a T using DataContractSerializer over a MemoryStream. It reads the
 * format that BinaryXmlWriter<T> produces, and it builds a new serializer on each call.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Bellalin.Common.Models.Persistence
{
    public sealed class BinaryXmlReader<T>
    {
        public T Read(byte[] bytes)
        {
            var serializer = new DataContractSerializer(typeof(T));

            T result;
            using (var stream = new MemoryStream(bytes))
            {
                result = (T)serializer.ReadObject(stream);
            }

            return result;
        }
    }
}
