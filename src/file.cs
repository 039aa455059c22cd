/*
 * Reads the phone number from the PhoneInfo registry key, using a fixed default when that value is
 * absent, and writes it as a string value under the MMS user agent's WspHeader key. The value's
 * name is a header chosen by the first command-line argument. Any exception sets the exit code to
 * 1. The second namespace holds a lazily built resource manager and a culture setting as static
 * state, which Main never touches.
 */
namespace setMMSMDN {
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class Module1 {
        
        public static void Main(string[] cmd) {
            try {
                string headerName;
                // The third argument is returned when the key exists but has no PhoneNo value, and
                // the result is converted to a string whatever its registry type.
                string phoneNumber = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Microsoft.Win32.Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\HTC\\PhoneInfo", "PhoneNo", "5555555555"));
                // This is the fallback header: with no argument, or an unmatched one such as
                // "-att", the number is written under X-Provider-MDN.
                headerName = "X-Provider-MDN";
                if ((cmd.Length > 0)) {
                    string carrierSwitch = cmd[0];
                    // Only cmd[0] is checked, and passing false makes the comparison
                    // case-sensitive, so "-VZW" keeps the default header.
                    if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(carrierSwitch, "-vzw", false) == 0)) {
                        headerName = "X-VZW-MDN";
                    }
                    else {
                        if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(carrierSwitch, "-cricket", false) == 0)) {
                            headerName = "X-Cricket-MDN";
                        }
                        else {
                            if ((global::Microsoft.VisualBasic.CompilerServices.Operators.CompareString(carrierSwitch, "-alltel", false) == 0)) {
                                headerName = "X-Alltel-MDN";
                            }
                        }
                    }
                }
                // SetValue creates any missing keys along the path before storing the number under
                // the chosen header name.
                global::Microsoft.Win32.Registry.SetValue("HKEY_LOCAL_MACHINE\\Software\\Arcsoft\\Arcsoft MMS UA\\Config\\mm1\\WspHeader", headerName, phoneNumber);
            }
            catch (global::System.Exception exception) {
                // Setting and then clearing the project error leaves Err in a cleared state, so
                // any failure ends the program with no output, but with exit code 1 so that the
                // caller can tell the header was not set.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                // Main then returns normally, so this value becomes the process exit code.
                global::System.Environment.ExitCode = 1;
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
    }
}



namespace setMMSMDN.My.Resources {
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    internal sealed class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built on first access and then reused, loading
                // setMMSMDN.Resources from this assembly.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("setMMSMDN.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // This stays null until a caller assigns it.
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
    }
}
