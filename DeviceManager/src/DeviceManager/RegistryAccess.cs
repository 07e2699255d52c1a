using System;
using Microsoft.Win32;

namespace DeviceManager
{
    /// <summary>
    /// Keeps one registry sub-key per logical device under the key where OPOS controls look a
    /// service object up, HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter. The default value of
    /// a device's sub-key is the ProgID of its service object.
    /// </summary>
    public class RegistryAccess
    {
        private const string constPOSPrinterKey = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";

        /// <summary>
        /// The POSPrinter key, opened for writing. It is created when it is missing.
        /// </summary>
        public RegistryKey SubKey
        {
            get
            {
                return Registry.LocalMachine.CreateSubKey(constPOSPrinterKey);
            }
        }

        /// <summary>
        /// Removes the sub-key of the device with all it holds. A device without a sub-key is
        /// left as it is.
        /// </summary>
        public void DeleteSubKeyTree(string deviceName)
        {
            using (RegistryKey rootKey = SubKey)
            {
                rootKey.DeleteSubKeyTree(deviceName, false);
            }
        }

        /// <summary>
        /// Writes one string value into the device's sub-key, creating the sub-key when it is
        /// missing. An empty keyName writes the default value.
        /// </summary>
        public void WriteSubkey(string deviceName, string keyName, string keyValue)
        {
            using (RegistryKey rootKey = SubKey)
            using (RegistryKey deviceKey = rootKey.CreateSubKey(deviceName))
            {
                deviceKey.SetValue(keyName, keyValue);
            }
        }
    }
}
