using System;
using System.Diagnostics;

namespace ZENMETOR.Util
{
    /// <summary>
    /// Runs a command line through Windows' command interpreter, cmd.exe /c.
    /// </summary>
    public static class CommandLine
    {
        /// <summary>Runs the command hidden, waits for it and returns its exit code.</summary>
        public static int ExecuteCommand(string command)
        {
            using (Process process = Process.Start(CreateStartInfo(command, false)))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        /// <summary>
        /// Starts the command (on 64-bit Windows through the native 64-bit cmd.exe, so a 32-bit
        /// process can reach 64-bit programs such as osk.exe). With waitForExit it waits and
        /// returns the exit code, otherwise it returns 0 once started.
        /// </summary>
        public static int ExecuteCommand64CMD(string command, bool waitForExit)
        {
            using (Process process = Process.Start(CreateStartInfo(command, true)))
            {
                if (!waitForExit)
                {
                    return 0;
                }
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static ProcessStartInfo CreateStartInfo(string command, bool use64)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            string windir = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
            // Sysnative is the 32-bit process's view of the real 64-bit System32.
            info.FileName = use64 && Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess
                ? System.IO.Path.Combine(windir, "Sysnative", "cmd.exe")
                : "cmd.exe";
            info.Arguments = "/c " + command;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            return info;
        }
    }
}
