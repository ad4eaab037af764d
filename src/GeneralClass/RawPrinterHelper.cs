using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace GeneralClass
{
    /// <summary>
    /// Sends text to a printer unchanged (control codes included), one byte a character.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// A printer name that is a path (a device such as /dev/usb/lp0, or a file) is written
        /// directly; any other name goes to the printing system as a raw job (lp -d name -o raw).
        /// Returns true when the text was handed over.
        /// </summary>
        public static bool SendStringToPrinter(string PrinterName, string Text)
        {
            byte[] Bytes = Encoding.GetEncoding(28591).GetBytes(Text ?? "");
            string Name = (PrinterName ?? "").Trim();
            if (Name == "")
            {
                return false;
            }
            try
            {
                if (Name.StartsWith("/") || File.Exists(Name))
                {
                    // A device is opened as it is; a file gets the text at its end.
                    using (FileStream Printer = new FileStream(Name, Name.StartsWith("/dev/") ? FileMode.Open : FileMode.Append, FileAccess.Write))
                    {
                        Printer.Write(Bytes, 0, Bytes.Length);
                    }
                    return true;
                }
                ProcessStartInfo Job = new ProcessStartInfo("lp", "-d \"" + Name.Replace("\"", "") + "\" -o raw")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (Process Lp = Process.Start(Job))
                {
                    Lp.StandardInput.BaseStream.Write(Bytes, 0, Bytes.Length);
                    Lp.StandardInput.Close();
                    Lp.WaitForExit();
                    return Lp.ExitCode == 0;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is Win32Exception)
            {
                return false;
            }
        }
    }
}
