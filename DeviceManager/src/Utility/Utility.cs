/*
 * Decides whether the operating system is 64-bit by calling the Windows GetNativeSystemInfo API
 * through P/Invoke. The native architecture code is then mapped to a ProcessorArchitecture value.
 * GetNativeSystemInfo reports the machine's real architecture even to a 32-bit process running
 * under WOW64, so the answer does not depend on the process bitness.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Utility
{
    public static class Utility
    {
        public static bool Is64BitOperatingSystem()
        {
            // True only for Amd64; IA64, X86 and unknown architectures all give false.
            return NativeMethods.GetProcessorArchitecture() == ProcessorArchitecture.Amd64;
        }
    }

    internal class NativeMethods
    {
        //from native
        private const int PROCESSOR_ARCHITECTURE_AMD64 = 9;
        private const int PROCESSOR_ARCHITECTURE_IA64 = 6;
        private const int PROCESSOR_ARCHITECTURE_INTEL = 0;

        /// <summary>
        /// Sequential layout keeps the declared field order so the marshaller matches the native
        /// SYSTEM_INFO layout; the IntPtr fields size themselves to 32-bit or 64-bit processes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEM_INFO
        {
            public short wProcessorArchitecture;
            public short wReserved;

            public int dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public int dwNumberOfProcessors;
            public int dwProcessorType;
            public int dwAllocationGranularity;
            public short wProcessorLevel;
            public short wProcessorRevision;
        }

        [DllImport("kernel32.dll")]
        static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        public static ProcessorArchitecture GetProcessorArchitecture()
        {
            SYSTEM_INFO sysInfo = new SYSTEM_INFO();
            // The API fills the struct in place through the ref parameter.
            GetNativeSystemInfo(ref sysInfo);

            switch (sysInfo.wProcessorArchitecture)
            {
                case PROCESSOR_ARCHITECTURE_IA64:
                    return ProcessorArchitecture.IA64;
                case PROCESSOR_ARCHITECTURE_INTEL:
                    return ProcessorArchitecture.X86;
                case PROCESSOR_ARCHITECTURE_AMD64:
                    return ProcessorArchitecture.Amd64;
                // Any architecture code other than the three constants above maps to None.
                default:
                    return ProcessorArchitecture.None;
            }
        }
    }
}
