/*
 * Checks Utility.Is64BitOperatingSystem against the machine name that uname -m prints: the method
 * must return true exactly when that name is x86_64.
 */
using System.Diagnostics;
using Xunit;

namespace Utility.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void Is64BitOperatingSystemAnswersThisMachine()
        {
            var uname = Process.Start(new ProcessStartInfo("uname", "-m") { RedirectStandardOutput = true, UseShellExecute = false });
            string machine = uname.StandardOutput.ReadToEnd().Trim();
            uname.WaitForExit();

            Assert.Equal(machine == "x86_64", Utility.Is64BitOperatingSystem());
        }
    }
}
