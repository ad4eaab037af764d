using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GeneralClass;

namespace SystemClass
{
    /// <summary>
    /// Shows the message text stored for a message key (General.gbldsMessages, Tables[0]:
    /// MessageKey, MessageText) and reports exceptions. A key with no stored text is shown as
    /// given. An argument replaces "{0}" in the text, or follows the text when it has none. An
    /// empty caption shows the product name.
    /// </summary>
    public static class MessageClass
    {
        public static DialogResult Show(string Key)
        {
            return ShowBox(GetText(Key, null), "", MessageBoxButtons.OK);
        }

        public static DialogResult Show(string Key, string Caption)
        {
            return ShowBox(GetText(Key, null), Caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string Key, string Argument, string Caption)
        {
            return ShowBox(GetText(Key, Argument), Caption, MessageBoxButtons.OK);
        }

        public static DialogResult Show(string Key, string Caption, MessageBoxButtons Buttons)
        {
            return ShowBox(GetText(Key, null), Caption, Buttons);
        }

        /// <summary>
        /// OnlyMessage shows the text as a notice with no question to answer.
        /// </summary>
        public static DialogResult Show(string Key, bool OnlyMessage)
        {
            return ShowBox(GetText(Key, null), "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Writes the exception to ErrorLog.txt in the program's folder and, when ShowMessage is
        /// set, shows the text of Key with Message.
        /// </summary>
        public static void ErrorHandling(string Key, Exception Ex, bool ShowMessage, string Message, string Source)
        {
            try
            {
                File.AppendAllText(Path.Combine(General.gblstrExecutableDir, "ErrorLog.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + Key + "\t" + Source + "\t" + Message + "\t"
                    + (Ex == null ? "" : Ex.ToString().Replace(Environment.NewLine, " | ")) + Environment.NewLine);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            if (ShowMessage)
            {
                ShowBox(GetText(Key, Message), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>The same with a numeric error code as the key.</summary>
        public static void ErrorHandling(long Code, Exception Ex, bool ShowMessage, string Message, string Source)
        {
            ErrorHandling(Code.ToString(), Ex, ShowMessage, Message, Source);
        }

        /// <summary>The stored text of Key, or Key itself, combined with Argument.</summary>
        private static string GetText(string Key, string Argument)
        {
            string Text = Key ?? "";
            DataSet dsMessages = General.gbldsMessages;
            if (dsMessages != null && dsMessages.Tables.Count > 0 && dsMessages.Tables[0].Columns.Contains("MessageKey"))
            {
                foreach (DataRow Row in dsMessages.Tables[0].Rows)
                {
                    if (string.Equals(BrironexConvert.ToString(Row["MessageKey"]).Trim(), Text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        Text = BrironexConvert.ToString(Row["MessageText"]);
                        break;
                    }
                }
            }
            if (string.IsNullOrEmpty(Argument))
            {
                return Text;
            }
            return Text.Contains("{0}") ? Text.Replace("{0}", Argument) : (Text.Trim() + " " + Argument).Trim();
        }

        /// <summary>
        /// Every message goes through here, in the program's message box. Its OK, OKCancel, YesNo
        /// and RetryCancel sets and their answers are numbered as MessageBoxButtons and
        /// DialogResult number them; closing the box without a button answers None.
        /// </summary>
        private static DialogResult ShowBox(string Text, string Caption, MessageBoxButtons Buttons)
        {
            using (BaseForms.BrironexMessageBox Box = new BaseForms.BrironexMessageBox())
            {
                return (DialogResult)Box.show(Text, string.IsNullOrEmpty(Caption) ? General.gblstrRGProductName ?? "" : Caption,
                    (BaseForms.BrironexMessageBox.BrironexMessageBoxButtons)Buttons, null);
            }
        }
    }
}
