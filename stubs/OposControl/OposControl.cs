// Stand-in for the OPOS POSPrinter control (the Common Control Object an OPOS application uses).
// It plays only the control's part towards a service object, the way MelraLin expects to be
// driven: it reads the ProgID that DeviceManager registered for a logical device (default value
// of HKLM\SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter\<logical name>), creates the service object
// from that ProgID, opens it with a dispatch object of its own that prints the events it receives,
// and calls it by late binding, by name, as a control calls a service object through IDispatch.
// There is no COM here: creating from a ProgID means finding the class marked [ProgId(...)] among
// the assemblies in the folder this program runs from (the install folder, bin/).
//
// Usage: mono OposControl.exe [logical name [seconds]]
//   logical name: default the first registered POSPrinter device;
//   seconds: how long it waits for events before it closes (default 2).
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32;

namespace OposControl
{
    public static class OposControl
    {
        public const String OposKey = @"SOFTWARE\OLEforRetail\ServiceOPOS\POSPrinter";

        // The few OPOS numbers this control uses (Opos.h, OposPtr.h).
        const Int32 PIDX_Claimed = 1;
        const Int32 PIDX_DeviceEnabled = 3;
        const Int32 PIDX_State = 9;
        const Int32 PIDX_DeviceName = 1000003;
        const Int32 PIDX_ServiceObjectDescription = 1000004;
        const Int32 PIDXPtr_RecLineChars = 8016;
        const Int32 PTR_S_RECEIPT = 2;
        const Int32 PTR_BCS_Code128 = 110;
        const Int32 PTR_BC_CENTER = -2;
        const Int32 PTR_BC_TEXT_BELOW = -13;

        /// <summary>
        /// Creates the service object registered for a logical device, as the control does on Open.
        /// Returns null when the device or its ProgID is not found.
        /// </summary>
        public static Object CreateServiceObject(String logicalName)
        {
            String progId;
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OposKey + "\\" + logicalName))
            {
                progId = key == null ? null : key.GetValue("") as String;
            }
            if (progId == null)
                return null;

            foreach (String file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types)
                {
                    ProgIdAttribute attr = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute));
                    if (attr != null && attr.Value == progId)
                        return Activator.CreateInstance(type);
                }
            }
            return null;
        }

        static Object Call(Object so, String method, params Object[] args)
        {
            Object result = so.GetType().InvokeMember(method, BindingFlags.InvokeMethod | BindingFlags.Public | BindingFlags.Instance, null, so, args);
            Console.WriteLine("{0}({1}) = {2}", method, String.Join(", ", args), result);
            return result;
        }

        public static int Main(String[] args)
        {
            String logicalName = args.Length > 0 ? args[0] : null;
            if (logicalName == null)
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(OposKey))
                {
                    String[] names = key == null ? new String[0] : key.GetSubKeyNames();
                    logicalName = names.Length > 0 ? names[0] : "";
                }
            }

            Object so = CreateServiceObject(logicalName);
            if (so == null)
            {
                Console.Error.WriteLine("No service object registered for POSPrinter \"{0}\" under HKLM\\{1}", logicalName, OposKey);
                return 1;
            }
            Console.WriteLine("Created {0} for \"{1}\"", so.GetType().FullName, logicalName);

            Call(so, "OpenService", "POSPrinter", logicalName, new Callbacks());
            Call(so, "ClaimDevice", 1000);
            Call(so, "SetPropertyNumber", PIDX_DeviceEnabled, 1);
            Call(so, "PrintNormal", PTR_S_RECEIPT, "Hello from the OPOS control\n");
            Call(so, "PrintBarCode", PTR_S_RECEIPT, "0123456789", PTR_BCS_Code128, 50, 2, PTR_BC_CENTER, PTR_BC_TEXT_BELOW);
            Call(so, "GetPropertyNumber", PIDX_Claimed);
            Call(so, "GetPropertyNumber", PIDX_DeviceEnabled);
            Call(so, "GetPropertyNumber", PIDX_State);
            Call(so, "GetPropertyNumber", PIDXPtr_RecLineChars);
            Call(so, "GetPropertyString", PIDX_DeviceName);
            Call(so, "GetPropertyString", PIDX_ServiceObjectDescription);
            // Status events come from the service object's own poll; give it time to report.
            Thread.Sleep(1000 * (args.Length > 1 ? Int32.Parse(args[1]) : 2));
            Call(so, "SetPropertyNumber", PIDX_DeviceEnabled, 0);
            Call(so, "ReleaseDevice");
            Call(so, "CloseService");
            return 0;
        }
    }

    /// <summary>
    /// The dispatch object handed to OpenService: the control's callbacks that the service object
    /// fires. Each one prints what it receives.
    /// </summary>
    public class Callbacks
    {
        const Int32 OPOS_ER_CLEAR = 12;

        public void SOStatusUpdate(Int32 Data)
        {
            Console.WriteLine("event SOStatusUpdate({0})", Data);
        }

        public void SOOutputComplete(Int32 OutputID)
        {
            Console.WriteLine("event SOOutputComplete({0})", OutputID);
        }

        public void SOError(Int32 ResultCode, Int32 ResultCodeExtended, Int32 ErrorLocus, ref Int32 pErrorResponse)
        {
            Console.WriteLine("event SOError({0}, {1}, {2}, {3}) -> Clear", ResultCode, ResultCodeExtended, ErrorLocus, pErrorResponse);
            pErrorResponse = OPOS_ER_CLEAR;
        }
    }
}
