/*
 * Runs the setMMSMDN program's entry point in-process against a temporary Mono registry, and
 * checks which header name it writes the PhoneInfo number under, or what value it writes when that
 * number is missing.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace setMMSMDN.Tests {
    public class ProgramTests {
        const string PhoneInfo = @"HKEY_LOCAL_MACHINE\Software\HTC\PhoneInfo";
        const string WspHeader = @"Software\Arcsoft\Arcsoft MMS UA\Config\mm1\WspHeader";

        /// <summary>
        /// A new random folder per test process keeps these registry writes apart from other runs.
        /// </summary>
        static ProgramTests() {
            // Mono reads MONO_REGISTRY_PATH once, at the process's first registry call.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
        }

        static object Run(string header, params string[] args) {
            // Passing false means a missing key is not an error. Deleting the key first means a
            // value read back can only come from this run.
            Registry.LocalMachine.DeleteSubKeyTree(WspHeader, false);
            // Main takes one string array, so args is wrapped as the single element of Invoke's
            // parameter array.
            Assembly.Load("setMMSMDN").EntryPoint.Invoke(null, new object[] { args });
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\" + WspHeader, header, null);
        }

        /// <summary>
        /// No switch and the uppercase "-VZW" both expect X-Provider-MDN, so a switch chooses its
        /// own header only on an exact lowercase match.
        /// </summary>
        [Theory]
        [InlineData("X-VZW-MDN", "-vzw")]
        [InlineData("X-Cricket-MDN", "-cricket")]
        [InlineData("X-Alltel-MDN", "-alltel")]
        [InlineData("X-Provider-MDN")]
        [InlineData("X-Provider-MDN", "-VZW")]
        public void WritesPhoneNumberUnderTheSwitchsHeader(string header, params string[] args) {
            Registry.SetValue(PhoneInfo, "PhoneNo", "2025550143");
            Assert.Equal("2025550143", Run(header, args));
        }

        [Fact]
        public void PhoneInfoWithoutPhoneNoGivesTheFallback() {
            Registry.SetValue(PhoneInfo, "PhoneNo", "2025550143");
            // Writing and then deleting the value leaves the PhoneInfo key in place but without
            // PhoneNo.
            Registry.LocalMachine.OpenSubKey(@"Software\HTC\PhoneInfo", true).DeleteValue("PhoneNo");
            Assert.Equal("5555555555", Run("X-Provider-MDN"));
        }
    }
}
