/*
 * Runs a license registration wizard when the first argument is exactly "license", first hooking
 * assembly resolution so the wizard DLL loads from the program's folder. The exit code is 1 with
 * no arguments and 0 otherwise, even after an error shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using ITHit.WebDAV.Server;
using ITHit.WebDAV.Server.Wizard5_7_3628_10;

namespace SetITHitWebDAVServerLicense {
    internal static class Program {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static int Main(string[] args) {

            // Any first argument other than "license" also ends with exit code 0 and does nothing.
            if (args.Length < 1) {
                // Incorrect command line.
                return 1;
            }

            if (string.CompareOrdinal(args[0], "license") == 0) {

                try {
                    // Hooked before the wizard runs, so its assembly can be resolved when that
                    // type is first needed.
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    // Run license registration wizard.
                    RunRegWizard();

                } catch (Exception ex) {

                    MessageBox.Show(ex.ToString());
                    return 0;
                }
            }

            return 0;
        }

        /// <summary>
        /// Loads the wizard assembly from the folder of the calling assembly.
        /// </summary>
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args) {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase)) {
                // The folder comes from the calling assembly's escaped code base, converted to a
                // local file path.
                string folder = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath);
                return Assembly.LoadFrom(Path.Combine(folder, "ITHit.WebDAV.Server.Wizard.dll"));
            }
            return null;
        }

        /// <summary>
        /// Registration wizard.
        /// </summary>
        static void RunRegWizard() {
            WebDavWizard.RegistrationRun();
        }
    }
}
