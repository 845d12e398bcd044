namespace Renlaza.DRAMEVAN.Console.Interfaces.Communication
{
    using System;
    using System.IO;

    /// <summary>
    /// An open connection to the gateway.
    /// </summary>
    internal interface IConnection
    {
        int InputBufferSize { get; set; }

        Stream Stream { get; }

        /// <summary>
        /// Starts reading the next chunk.
        /// </summary>
        void AsyncReadMessage();

        void Close();

        void Flush();

        void Initialize(int bufferSize);

        void OnException(Exception ex);
    }
}
