/*
 * Hooks Application.Idle so that, each time the message loop goes idle while a modal box waits,
 * the first modal form is read and closed. Disposing the closer unhooks the handler, so wrap it in
 * a using block around the call that shows the box.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace 俄罗斯方块.Tests
{
    /// <summary>
    /// Closes the message boxes the program shows, once they wait for the user, and keeps their text.
    /// </summary>
    sealed class DialogCloser : IDisposable
    {
        public readonly List<string> Messages = new List<string>();

        public static DialogCloser Start()
        {
            DialogCloser closer = new DialogCloser();
            Application.Idle += closer.CloseOpenDialogs;
            return closer;
        }

        void CloseOpenDialogs(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
                if (form.Modal)
                {
                    // Mono's MessageBox keeps its body text in this private field; other modal
                    // forms fall back to their title.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic); // Mono's MessageBox
                    Messages.Add(text == null ? form.Text : (string)text.GetValue(form));
                    form.Close();
                    // Only one form is closed per idle pass, because closing it changes OpenForms
                    // during the loop; the next idle pass handles any further box.
                    return;
                }
        }

        public void Dispose()
        {
            Application.Idle -= CloseOpenDialogs;
        }
    }
}
