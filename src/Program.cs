/*
 * Starts devede.exe from the launcher's own folder, passing -imgburn on when that flag appears
 * among the launcher's arguments, and shows an error box if the start fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace DevedeLauncher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            bool launch_imgburn = false;
            int index;

            // Element 0 is the program path, so the scan also checks it. Any exact, case-sensitive
            // match sets the flag, and repeats change nothing.
            for(index=0;index<Environment.GetCommandLineArgs().Length;index++)
            {
                string current_argument;

                current_argument = Environment.GetCommandLineArgs()[index];
                if(current_argument=="-imgburn") launch_imgburn=true;
            }

            try
            {
                if(launch_imgburn)
                {
                    Process sp_devede;

                    sp_devede=new Process();
                    // devede.exe is started from this launcher's own folder, whatever the working directory.
                    sp_devede.StartInfo.FileName=Path.Combine(Application.StartupPath,"devede.exe");
                    // Only -imgburn is passed on. Other launcher arguments are dropped.
                    sp_devede.StartInfo.Arguments="-imgburn";
                    sp_devede.Start();
                }
                else Process.Start(Path.Combine(Application.StartupPath,"devede.exe"));
            }
            catch(Exception e)
            {
                // Exceptions from either start call, such as a missing devede.exe, are reported
                // with their message.
                MessageBox.Show("Error Launching DeVeDe"+Environment.NewLine+e.Message,"DeVeDe Launch Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The launcher does not wait for devede.exe to finish.
            Application.Exit();
        }
    }
}
