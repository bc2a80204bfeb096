// Stand-in for the license registration wizard assembly, which can't be had here.
// It opens a plain window and registers no license.
using System.Windows.Forms;

namespace ITHit.WebDAV.Server.Wizard5_7_3628_10 {
    /// <summary>
    /// Stand-in for the license registration wizard.
    /// </summary>
    public static class WebDavWizard {

        /// <summary>
        /// Shows a plain window and returns when the user closes it.
        /// </summary>
        public static void RegistrationRun() {
            Form form = new Form { Text = "License Registration" };
            form.Controls.Add(new Label { Text = "This stand-in registers no license.", AutoSize = true });
            Application.Run(form);
        }
    }
}
