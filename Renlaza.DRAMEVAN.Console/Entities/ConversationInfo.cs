/*
 * Holds one conversation between a sender session and a receiver session, together with its
 * messages. The messages sit in a ConcurrentBag, so several threads can add to it without a lock.
 * Sender and receiver are fixed in the constructor; only the messages change afterwards.
 */
using Renlaza.DRAMEVAN.Common.Entities;
using System;
using System.Collections.Concurrent; 
using System.Xml.Serialization;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    public class ConversationInfo
    {
        #region CONSTANTES
        private const string RECEIVER = "Receiver";
        private const string SENDER = "Sender";
        #endregion

        #region PROPIEDADES
        /// <summary>
        /// ConcurrentBag does not keep insertion order, so enumeration may list messages in a
        /// different order than AddMessage received them; sort by Date where order matters.
        /// </summary>
        public ConcurrentBag<MessageInfo> Messages
        {
            get;
            private set;
        }

        public UserSessionItem Receiver
        {
            get;
            private set;
        }

        public UserSessionItem Sender
        {
            get;
            private set;
        }
        #endregion

        #region MIEMBROS
        private static readonly object syncRoot = new object();
        private static volatile XmlSerializer serializer;
        #endregion

        #region CONSTRUCTORES
        public ConversationInfo(UserSessionItem sender, UserSessionItem receiver)
        {
            Receiver = receiver;
            Sender = sender;
            Messages = new ConcurrentBag<MessageInfo>();
        }

        #endregion

        #region METODOS

        /// <summary>
        /// Built once, on first use. The second null check inside the lock stops two threads that
        /// both saw null from creating two serializers, and volatile makes the stored instance
        /// visible to other threads.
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
                            serializer = factory.CreateSerializer(typeof(ConversationInfo));
                        }
                    }
                }

                return serializer;
            }
        }

        public void AddMessage(MessageInfo message)
        {
            Messages.Add(message);
        }

        #endregion
    }
}
