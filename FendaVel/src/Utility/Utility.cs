using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Utility
{
    /// <summary>
    /// Holds helpers that query the machine itself rather than the running process.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// True only when the native processor architecture is AMD64, so IA64 and 32-bit x86
        /// systems report false.
        /// </summary>
        public static bool Is64BitOperatingSystem()
        {
            // Compares against the architecture reported by GetNativeSystemInfo, which gives the
            // machine's real architecture even when this process runs as 32-bit under WOW64.
            return (NativeMethods.GetProcessorArchitecture().Equals(ProcessorArchitecture.Amd64));
        
        }

    }

    class NativeMethods
    {
        private const int PROCESSOR_ARCHITECTURE_AMD64 = 9;
        private const int PROCESSOR_ARCHITECTURE_IA64 = 6;
        private const int PROCESSOR_ARCHITECTURE_INTEL = 0;

        /// <summary>
        /// Fills the caller's SYSTEM_INFO in place, so the structure layout must match the native
        /// one field for field.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetNativeSystemInfo")]

        private static extern void GetNativeSystemInfo(ref SYSTEM_INFO lpSystemInfo);

        public static ProcessorArchitecture GetProcessorArchitecture()
        {
            // The struct is passed by reference and overwritten by the native call; the initial
            // zero values are not read.
            SYSTEM_INFO SYSTEM_INFO = new SYSTEM_INFO();
            GetNativeSystemInfo(ref SYSTEM_INFO);
            // Get the processor architecture from the structure
            switch (SYSTEM_INFO.wProcessorArchitecture)
            {
                case PROCESSOR_ARCHITECTURE_IA64:
                    return (ProcessorArchitecture.IA64);

                case PROCESSOR_ARCHITECTURE_INTEL:
                    return (ProcessorArchitecture.X86);

                case PROCESSOR_ARCHITECTURE_AMD64:
                    return (ProcessorArchitecture.Amd64);

                // Any architecture code other than the three listed, such as an ARM value, maps to
                // None.
                default:
                    return (ProcessorArchitecture.None);
            }

        }

        /// <summary>
        /// Sequential layout keeps field order and sizes aligned with the native structure;
        /// reordering or resizing a field shifts every later value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]

        private struct SYSTEM_INFO
        {
            /// <summary>
            /// Architecture code read by GetProcessorArchitecture; 9, 6 and 0 are the only values
            /// mapped.
            /// </summary>
            public short wProcessorArchitecture;
            // See above
            public short wReserved;
            // Reserved for future use

            public int dwPageSize;
            // page size and granularity of page protection and commitment
            public IntPtr lpMinimumApplicationAddress;
            // Pointer to the lowest memory address accessible to applications and DLLs
            public IntPtr lpMaximumApplicationAddress;
            // Pointer to the highest memory address accessible to applications and DLLs
            public IntPtr dwActiveProcessorMask;
            // Mask representing the set of processors configured into the system. Bit 0 is processor 0; bit 31 is processor 31
            public int dwNumberOfProcessors;
            // Specifies the number of processors in the system
            public int dwProcessorType;
            // Used in previous versions of Windows.  No longer a useful indicator
            public int dwAllocationGranularity;
            // Granularity with which virtual memory is allocated
            public short wProcessorLevel;
            // System's architecture-dependent processor level
            public short wProcessorRevision;
            // Architecture-dependent processor revision
        }
    }
}
