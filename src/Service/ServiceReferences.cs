using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;

namespace Teacher.Service
{
    // Silverlight's ClientBase took its endpoint from ServiceReferences.ClientConfig; the WCF client of
    // .NET reads no configuration, so the endpoint of a contract is read from that file here.
    internal static class ServiceReferences
    {
        /// <summary>
        /// Only basicHttpBinding is supported; any other value, or a missing binding attribute,
        /// throws NotSupportedException instead of building a binding.
        /// </summary>
        public static Binding Binding(string contract)
        {
            string binding = (string)Endpoint(contract).Attribute("binding");
            if (binding != "basicHttpBinding")
            {
                throw new NotSupportedException(binding);
            }
            return new BasicHttpBinding();
        }

        public static EndpointAddress Address(string contract)
        {
            return new EndpointAddress((string)Endpoint(contract).Attribute("address"));
        }

        /// <summary>
        /// Reloads the file on every call; First throws InvalidOperationException when no endpoint
        /// lists the contract.
        /// </summary>
        private static XElement Endpoint(string contract)
        {
            return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "ServiceReferences.ClientConfig"))
                .Descendants("endpoint").First(e => (string)e.Attribute("contract") == contract);
        }
    }
}
