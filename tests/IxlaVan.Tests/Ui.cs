using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace IxlaVan.Tests
{
    /// <summary>
    /// Reaches the forms' controls and handlers, and answers the dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Flags).GetValue(owner);
        }

        /// <summary>
        /// Raises a control's event as a user's action does, through its On... method.
        /// </summary>
        public static void Raise(Control control, string handler, EventArgs e)
        {
            control.GetType().GetMethod(handler, Flags).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs open and answers the modal dialogs it shows: Mono's file dialog gets fileName typed
        /// in and its Open/Save button pressed, and a message box, there or after it, is closed.
        /// Returns the last dialog's caption.
        /// </summary>
        public static string Answer(Action open, FileDialog dialog = null, string fileName = null)
        {
            string caption = null;
            Form answered = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f != answered);
                if (modal == null)
                    return;
                caption = modal.Text;
                if (dialog == null)
                {
                    timer.Stop();
                    modal.Close();
                }
                else
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(dialog)).Text = fileName;
                    typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Flags).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    answered = modal;
                    dialog = null;
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return caption;
        }
    }
}
