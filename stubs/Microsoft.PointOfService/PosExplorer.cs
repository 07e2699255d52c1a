// Stand-in for PosExplorer, DeviceInfo and DeviceCollection of POS for .NET
// (Microsoft.PointOfService): the host side that finds service objects and creates them, written
// from the calls of MelraLin and FendaVel. It loads the assemblies in each folder named by
// the values under HKLM\SOFTWARE\POSfor.NET\ControlAssemblies, takes the classes marked with
// ServiceObjectAttribute, and joins them by name and type with the device configuration XML named
// by the value Configuration of HKLM\SOFTWARE\POSfor.NET (the file DeviceManager writes):
//   <PointOfServiceConfig>
//     <ServiceObject Name="CPCLSO" Type="PosPrinter">
//       <Device HardwarePath="..."><LogicalName Name="..."/><Property Name="..." Value="..."/></Device>
// Plug and play is not stood in for: the device-changed events are never raised.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Microsoft.PointOfService.BaseServiceObjects;
using Microsoft.Win32;

namespace Microsoft.PointOfService
{
    public class PosExplorer
    {
        private const string PosKey = @"SOFTWARE\POSfor.NET";

        private readonly Control synchronizingObject;
        private List<Type> serviceObjects;

        public PosExplorer()
            : this(null)
        {
        }

        /// <summary>
        /// The events of the service objects created here are raised on the thread of this control.
        /// </summary>
        public PosExplorer(Control synchronizingObject)
        {
            this.synchronizingObject = synchronizingObject;
        }

#pragma warning disable 67
        public event DeviceChangedEventHandler DeviceAddedEvent;
        public event DeviceChangedEventHandler DeviceRemovedEvent;
#pragma warning restore 67

        /// <summary>
        /// One DeviceInfo per configured device of this type whose service object was found.
        /// </summary>
        public DeviceCollection GetDevices(string type)
        {
            List<DeviceInfo> devices = new List<DeviceInfo>();
            foreach (DeviceInfo device in ReadDevices())
            {
                if (string.Equals(device.DeviceType, type, StringComparison.OrdinalIgnoreCase))
                {
                    devices.Add(device);
                }
            }
            return new DeviceCollection(devices);
        }

        /// <summary>
        /// The device of this type with this logical name, or null.
        /// </summary>
        public DeviceInfo GetDevice(string type, string logicalName)
        {
            foreach (DeviceInfo device in GetDevices(type))
            {
                foreach (string name in device.LogicalNames)
                {
                    if (string.Equals(name, logicalName, StringComparison.OrdinalIgnoreCase))
                    {
                        return device;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A new instance of the device's service object, which gets the device's configuration.
        /// </summary>
        public object CreateInstance(DeviceInfo device)
        {
            if (device == null)
            {
                throw new PosControlException("No such device is configured", ErrorCode.NoExist);
            }
            object serviceObject = Activator.CreateInstance(device.ServiceObjectType);
            PosPrinterBase printer = serviceObject as PosPrinterBase;
            if (printer != null)
            {
                printer.Attach(device, synchronizingObject);
            }
            return serviceObject;
        }

        private IEnumerable<DeviceInfo> ReadDevices()
        {
            string configuration = null;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PosKey))
            {
                if (key != null)
                {
                    configuration = key.GetValue("Configuration") as string;
                }
            }
            if (string.IsNullOrEmpty(configuration) || !File.Exists(configuration))
            {
                yield break;
            }
            XmlDocument document = new XmlDocument();
            document.Load(configuration);
            foreach (XmlElement serviceObjectElement in document.SelectNodes("/PointOfServiceConfig/ServiceObject"))
            {
                Type serviceObject = FindServiceObject(serviceObjectElement.GetAttribute("Name"), serviceObjectElement.GetAttribute("Type"));
                if (serviceObject == null)
                {
                    continue;
                }
                foreach (XmlElement deviceElement in serviceObjectElement.SelectNodes("Device"))
                {
                    yield return new DeviceInfo(serviceObject, deviceElement);
                }
            }
        }

        private Type FindServiceObject(string name, string type)
        {
            foreach (Type serviceObject in FindServiceObjects())
            {
                ServiceObjectAttribute attribute = DeviceInfo.AttributeOf(serviceObject);
                if (attribute.Name == name && string.Equals(attribute.DeviceType, type, StringComparison.OrdinalIgnoreCase))
                {
                    return serviceObject;
                }
            }
            return null;
        }

        /// <summary>
        /// The classes marked as service objects in the control assembly folders, looked up once.
        /// </summary>
        private List<Type> FindServiceObjects()
        {
            if (serviceObjects != null)
            {
                return serviceObjects;
            }
            serviceObjects = new List<Type>();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(PosKey + @"\ControlAssemblies"))
            {
                if (key == null)
                {
                    return serviceObjects;
                }
                foreach (string valueName in key.GetValueNames())
                {
                    string folder = key.GetValue(valueName) as string;
                    if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                    {
                        continue;
                    }
                    foreach (string file in Directory.GetFiles(folder, "*.dll"))
                    {
                        foreach (Type type in TypesOf(file))
                        {
                            if (type != null && !type.IsAbstract && DeviceInfo.AttributeOf(type) != null)
                            {
                                serviceObjects.Add(type);
                            }
                        }
                    }
                }
            }
            return serviceObjects;
        }

        /// <summary>
        /// The types of an assembly file; none when it is no .NET assembly, and those that load
        /// when some of its references are missing.
        /// </summary>
        private static Type[] TypesOf(string file)
        {
            try
            {
                return Assembly.LoadFrom(file).GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                return ex.Types;
            }
            catch (BadImageFormatException)
            {
                return new Type[0];
            }
            catch (FileLoadException)
            {
                return new Type[0];
            }
        }
    }

    /// <summary>
    /// A configured device: its service object and its entry in the configuration XML.
    /// </summary>
    public class DeviceInfo
    {
        internal DeviceInfo(Type serviceObject, XmlElement device)
        {
            ServiceObjectAttribute attribute = AttributeOf(serviceObject);
            AssemblyName assembly = serviceObject.Assembly.GetName();
            object[] company = serviceObject.Assembly.GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            ServiceObjectType = serviceObject;
            DeviceType = attribute.DeviceType;
            ServiceObjectName = attribute.Name;
            Description = attribute.Description;
            UposVersion = attribute.UposVersion;
            ServiceObjectVersion = assembly.Version;
            ManufacturerName = company.Length > 0 ? ((AssemblyCompanyAttribute)company[0]).Company : string.Empty;
            HardwarePath = device.GetAttribute("HardwarePath");
            List<string> logicalNames = new List<string>();
            foreach (XmlElement logicalName in device.SelectNodes("LogicalName"))
            {
                logicalNames.Add(logicalName.GetAttribute("Name"));
            }
            LogicalNames = logicalNames.ToArray();
            // The first Property of a name counts, as in DeviceManager.
            ConfigurationProperties = new Dictionary<string, string>();
            foreach (XmlElement property in device.SelectNodes("Property"))
            {
                string name = property.GetAttribute("Name");
                if (!ConfigurationProperties.ContainsKey(name))
                {
                    ConfigurationProperties.Add(name, property.GetAttribute("Value"));
                }
            }
        }

        public string ServiceObjectName { get; private set; }
        public string[] LogicalNames { get; private set; }
        public string Description { get; private set; }
        public string ManufacturerName { get; private set; }
        public Version ServiceObjectVersion { get; private set; }
        public Version UposVersion { get; private set; }

        internal string DeviceType { get; private set; }
        internal Type ServiceObjectType { get; private set; }
        internal string HardwarePath { get; private set; }
        internal Dictionary<string, string> ConfigurationProperties { get; private set; }

        internal static ServiceObjectAttribute AttributeOf(Type type)
        {
            return (ServiceObjectAttribute)Attribute.GetCustomAttribute(type, typeof(ServiceObjectAttribute), false);
        }
    }

    public class DeviceCollection : ReadOnlyCollection<DeviceInfo>
    {
        internal DeviceCollection(IList<DeviceInfo> devices)
            : base(devices)
        {
        }
    }
}
