/*
 * Appends conversation data to an XML file as a series of top-level fragments, not as a document
 * with a single root. The constructor writes a Sender element and a Receiver element when the file
 * does not exist yet, and the first two WriteMessage overloads then append Message elements
 * produced by MessageInfo.Serialize(XmlWriter). Every write opens its own XmlWriter over the
 * Stream property. Closing that writer also closes the file, so Stream opens it again in append
 * mode for the next write.
 */
using Renlaza.DRAMEVAN.Common.Entities;
using Renlaza.DRAMEVAN.Common.Util;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using System;
using System.Collections.Concurrent; 
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    public class MessageTest
    {
        private FileStream stream;

        private FileStream Stream
        {
            get
            {
                // A closed FileStream reports CanWrite as false, which is how a stream closed by
                // an earlier writer is detected. FileMode.Append creates the file if it is missing
                // and allows writing only.
                if (stream == null || !stream.CanWrite)
                {
                    // Each writer closes the stream when it closes, so the file is opened again
                    // for the next write and is not held open between writes.
                    stream = new FileStream(FilePath, FileMode.Append);
                }

                return stream;
            }
            
        }

        private string FilePath
        {
            get;
            set;
        }

        private XmlWriterSettings xmlSettings;

        private XmlWriterSettings XmlSettings
        {
            get
            {
                if (xmlSettings == null)
                {
                    xmlSettings = new XmlWriterSettings();
                    // Fragment lets one writer emit several top-level elements, as
                    // WriteMessage(List) does, and OmitXmlDeclaration keeps each append from
                    // adding a declaration in the middle of the file.
                    xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;
                    xmlSettings.OmitXmlDeclaration = true;
                    xmlSettings.CloseOutput = true;
                }

                return xmlSettings;
            }
        }

        public MessageTest(string filePath)
        {
            FilePath = filePath;

            // Append mode creates the file on the first write below, so a later instance on the
            // same path skips these header entries. Sender is written before Receiver, each
            // through its own writer.
            if(!File.Exists(FilePath))
            {
                WriteSender("s2653", "Sender");
                WriteReceiver("R123", ClientCode.None, "Receiver");
            }
        }

        public void WriteMessage(List<MessageInfo> messages)
        {
            using (XmlWriter writer = XmlWriter.Create(Stream, XmlSettings))
            {
                // Messages are written in list order, each as a Message element with date and type
                // attributes and the text as its content.
                foreach(MessageInfo message in messages)
                {
                    message.Serialize(writer);
                }

                writer.Close();
            }
        }

        public void WriteMessage(MessageTypeCode messageType, string content)
        {
            using (XmlWriter writer = XmlWriter.Create(Stream, XmlSettings))
            {
                MessageInfo messageInfo = new MessageInfo();
                messageInfo.Text = content;
                // The time is local and is taken at the moment of the call.
                messageInfo.Date = DateTime.Now;
                messageInfo.MessageType = messageType;
                messageInfo.Serialize(writer);

                writer.Close();
            }
        }

        /// <summary>
        /// With two arguments the compiler picks the overload above, because C# prefers a candidate
        /// that needs no default for an omitted optional parameter; this overload is reached only
        /// when test is passed explicitly.
        /// </summary>
        public void WriteMessage(MessageTypeCode messageType, string content, bool test = true)
        {
            MessageInfo messageInfo = new MessageInfo();
            messageInfo.Text = content;
            messageInfo.Date = DateTime.Now;
            messageInfo.MessageType = messageType;

            XDocument xDoc = XDocument.Load(FilePath);
            xDoc.Element("ConversationInfo");
                        
            using (XmlWriter writer = XmlWriter.Create(Stream, XmlSettings))
            {
            }

            xDoc.Save(FilePath);
        }

        /// <summary>
        /// Writes one empty element, named by caption, with code, client and name attributes.
        /// </summary>
        private void WriteMetadata(string caption, string code, ClientCode client, string name)
        {
            using (XmlWriter writer = XmlWriter.Create(Stream, XmlSettings))
            {
                writer.WriteStartElement(caption);
                writer.WriteAttributeString("code", code);
                writer.WriteAttributeString("client", client.ToString());
                writer.WriteAttributeString("name", name);

                writer.WriteEndElement();
                writer.Close();
            }
        }

        private void WriteMetadata(string SenderCaption, string ReceiverCaption, string SenderCode, string ReceiverCode,
            ClientCode SenderClient, ClientCode ReceiverClient, string SenderName, string ReceiverName)
        {
            using (XmlWriter writer = XmlWriter.Create(Stream, XmlSettings))
            {
                writer.WriteStartElement("ConversationInfo");
                writer.WriteStartElement(SenderCaption);
                writer.WriteAttributeString("code", SenderCode);
                writer.WriteAttributeString("client", SenderClient.ToString());
                writer.WriteAttributeString("name", SenderName);

                writer.WriteStartElement(ReceiverCaption);
                writer.WriteAttributeString("code", ReceiverCode);
                writer.WriteAttributeString("client", ReceiverClient.ToString());
                writer.WriteAttributeString("name", ReceiverName);

                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();
            }
        }

        private void WriteReceiver(string code, ClientCode client, string name)
        {
            WriteMetadata("Receiver", code, client, name);
        }

        private void WriteSender(string code, string name)
        {
            // The sender's client code is always the same fixed value; only the code and the name
            // vary.
            WriteMetadata("Sender", code, ClientCode.RenlazaCloud, name);
        }
    }

}
