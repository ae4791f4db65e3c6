using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.ExceptionServices;

namespace LDTeditor
{
    /// <summary>
    /// Customised exception handling.
    /// </summary>
    public static class ExceptionHandler
    {
        /// <summary>
        /// Values are powers of two so they combine, e.g. ShowMessageBox | WriteToLog = 17.
        /// </summary>
        [Flags]
        public enum ExceptionBehaviours
        {
            /// <summary>
            /// Do not do anything.
            /// </summary>
            DoNothing = 0,

            /// <summary>
            /// Show a messagebox.
            /// </summary>
            ShowMessageBox = 1,

            /// <summary>
            /// Print the exception information to the console.
            /// </summary>
            PrintToConsole = 2,

            /// <summary>
            /// ReThrow the exception
            /// </summary>
            ReThrowException = 4,

            /// <summary>
            /// Quit the application.
            /// </summary>
            ExitApplication = 8,

            /// <summary>
            /// Write to a file
            /// </summary>
            WriteToLog = 16
        }

        /// <summary>
        /// Gets or sets which exception behaviours to use.
        /// </summary>
        public static ExceptionBehaviours Behaviour
        {
            // Defaults to DoNothing (0), so HandleEx does nothing until this is set.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets path for log file
        /// </summary>
        public static string LogFilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Check if a spesific flag is set.
        /// </summary>
        /// <param name="checkForBehaviour">Flags to check for.</param>
        /// <returns>Returnes true if the flag is set.</returns>
        private static bool IsFlagSet(ExceptionBehaviours checkForBehaviour)
        {
            // All bits of the argument must be set; checking DoNothing (0) always returns true.
            return (Behaviour & checkForBehaviour) == checkForBehaviour;
        }

        /// <summary>
        /// Handle the exception based on the selected exception behaviours.
        /// </summary>
        /// <param name="ex">Exception that was thrown.</param>
        public static void HandleEx(Exception ex)
        {
            // The message box blocks, so the console and log output come only after the user
            // dismisses it.
            if (IsFlagSet(ExceptionBehaviours.ShowMessageBox))
                MessageBox.Show(CreateExceptionText(ex), @"Unhandled exception detected:",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (IsFlagSet(ExceptionBehaviours.PrintToConsole))
                Console.WriteLine(CreateExceptionText(ex));

            if (IsFlagSet(ExceptionBehaviours.WriteToLog))
                WriteToTextFile(ex);

            // Rethrowing leaves the method, so when ReThrowException and ExitApplication are both
            // set, the exit step never runs.
            if (IsFlagSet(ExceptionBehaviours.ReThrowException))
                ExceptionDispatchInfo.Capture(ex).Throw();

            if (IsFlagSet(ExceptionBehaviours.ExitApplication))
            {
                Application.Exit();
                Application.ExitThread();
            }
        }

        /// <summary>
        /// Create formatted exception text.
        /// </summary>
        /// <param name="ex">Exception to format.</param>
        /// <returns>Formatted string.</returns>
        private static string CreateExceptionText(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Empty.PadRight(80, '='));
            // Each call reads the clock again, so the box, console and log timestamps can differ
            // slightly.
            sb.AppendLine(DateTime.UtcNow.ToString());
            sb.AppendLine(string.Empty.PadRight(80, '='));
            sb.AppendLine(ex.Message);
            sb.AppendLine(string.Empty.PadRight(80, '-'));
            sb.AppendLine(@"StackTrace:");
            sb.AppendLine(ex.StackTrace);

            return sb.ToString();
        }

        /// <summary>
        /// Write exception text to file
        /// </summary>
        /// <param name="ex">Exception to write to file</param>
        private static void WriteToTextFile(Exception ex)
        {
            // A null or empty LogFilePath falls back to ExceptionLog.txt in the startup directory.
            string logFilePath = String.IsNullOrEmpty(LogFilePath) ? Path.Combine(Application.StartupPath,@"ExceptionLog.txt") : LogFilePath;

            TextFileUtilities.WriteToTextFile(logFilePath, CreateExceptionText(ex), true, Encoding.UTF8);
        }
    }
}
