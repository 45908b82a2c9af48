using System;
using System.IO;
using System.Windows.Forms;
using VellaNo.Stubs;

namespace VellaNo.Presentation.Windows.Controls
{
    /// <summary>
    /// Writes errors to the log beside the database and, when asked, shows them.
    /// </summary>
    public static class ErrorHandler
    {
        /// <summary>
        /// Shows a message box; every message of the program goes through it (owner, text,
        /// caption, buttons, icon).
        /// </summary>
        public static Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> ShowMessageBox =
            (owner, text, caption, buttons, icon) => MessageBox.Show(owner, text, caption, buttons, icon);

        /// <summary>
        /// Path of the log file, beside the database.
        /// </summary>
        public static string LogPath
        {
            get { return Path.Combine(Path.GetDirectoryName(Path.GetFullPath(SqlServer.DatabasePath ?? "ServiceManagement.db")), "ServiceManagement.log"); }
        }

        /// <summary>
        /// Logs the exception and, when show is true, shows its message.
        /// </summary>
        /// <param name="ex">The error</param>
        /// <param name="assemblyName">Assembly where it was caught</param>
        /// <param name="show">True to show the message to the user</param>
        /// <param name="owner">Window that owns the message</param>
        public static void LogError(Exception ex, string assemblyName, bool show, object owner)
        {
            try
            {
                File.AppendAllText(LogPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + assemblyName + "] " + ex + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            if (show)
            {
                ShowMessageBox(owner as IWin32Window, ex.Message, assemblyName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
