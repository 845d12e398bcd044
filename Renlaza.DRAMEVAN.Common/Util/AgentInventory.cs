namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Inventory of an agent's machine.
    /// </summary>
    public class AgentInventory
    {
        /// <summary>
        /// Every value is the string the gateway sent. ProtocolReader fills each property from the
        /// attribute of the same name in lower case, and an absent attribute gives null.
        /// </summary>
        public string Domain { get; set; }

        public string Frequency { get; set; }

        public string Language { get; set; }

        public string Memory { get; set; }

        public string OS { get; set; }

        public string OSType { get; set; }

        public string OSVersion { get; set; }

        public string Path { get; set; }

        public string PCName { get; set; }

        public string Processor { get; set; }
    }
}
