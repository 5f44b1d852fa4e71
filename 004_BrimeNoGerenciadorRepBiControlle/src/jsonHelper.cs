/*
 * Converts objects to and from JSON with DataContractJsonSerializer, so only [DataMember] members
 * are included. The serializer writes UTF-8, and the type is taken from the runtime object, so a
 * null argument to To or ToKey throws.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Json;

namespace BrimeNo.GerenciadorRep.Bi.Controller
{
    class jsonHelper
    {
        public static string To<T>(T obj)
        {
            string json = null;
            DataContractJsonSerializer serializerArqBase = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream objMemoryRetorno = new MemoryStream())
            {
                serializerArqBase.WriteObject(objMemoryRetorno, obj);
                // These bytes are decoded with the system's default code page, so non-ASCII
                // characters can come out differently from ToKey, which decodes them as UTF-8.
                json = Encoding.Default.GetString(objMemoryRetorno.ToArray());
            }
            return json;
        }

        public static string ToKey<T>(T obj)
        {
            string json = null;
            DataContractJsonSerializer serializerArqBase = new DataContractJsonSerializer(obj.GetType());
            using (MemoryStream objMemoryRetorno = new MemoryStream())
            {
                serializerArqBase.WriteObject(objMemoryRetorno, obj);
                json = Encoding.UTF8.GetString(objMemoryRetorno.ToArray());
            }
            return json;
        }

        public static T From<T>(String json)
        {
            // T must have a public parameterless constructor; this instance is used only for its
            // type and is then replaced by the parsed one.
            T obj = Activator.CreateInstance<T>();
            // The string is encoded as UTF-16, and the serializer detects that encoding from the
            // bytes.
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer serializerArqBase = new DataContractJsonSerializer(obj.GetType());
                obj = (T)serializerArqBase.ReadObject(stream);
            }
            return obj;
        }
    }
}
