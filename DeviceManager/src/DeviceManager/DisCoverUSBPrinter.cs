using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace DeviceManager
{
    /// <summary>
    /// Finds the connected USB printers of a model. The kernel lists each USB device as a folder
    /// under /sys/bus/usb/devices (the UsbDevices setting of DeviceManager.exe.config): a device
    /// folder such as "1-1" holds the files idVendor and idProduct, and each of its interfaces that
    /// the usblp printer driver serves, a folder such as "1-1:1.0", holds usbmisc/lpN, whose device
    /// node is /dev/usb/lpN.
    /// </summary>
    public class DisCoverUSBPrinter
    {
        /// <summary>
        /// The device nodes of the printers found, one per printer.
        /// </summary>
        public string[] hardwarePathList = new string[0];
        /// <summary>
        /// The hardware id of each printer found, "USB\VID_vvvv&amp;PID_pppp", NUL-terminated.
        /// </summary>
        public string[] hardwareIDList = new string[0];

        /// <summary>
        /// Fills the lists with the connected printers whose product id (and vendor id, when the
        /// model names one) is the PID (VID) of the model in the printers xml. Returns whether any
        /// was found. A model without a PID cannot be told apart on USB: it sets
        /// DeviceManager.dmFlag, finds none and returns true.
        /// </summary>
        public bool GetHardwarePathList(string modelName, string printersXmlPath)
        {
            XmlDocument printersXml = new XmlDocument();
            printersXml.XmlResolver = null;
            printersXml.Load(printersXmlPath);
            string pid = ReadModelProperty(printersXml, modelName, "PID").ToUpper();
            string vid = ReadModelProperty(printersXml, modelName, "VID").ToUpper();
            if (pid.Length == 0)
            {
                DeviceManager.dmFlag = true;
                return true;
            }

            List<string> paths = new List<string>();
            List<string> ids = new List<string>();
            string usbDevices = AppSettings.Read("UsbDevices", "/sys/bus/usb/devices");
            string[] folders = Directory.Exists(usbDevices) ? Directory.GetDirectories(usbDevices) : new string[0];
            Array.Sort(folders, StringComparer.Ordinal);
            foreach (string usbInterface in folders)
            {
                string interfaceName = Path.GetFileName(usbInterface);
                string usbmisc = Path.Combine(usbInterface, "usbmisc");
                if (interfaceName.IndexOf(':') < 0 || !Directory.Exists(usbmisc))
                {
                    continue;
                }
                string device = Path.Combine(usbDevices, interfaceName.Substring(0, interfaceName.IndexOf(':')));
                string devicePid = ReadId(device, "idProduct");
                string deviceVid = ReadId(device, "idVendor");
                if (devicePid != pid || (vid.Length > 0 && deviceVid != vid))
                {
                    continue;
                }
                string[] printers = Directory.GetDirectories(usbmisc, "lp*");
                Array.Sort(printers, StringComparer.Ordinal);
                foreach (string printer in printers)
                {
                    paths.Add("/dev/usb/" + Path.GetFileName(printer));
                    ids.Add("USB\\VID_" + deviceVid + "&PID_" + devicePid + "\0");
                }
            }
            hardwarePathList = paths.ToArray();
            hardwareIDList = ids.ToArray();
            return paths.Count > 0;
        }

        /// <summary>
        /// The value of a Property of the model, or an empty string when it has none.
        /// </summary>
        private static string ReadModelProperty(XmlDocument printersXml, string modelName, string propertyName)
        {
            XmlNode property = printersXml.SelectSingleNode("/RALREVEXPrinters/Printer[@Name='" + modelName + "']/Property[@Name='" + propertyName + "']");
            return property == null ? string.Empty : property.Attributes["Value"].Value.Trim();
        }

        /// <summary>
        /// The id in a file of a USB device folder, upper case, or an empty string when it is
        /// missing.
        /// </summary>
        private static string ReadId(string device, string fileName)
        {
            string file = Path.Combine(device, fileName);
            return File.Exists(file) ? File.ReadAllText(file).Trim().ToUpper() : string.Empty;
        }
    }
}
