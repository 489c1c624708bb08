/*
 * Dialog closed by its OK button; clicking its link opens a mail message to the link text, with
 * the subject taken from a label.
 */
namespace NorvaRo.Licensing.Interface {
    using System;
    using System.Windows.Forms;

    public partial class TrialAlreadyExistForm : Form {
        public TrialAlreadyExistForm() {
            LicensingRuntime.ModuleInitializer.Initialize();
            InitializeComponent();
        }

        /// <summary>
        /// Ok button click handler
        /// </summary>
        private void bOk_Click(object sender, EventArgs e) {
        }

        private void llMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            try {
                System.Diagnostics.Process.Start("mailto:" + llMail.Text + "?subject=" + lbMailSubject.Text);
            } catch {
                // If the mail message cannot be started, the address is copied to the clipboard so
                // the user can paste it.
                Clipboard.SetText(llMail.Text);
            }
        }
    }
}
