using System;
using System.Windows.Forms;

namespace 俄罗斯方块.Tests
{
    /// <summary>
    /// Closes the message boxes a game step shows, once they wait for the user.
    /// </summary>
    sealed class DialogCloser : IDisposable
    {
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
                    form.Close();
                    return;
                }
        }

        public void Dispose()
        {
            Application.Idle -= CloseOpenDialogs;
        }
    }
}
