/*
 * Represents one chat message with its time, type and text, and writes it as XML.
 * Serialize(Stream) and Deserialize go through one XmlSerializer shared by all instances; Date and
 * MessageType become attributes and Text becomes the element content. Serialize(XmlWriter) writes
 * a Message element by hand onto a writer that the caller owns.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    [Serializable]
    public class MessageInfo
    {
        #region MIEMBROS
        /// <summary>
        /// TIPO FECHA
        /// </summary>
        private const string DATE = "date";
        /// <summary>
        /// TIPO MENSAJE
        /// </summary>
        private const string TYPE = "type";
        private static readonly object syncRoot = new object();
        private static volatile XmlSerializer serializer;
        #endregion
        #region PROPIEDADES
		[XmlAttribute(DATE)]
        public DateTime Date { get; set; }
        [XmlAttribute(TYPE)]
        public MessageTypeCode MessageType { get; set; }
        [XmlText]
        public string Text { get; set; }
        #endregion
        #region CONSTRUCTORES
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances in
        /// Deserialize.
        /// </summary>
        public MessageInfo() { }
        #endregion
        #region METODOS
        /// <summary>
        /// Created lazily once and shared, with the same double-checked locking as in
        /// ConversationInfo.
        /// </summary>
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    lock (syncRoot)
                    {
                        if (serializer == null)
                        {
                            XmlSerializerFactory factory = new XmlSerializerFactory();
                            serializer = factory.CreateSerializer(typeof(MessageInfo));
                        }
                    }
                }

                return serializer;
            }
        }

        public static MessageInfo Deserialize(XmlReader input)
        {
            return (MessageInfo)Serializer.Deserialize(input);
        }

        public void Serialize(System.IO.Stream output)
        {
            Serializer.Serialize(output, this);
        }

        public void Serialize(XmlWriter output)
        {
            output.WriteStartElement("Message");
            // The round-trip format keeps the full date with fractional seconds and, for local or
            // UTC values, the offset or Z.
            output.WriteAttributeString(DATE, Date.ToString("o"));
            output.WriteAttributeString(TYPE, MessageType.ToString());
            // WriteValue escapes characters such as < and & in the text.
            output.WriteValue(Text);
            output.WriteEndElement();
        }
        #endregion
    }
}
