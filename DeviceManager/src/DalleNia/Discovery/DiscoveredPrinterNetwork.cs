namespace DalleNia.Discovery
{
    /// <summary>
    /// A printer that answered a network discovery. Its address is the IP address the answer came
    /// from.
    /// </summary>
    public class DiscoveredPrinterNetwork : DiscoveredPrinter
    {
        public DiscoveredPrinterNetwork(string address) : base(address)
        {
        }
    }
}
