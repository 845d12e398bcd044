using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using Renlaza.DRAMEVAN.Console.Entities;
using Renlaza.DRAMEVAN.Console.Interfaces.Business;

namespace Renlaza.DRAMEVAN.Console.Business
{
    /// <summary>
    /// Reads and writes the console's settings in Settings.xml beside the program: one element per
    /// settings object, one attribute per property.
    /// </summary>
    class ConfigurationManager : IConfigurationManager
    {
        private const string FILE_NAME = "Settings.xml";

        public int DefaultBufferSize { get; private set; }

        public int DefaultPageSize { get; private set; }

        public GatewayConfig Gateway { get; set; }

        public NotifyConfig Notify { get; set; }

        public ProxyConfig Proxy { get; set; }

        private static string FilePath
        {
            // Resolved against the program's base directory, not the current directory.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILE_NAME); }
        }

        public ConfigurationManager()
        {
            // Throws if the file, either root attribute, or the Gateway, Proxy or Notify element
            // is missing. The int casts do not accept an absent attribute.
            var root = XDocument.Load(FilePath).Root;
            DefaultBufferSize = (int)root.Attribute("DefaultBufferSize");
            DefaultPageSize = (int)root.Attribute("DefaultPageSize");
            Gateway = Read<GatewayConfig>(root.Element("Gateway"));
            Proxy = Read<ProxyConfig>(root.Element("Proxy"));
            Notify = Read<NotifyConfig>(root.Element("Notify"));
        }

        public void Save()
        {
            // Rewrites the whole file from the current properties. A null Gateway, Proxy or Notify
            // throws in Write.
            new XDocument(new XElement("Settings",
                new XAttribute("DefaultBufferSize", DefaultBufferSize),
                new XAttribute("DefaultPageSize", DefaultPageSize),
                Write("Gateway", Gateway),
                Write("Proxy", Proxy),
                Write("Notify", Notify))).Save(FilePath);
        }

        private static T Read<T>(XElement element) where T : new()
        {
            var value = new T();
            // Only public properties are read. A property with no attribute keeps the value new
            // T() gave it, and the invariant culture makes numbers parse the same on every locale.
            foreach (var property in typeof(T).GetProperties())
            {
                var attribute = element.Attribute(property.Name);
                if (attribute != null)
                {
                    property.SetValue(value, Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            return value;
        }

        private static XElement Write(string name, object value)
        {
            return new XElement(name, value.GetType().GetProperties()
                .Select(p => new XAttribute(p.Name, Convert.ToString(p.GetValue(value), CultureInfo.InvariantCulture))));
        }
    }
}
