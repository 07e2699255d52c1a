// Stand-in for the small types of POS for .NET (Microsoft.PointOfService) that MelraLin,
// PosPrinterSO and FendaVel name: the exception of a failed call, the DirectIO result,
// the device type names, the marking attribute of a service object and the legacy interface.
using System;

namespace Microsoft.PointOfService
{
    public class PosControlException : Exception
    {
        public PosControlException(string message, ErrorCode errorCode)
            : this(message, errorCode, 0)
        {
        }

        public PosControlException(string message, ErrorCode errorCode, int errorCodeExtended)
            : base(message)
        {
            ErrorCode = errorCode;
            ErrorCodeExtended = errorCodeExtended;
        }

        public ErrorCode ErrorCode { get; private set; }
        public int ErrorCodeExtended { get; private set; }
    }

    public class DirectIOData
    {
        public DirectIOData(int data, object obj)
        {
            Data = data;
            Object = obj;
        }

        public int Data { get; private set; }
        public object Object { get; private set; }
    }

    /// <summary>
    /// A statistic to update; the base's UpdateStatistics only checks that the device may.
    /// </summary>
    public class Statistic
    {
    }

    public static class DeviceType
    {
        public const string PosPrinter = "PosPrinter";
    }

    /// <summary>
    /// Marks a class that PosExplorer may load as the service object of the given device type and
    /// name; the name joins it with the ServiceObject element of the configuration XML.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ServiceObjectAttribute : Attribute
    {
        public ServiceObjectAttribute(string deviceType, string name, string description, int uposMajorVersion, int uposMinorVersion)
        {
            DeviceType = deviceType;
            Name = name;
            Description = description;
            UposVersion = new Version(uposMajorVersion, uposMinorVersion);
        }

        public string DeviceType { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public Version UposVersion { get; private set; }
    }

    /// <summary>
    /// What a control object wrapped for OPOS callers reports about itself.
    /// </summary>
    public interface ILegacyControlObject
    {
        BinaryConversion BinaryConversion { get; set; }
        string ControlObjectDescription { get; }
        Version ControlObjectVersion { get; }
    }
}
