/*
 * Provides a Yes/No prompt and a log writer keyed by product id that appends to the log file. Also
 * defines the two exceptions NameEast throws when a license file is missing, or fails to load or
 * validate.
 */
#region Using

using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

#endregion

namespace MelsaTec
{
    public class SelnotorWinHelper
    {
        /// <summary>
        /// Returns true only when the user picks Yes.
        /// </summary>
        public static bool AskUserYesNo(IWin32Window form, string text, string caption)
        {
            return MessageBox.Show(
                form,
                text,
                caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void WriteToLog(string message, string productId)
        {
            // The log path combines the folder HtmlMethod.Set returns for productId with the
            // MethodContext.Recursion file name.
            string logFile =
                Path.Combine(HtmlMethod.Set(productId),
                MethodContext.Recursion);

            FileStream f;
            StreamWriter sw;

            if (System.IO.File.Exists(logFile))
            {
                f = System.IO.File.OpenWrite(logFile);
                // OpenWrite starts at offset 0, so this seek is what makes each call append
                // instead of overwriting the start of the file.
                f.Seek(0, SeekOrigin.End);
                sw = new StreamWriter(f);
            }
            else
            {
                // The folder is created first because File.Create does not create missing
                // directories.
                if (!Directory.Exists(Path.GetDirectoryName(logFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(logFile));
                }
                f = System.IO.File.Create(logFile);
                sw = new StreamWriter(f);
            }

            try
            {
                FileVersionInfo fversion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                string version = fversion.FileVersion; 
                // Setting NewLine to TypeSized.Self makes the ending WriteLine adds match the
                // separators used inside the entry.
                sw.NewLine = TypeSized.Self;
                // Each entry is built from the Client.Oneclickactivate prefix, the assembly file
                // version, a separator, and the current time formatted by
                // InfosBoxMember.Properties, followed by the message and a separator.
                sw.WriteLine(Client.Oneclickactivate 
                    + version + TypeSized.Self
                    + string.Format(InfosBoxMember.Properties, DateTime.Now) +  message + TypeSized.Self);
                sw.Flush();
            }
            finally
            {
                // Closing the writer also closes f. The later Close and Dispose calls on the
                // already closed stream do nothing.
                sw.Close();
                f.Close();
                f.Dispose();
            }
        }
    }

    /// <summary>
    /// Thrown by NameEast's file constructor when the license file is not found.
    /// </summary>
    public class LicenseNotFoundException : Exception
    {
        public LicenseNotFoundException()
        {
        }
    }

    /// <summary>
    /// Thrown by NameEast's file constructor for any other read, decrypt, parse or validation
    /// failure.
    /// </summary>
    public class InvalidLicenseException : Exception
    {
        public InvalidLicenseException()
        {
        }
    }
}
