/*
 * Saves one object to a binary file with BinaryFormatter and reads the first object back, cast to
 * T. The using blocks close each stream even when serialization throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

#pragma warning disable SYSLIB0011

namespace TrafficRacerUtility
{
    /// <summary>
    /// Writes objects to binary files and reads them back.
    /// </summary>
    public static class DataSerializer
    {
        public static void WriteToBinaryFile<T>(string filePath, T objectToWrite, bool append = false)
        {
            // Create replaces any earlier contents of the file, while Append keeps them and adds
            // another object after them.
            using (Stream stream = File.Open(filePath, append ? FileMode.Append : FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, objectToWrite);
            }
        }

        public static T ReadFromBinaryFile<T>(string filePath)
        {
            using (Stream stream = File.Open(filePath, FileMode.Open))
            {
                return (T) new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}
