using System.Xml;
using System.Xml.Serialization;

namespace SelroNo.Utilities.SerializationUtils
{
    /// <summary>
    /// XML files of objects, through XmlSerializer.
    /// </summary>
    public static class Serializer
    {
        public static void SerializeXml(object o, string path)
        {
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(o.GetType()).Serialize(writer, o);
            }
        }

        /// <summary>
        /// With useCanDeserializeToCheck, a file whose root element is not the type's gives null
        /// instead of an exception.
        /// </summary>
        public static object DeserializeXml(Type t, string path, bool useCanDeserializeToCheck = false)
        {
            var serializer = new XmlSerializer(t);
            using (var reader = XmlReader.Create(path))
            {
                if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    return null;

                return serializer.Deserialize(reader);
            }
        }
    }
}
