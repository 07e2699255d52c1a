/*
 * Counts and lists serial and parallel ports. Each public method calls EnumPortsA at level 2
 * twice: first with no buffer to learn the size, then into an unmanaged block. It copies every
 * entry into a PORT_INFO_2 by stepping the pointer one struct size at a time. Port names beginning
 * with COM or LPT are counted. GetAvailablePorts also parses LPT numbers and probes COM0 to COM255
 * with QueryDosDevice, storing results in public fields that callers read after it returns.
 */
using System;
using System.Runtime.InteropServices;
namespace DeviceManager
{
	public class PortEnumerator
	{
		[DllImport("winspool.drv", EntryPoint = "EnumPortsA", SetLastError = true)]
		private static extern int EnumPorts(string pName, int Level, IntPtr lpbPorts, int cbBuf, ref int pcbNeeded, ref int pcReturned);
		[DllImport("kernel32.dll")]
		private static extern uint QueryDosDevice(string lpDeviceName, IntPtr lpTargetPath, uint ucchMax);
        /// <summary>
        /// Managed copy of one level-2 port entry. PtrToStructure reads each unmanaged entry by
        /// this layout, and its size sets the stride, so field order and types must stay as they
        /// are.
        /// </summary>
        public struct PORT_INFO_2
        {
            public String pPortName;
            public String pMonitorName;
            public String pDescription;
            public PortType fPortType;
            internal int Reserved;
        }

        /// <summary>
        /// The bits combine, so a port that both reads and writes has fPortType 0x3.
        /// </summary>
        [Flags]
        public enum PortType
        {
            write = 0x1,
            read = 0x2,
            redirected = 0x4,
            net_attached = 0x8
        }
		public PortEnumerator()
		{
          
		}
		/// <summary>
		/// Returns how many port names start with COM; LPT names are counted too but not returned.
		/// Example: ports COM1:, COM3:, LPT1: and FILE: give 2. If the second EnumPorts call fails,
		/// the result stays 0.
		/// </summary>
		public int GetNoOfSerialPort()
		{
			int cbBytesNeeded = 0;
			int cbBuffer      = 0;
			int cbReturned    = 0;
            IntPtr pPortInfo  = IntPtr.Zero;
            string sComputerName    = string.Empty;
			int noOfSerialPort = 0;
			int noOfParallelPort = 0;


			// enumerate all ports available
            PORT_INFO_2[] PortInfo = null;
            bool Success = false;
			// call first time for needed size
			Success = Convert.ToBoolean (EnumPorts(sComputerName, 2, pPortInfo, 0, ref cbBytesNeeded, ref cbReturned));
			//
			// Allocate enough space for PORT_INFO_2 structures and
			// call EnumPorts again.
			//
			cbBuffer = cbBytesNeeded;
			try
			{
				// One byte beyond the reported size; the second call is told cbBuffer, not this
				// larger amount.
				pPortInfo = Marshal.AllocHGlobal(cbBuffer + 1);

				Success = Convert.ToBoolean (EnumPorts(sComputerName, 2, pPortInfo, cbBuffer,ref cbBytesNeeded, ref cbReturned));
				int LastError = Marshal.GetLastWin32Error();
				if (Success == true)
				{
                    IntPtr pTemp = pPortInfo;
                    PortInfo = new PORT_INFO_2[cbReturned];
					// cbReturned from the second call is the number of entries written, and it
					// bounds the walk.
					for (int i = 0; i < cbReturned; ++i)
					{
                        PortInfo[i] = (PORT_INFO_2)Marshal.PtrToStructure(pTemp, typeof(PORT_INFO_2));
                        // Steps to the next entry. The pointer is widened to 64 bits, so any
                        // address fits.
                        pTemp = (IntPtr)(pTemp.ToInt64() + Marshal.SizeOf(typeof(PORT_INFO_2)));
					}
                    pTemp = IntPtr.Zero;

					// How many serial ports are available? 
					for (int i = 0; i < cbReturned; i++)
					{
                        // The length check keeps Substring from throwing on names shorter than
                        // three characters.
                        if (PortInfo[i].pPortName.Length >= 3 && PortInfo[i].pPortName.Substring (0, 3) == "COM")
							noOfSerialPort++;
                        if (PortInfo[i].pPortName.Length >= 3 && PortInfo[i].pPortName.Substring (0, 3) == "LPT")
							noOfParallelPort++;
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return noOfSerialPort;
		}

		/// <summary>
		/// Same enumeration as GetNoOfSerialPort, but it returns the LPT count: COM1:, LPT1: and
		/// LPT2: give 2.
		/// </summary>
		public int GetNoOfParallalPort()
		{
			int cbBytesNeeded = 0;
			int cbBuffer      = 0;
			int cbReturned    = 0;
            IntPtr pPortInfo = IntPtr.Zero;
            string sComputerName = string.Empty;
			int noOfSerialPort = 0;
			int noOfParallelPort = 0;


			// enumerate all ports available
            PORT_INFO_2[] PortInfo = null;
            bool Success = false;
			// call first time for needed size
			Success = Convert.ToBoolean (EnumPorts(sComputerName, 2, pPortInfo, 0, ref cbBytesNeeded, ref cbReturned));
			//
			// Allocate enough space for PORT_INFO_2 structures and
			// call EnumPorts again.
			//
			cbBuffer = cbBytesNeeded;
			try
			{
				pPortInfo = Marshal.AllocHGlobal(cbBuffer + 1);

				Success = Convert.ToBoolean (EnumPorts(sComputerName, 2, pPortInfo, cbBuffer,ref cbBytesNeeded, ref cbReturned));
				int LastError = Marshal.GetLastWin32Error();
				if (Success == true)
				{
                    IntPtr pTemp = pPortInfo;
                    PortInfo = new PORT_INFO_2[cbReturned];
					for (int i = 0; i < cbReturned; ++i)
					{
                        PortInfo[i] = (PORT_INFO_2)Marshal.PtrToStructure(pTemp, typeof(PORT_INFO_2));
                        pTemp = (IntPtr)(pTemp.ToInt64() + Marshal.SizeOf(typeof(PORT_INFO_2)));
					}
                    pTemp = IntPtr.Zero;

					// How many serial ports are available? 
					for (int i = 0; i < cbReturned; i++)
					{
                        if (PortInfo[i].pPortName.Length >= 3 && PortInfo[i].pPortName.Substring (0, 3) == "COM")
							noOfSerialPort++;
                        if (PortInfo[i].pPortName.Length >= 3 && PortInfo[i].pPortName.Substring (0, 3) == "LPT")
							noOfParallelPort++;
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}

			return noOfParallelPort;
		}

        public int noSerialPorts = 0;
        public int noParallelPorts = 0;
        public int spCount = 0;
        public int ppCount = 0;
        /// <summary>
        /// Both arrays are reallocated with 256 slots on each successful refill. Only the first
        /// spCount and ppCount entries are meaningful; the rest stay 0.
        /// </summary>
        public int[] serialPortArray;
        public int[] parallelPortArray;
        /// <summary>
        /// Fills parallelPortArray with LPT numbers and serialPortArray with COM numbers that
        /// exist. It returns 0 on completion and -1 on any exception. ppCount and spCount are
        /// reset whenever the arrays are refilled.
        /// </summary>
        public int GetAvailablePorts(string servername)
        {
            int cbBytesNeeded = 0;
            int cbBuffer = 0;
            int cbReturned = 0;
            IntPtr pPortInfo = IntPtr.Zero;
            PORT_INFO_2[] PortInfo = null; 
            //Call EnumPorts the first time to find out how much memory to allocate for the buffer.
            EnumPorts(servername, 2, pPortInfo, 0, ref cbBytesNeeded, ref cbReturned);
            try
            {
                cbBuffer = cbBytesNeeded;

                pPortInfo = Marshal.AllocHGlobal(cbBytesNeeded + 1);
                int LastError = Marshal.GetLastWin32Error();

                // The second call reuses cbBytesNeeded as the buffer size; a nonzero return means
                // the entries were written.
                int returnCode = EnumPorts(servername, 2, pPortInfo, cbBytesNeeded, ref cbBytesNeeded, ref cbReturned);
                LastError = Marshal.GetLastWin32Error();

                if (returnCode != 0)
                {
                    IntPtr pTemp = pPortInfo;
                    PortInfo = new PORT_INFO_2[cbReturned];
                    for (int i = 0; i < cbReturned; ++i)
                    {
                            PortInfo[i] = (PORT_INFO_2)Marshal.PtrToStructure(pTemp, typeof(PORT_INFO_2));
                        pTemp = (IntPtr)(pTemp.ToInt64() + Marshal.SizeOf(typeof(PORT_INFO_2)));
                    }
                    pTemp = IntPtr.Zero;
                    // Fresh arrays each time, so numbers from an earlier call never linger in
                    // them.
                    serialPortArray = new int[256];
                    parallelPortArray = new int[256];
                    spCount = 0;
                    ppCount = 0;


                    //// How many parallel ports are available? 
                    for (int i = 0; i < cbReturned; i++)
                    {
                        if (PortInfo[i].pPortName.Length >= 3 && PortInfo[i].pPortName.Substring(0, 3) == "LPT")
                        {
                            // Drops the LPT prefix and the last character: "LPT1:" has length 5,
                            // so Substring(3, 1) gives "1", and "LPT10:" gives "10". A non-numeric
                            // remainder makes ToInt32 throw, and the method returns -1.
                            string portNumber = PortInfo[i].pPortName.Substring(3, PortInfo[i].pPortName.Length - 4);
                            parallelPortArray[ppCount] = System.Convert.ToInt32(portNumber, 10);
                            ppCount++;
                        }
                    }

                    // How many serial ports are available? 
                   
                    IntPtr lpTargetPath;
                    int MAX_PATH = 256;
                    uint TCHARMAX = 256;
                    // Serial numbers come from DOS device names rather than the spooler list. Each
                    // name COM0 to COM255 is queried, and a nonzero result (characters written)
                    // means the name exists, so its number is stored.
                    for (int j = 0; j < MAX_PATH; j++)
                    {
                        // A new 256-byte buffer for each probe, freed right after it; only the
                        // return value is used.
                        lpTargetPath = Marshal.AllocHGlobal(MAX_PATH);
                        if (QueryDosDevice("COM" + Convert.ToString(j), lpTargetPath, TCHARMAX) > 0)
                        {
                            serialPortArray[spCount] = j;
                            spCount++;
                        }
                        Marshal.FreeHGlobal(lpTargetPath);
                    }

                }

                // These lines also run when the second EnumPorts call fails; spCount and ppCount
                // then still hold the previous call's values.
                this.noParallelPorts = ppCount;
                this.noSerialPorts = spCount;

                

                return (0);
			}//try
			catch(Exception ex)
			{
                ex.ToString();
				return (-1);
			}
            finally
            {
                // Frees the spooler buffer on every exit path, including the -1 return.
                if (pPortInfo != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pPortInfo);
                    pPortInfo = IntPtr.Zero;
                }
            }
		}
        /// <summary>
        /// Equals the value GetAvailablePorts returns on completion.
        /// </summary>
        public const int Success = 0;
    }
}
