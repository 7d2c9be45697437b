/*
 * Runs a registration wizard when the first argument is exactly "license". It first hooks assembly
 * resolution so the wizard library loads from beside the calling assembly, then sets up WinForms
 * rendering. Any exception is shown in a message box.
 */
using System;
using System.IO;
using ITHit.WebDAV.Server.Wizard5_6_3502_14;
using System.Windows.Forms;
using System.Reflection;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            // With no arguments the exit code is 1; any other first argument ends with 0 and does
            // nothing.
            if (args.Length < 1) return 1;

            if (string.CompareOrdinal(args[0], "license") == 0)
            {
                try
                {
                    // Set Alt-file location path.
                    AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(currentDomain_AssemblyResolve);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The wizard call sits in its own method, so its reference is resolved only
                    // after the resolve handler is attached.
                    RunRegWizard();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString());
                }
                return 0;
            }

            return 0;
        }

        static Assembly currentDomain_AssemblyResolve(Object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The fixed file name is loaded for any requested name with this prefix, whatever
                // its version.
                return Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath), "ITHit.WebDAV.Server.Wizard.dll"));
            }

            // Returning null leaves other assembly names to normal loading.
            return null;
        }

        private static void RunRegWizard()
        {
            WebDavWizard.RegistrationRun();
        }

    }
}
