/*
 * Holds two discovery types: a description tagged with optional segment and value numbers, and an
 * abstract printer found by discovery. The printer is identified by its address string and carries
 * a string-to-string map of discovery settings. Two printers are equal exactly when their
 * addresses match, and the hash code is built from the address, so the two stay consistent for use
 * as dictionary keys or set members.
 */
using System.Collections.Generic;

namespace DalleNia.Discovery
{
    internal class EnumAttributes
    {
        private int segment;
        private int value;
        private string description;

        protected EnumAttributes() { }
        /// <summary>
        /// Segment and value default to 0 when not given.
        /// </summary>
        public EnumAttributes(string description) : this(0, 0, description) { }
        public EnumAttributes(int value, string description) : this(0, value, description) { }
        public EnumAttributes(int segment, int value, string description)
        {
            this.segment = segment;
            this.value = value;
            this.description = description;
        }

        public int Segment { get { return segment; } }
        public int Value { get { return this.value; } }

        /// <summary>
        /// Only the description is shown; segment and value are left out.
        /// </summary>
        public override string ToString() { return description; }
    }

    public abstract class DiscoveredPrinter
    {
        protected readonly string address;
        protected Dictionary<string, string> discoSettings;

        public DiscoveredPrinter(string address)
        {
            this.address = address;
            discoSettings = new Dictionary<string, string>();
        }

        public string Address { get { return this.address; } }

        public override string ToString()
        {
            return this.address;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers add or change discovery settings on
        /// the printer itself.
        /// </summary>
        public Dictionary<string, string> DiscoveryDataMap
        {
            get
            {
                return discoSettings;
            }
        }


        public override bool Equals(object o)
        {
            var p1 = o as DiscoveredPrinter;
            // Compares addresses with string.Equals, which is ordinal and case-sensitive; only the
            // address counts, and the concrete subtype does not.
            return p1 != null && p1.address.Equals(address);
        }
        public override int GetHashCode()
        {
            // Equal addresses give equal hashes, which matches Equals.
            return ("DiscoveredPrinter" + address).GetHashCode();
        }
    }
}
