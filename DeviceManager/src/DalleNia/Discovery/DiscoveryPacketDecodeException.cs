/*
 * An exception type that carries a message for failed discovery-packet decoding.
 */
using System;

namespace DalleNia.Discovery
{
    public class DiscoveryPacketDecodeException : Exception
    {
        public DiscoveryPacketDecodeException(string message) : base(message)
        {
        }
    }
}
