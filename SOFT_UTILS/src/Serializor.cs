/*
 * Static helpers that write an object to a file as XML or binary, and read an object back from an
 * XML file. Both XML writers build an XmlSerializer for T, write through a StreamWriter that
 * replaces any existing file, and close it in finally. Reading goes through an XmlReader with DTDs
 * prohibited and no resolver, and hooks handlers that do nothing for unknown elements, attributes,
 * nodes and unreferenced objects. Exceptions from any step are thrown on to the caller.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml;
using System.Xml.Serialization;

namespace SOFT_UTILS
{
    /*****
     * 
     * cette classe permet :
     * 
     * - la serialisation en xml et binaire d'un objet dans un fichier
     * - la désérialisation en xml d'un objet stocké dans un fichier local
     * 
    */
    public static class Serializor
    {

        /// <summary>
        /// serialize une classe en xml dans un fichier donné
        /// </summary>
        public static bool SerializeXML<T>(T classobject, string fileclassobjectpath)
        {
            bool resultSerializeXML = false;
            // twOpen records that the StreamWriter was created. If the constructor throws (e.g. a
            // missing directory), tw stays null and finally skips the close.
            bool twOpen = false;
            TextWriter tw = null;
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));
                tw = new StreamWriter(fileclassobjectpath);
                twOpen = true;
                ser.Serialize(tw, classobject);
                // Reached only after Serialize returns; a failure leaves through the catch instead
                // of returning.
                resultSerializeXML = true;
            }
            catch (Exception ex)
            { throw ex; }
            finally
            {
                if (twOpen)
                {
                    // ferme le fichier d'écriture
                    tw.Close();
                    twOpen = false;
                }
            }
            return resultSerializeXML;
        }

        /// <summary>
        /// serialize une classe en xml dans un fichier donné, avec des types supplémentaires
        /// </summary>
        public static bool SerializeXML<T>(T classobject, Type basetypes, Type[] extratypes, string fileclassobjectpath)
        {
            bool resultSerializeXML = false;
            bool twOpen = false;
            TextWriter tw = null;
            try
            {
                // The extra types are registered so members declared as a base type can hold
                // instances of those derived types.
                XmlSerializer ser = new XmlSerializer(typeof(T), extratypes);
                tw = new StreamWriter(fileclassobjectpath);
                twOpen = true;
                ser.Serialize(tw, classobject);
                resultSerializeXML = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (twOpen)
                {
                    // ferme le fichier d'écriture
                    tw.Close();
                    tw.Dispose();
                    twOpen = false;
                }
            }
            return resultSerializeXML;
        }

        
        public static T DeSerializeXML<T>(string fileclassobject)
        {
            T profile = default(T);
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(T));

                // All four handlers are empty, so unexpected XML content is skipped and
                // deserialization carries on.
                ser.UnknownElement += new XmlElementEventHandler(DealUnknowElement);
                ser.UnknownAttribute += new XmlAttributeEventHandler(DealUnknownAttribute);
                ser.UnknownNode += new XmlNodeEventHandler(ser_UnknowNode);
                ser.UnreferencedObject += new UnreferencedObjectEventHandler(ser_UnreferencedObject);

                // FileMode.Open throws FileNotFoundException if the file does not exist.
                Stream sr = new FileStream(fileclassobject, FileMode.Open, FileAccess.Read);
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document containing a DOCTYPE makes reading fail. With no resolver, no
                // external resource is fetched.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(sr, settings))
                {
                    // XmlSerializer reports malformed or mismatched XML as an
                    // InvalidOperationException wrapping the underlying error.
                    profile = (T)ser.Deserialize(reader);
                }
                // XmlReader.Create does not close a stream it was given by default, so the stream
                // is closed here after the reader is disposed.
                sr.Close();
                sr.Dispose();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return profile;
        }

        

        /// <summary>
        /// Empty handlers attached in DeSerializeXML; they consume the events and change nothing.
        /// </summary>
        public static void DealUnknowElement(object sender, XmlElementEventArgs e)
        {
        }

        public static void DealUnknownAttribute(object sender, XmlAttributeEventArgs e)
        {
        }

        public static void ser_UnknowNode(object sender, XmlNodeEventArgs e)
        {
        }

        public static void ser_UnreferencedObject(object sender, UnreferencedObjectEventArgs e)
        {
        }

        public static bool SerializeBIN<T>(T classobject, string filepathclassobject)
        {
            bool resultSerializeBIN = false;
            try
            {
                // FileMode.Append creates the file if it is missing and writes after any existing
                // content. Repeated calls therefore put several serialized objects in one file
                // rather than replacing it.
                Stream f = new FileStream(filepathclassobject, FileMode.Append);
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // BinaryFormatter throws SerializationException if the object graph contains a
                // type not marked serializable.
                binaryFormatter.Serialize(f, classobject);
                f.Close();
                resultSerializeBIN = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resultSerializeBIN;
        }

    }
}
