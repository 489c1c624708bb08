namespace NorvaRo.Licensing.Interface {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the e-mail address that a trial is started for.
    /// </summary>
    public partial class Email : Form {
        /// <summary>
        /// True only after OK; Cancel or closing the dialog leaves it false.
        /// </summary>
        public bool mail_ok;

        public Email() {
            InitializeComponent();
        }

        public string GetMail() {
            return tbMail.Text;
        }

        private void bOk_Click(object sender, EventArgs e) {
            mail_ok = true;
        }
    }
}
