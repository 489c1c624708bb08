/*
 * Shows the product's licensing state in a fixed dialog and lets the user change it. Each action
 * button passes the work to the ProtTools object: activate, return, borrow, update, stop, trial or
 * reset. It then calls SetFormGui, which rebuilds the status list and the enabled buttons from the
 * static ProtStruct.PROD_PROTTYP_VAL and the ProtStruct instance fields. Each completed action
 * sets the public mustReInit flag so the caller can tell that licensing needs re-initialising. The
 * status list is owner-drawn by DrawLog, so MyListBoxItem entries can carry a colour.
 */
using System;
using System.Drawing;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using NorvaRo.Licensing.Interface;

namespace NorvaRo.Licensing
{
	/// <summary>
	/// Formularz panelu sterowania ochrony.
	/// </summary>
	public class ProtF : Form
	{
		private ProtStruct prodpStr;				// Obiekt ze strukturami produktu i ochrony.
		private ProtTools prodpToo;					// Obiekt z funkcjami inicjalizacji, aktywowania itd.
		/// <summary>
		/// After the constructor sets it to false, the form only ever sets it to true. Each handler
		/// sets it without checking whether the ProtTools call succeeded.
		/// </summary>
		public bool mustReInit;						// Wymagana ponowna inicjalizacja produktu w wyniku zmian statusu ochrony.

		#region Tworzenie formularza dla prawidłowo zainicjalizowanego produktu.

		/// <summary>
		/// Tworzenie formularza panelu statusu ochrony.
		/// </summary>
		protected ProtF()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// Tworzenie formularza panelu statusu ochrony.
		/// </summary>
		/// <param name="pStr">Klasa ze strukturami informacji o produkcie i ochronie.</param>
		/// <param name="pToo">Klasa z funkcjami inicjalizacji, aktywowania itd.</param>
		public ProtF(ProtStruct pStr, ProtTools pToo)
		{
			//
			// Przekazywane do zmiennych wewnętrznych strukty informacji o produkcie i ochronie, funkcje inicjalizacji.
			//
			prodpStr = pStr;
			prodpToo = pToo;

			mustReInit = false;

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// SetFormGui must run after InitializeComponent, because it writes to controls that
			// InitializeComponent creates.
			SetFormGui();
		}

		#endregion

		#region Metody używane przez formularz.

		#region Obsługa przycisków.

		/// <summary>
		/// Reakcja na return - Close.
		/// </summary>
		private void btClose_Click(Object s, EventArgs e)
		{
			// Closing does not touch mustReInit, so the value set by earlier actions can still be
			// read once the dialog closes.
			this.Close();
		}

		/// <summary>
		/// Reakcja na kliknięcie przycisku Activate.
		/// </summary>
		private void btActivate_Click(Object s, EventArgs e)
		{
			// ActivateProt takes no argument, so the typed key reaches activation only through
			// this static field, and it must be stored first.
			ProtStruct.USER_CODE_VAL = edProductKey.Text;
			prodpToo.ActivateProt();
			SetFormGui();

			mustReInit = true;
		}

		/// <summary>
		/// Reakcja na kliknięcie przycisku Return.
		/// </summary>
		private void btReturn_Click(Object s, EventArgs e)
		{
			prodpToo.ReturnProt();
			SetFormGui();

			mustReInit = true;
		}

		/// <summary>
		/// Reakcja na kliknięcie przycisku Borrow.
		/// </summary>
		private void btBorrow_Click(Object s, EventArgs e)
		{
			prodpToo.BorrowProt();
			SetFormGui();

			mustReInit = true;
		}

		/// <summary>
		/// Reakcja na kliknięcie przycisku Update.
		/// </summary>
		private void btUpdate_Click(Object s, EventArgs e)
		{
			prodpToo.UpdateProt();
			SetFormGui();

			mustReInit = true;
		}

		/// <summary>
		/// Reakcja na kliknięcie przycisku Stop.
		/// </summary>
		private void btStop_Click(Object s, EventArgs e)
		{
			// On No, the protection state, the GUI and mustReInit are all left unchanged.
			DialogResult result = MessageBox.Show(ProtMessages.TXT_ERR_STOP_Msg,
				ProtMessages.TXT_ERR_STOP_Hdr, MessageBoxButtons.YesNo);

			if (result == DialogResult.Yes)
			{
				this.prodpToo.StopProt();
				SetFormGui();

				this.mustReInit = true;
			}
		}

		#endregion

		#region Ustawienie kontrolek formularza.

		/// <summary>
		/// Ustawienie kontrolek formularza.
		/// </summary>
		private void SetFormGui()
		{
			// Ustawienia zawartości grupy Product key.
			edProductKey.Text = ProtStruct.USER_CODE_VAL;

			// Ustawienia zawartości grupy Current license.
			lsLicStatus.Items.Clear();
			// Owner, type, date, version and module lines are shown only when a protection type is
			// set and IsHardDongle(true) returns true. PROT_TYP_NONE, or a failed check, gives a
			// single error line instead.
			if (ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NONE &&
				this.prodpToo.IsHardDongle(true))
			{
				// Linia z ownerem licencji.
				lsLicStatus.Items.Add(ProtMessages.TXT_DLG_USER + prodpStr.USER_NAME_VAL);

				// Linia z typem ochrony.
				switch (ProtStruct.PROD_PROTTYP_VAL)
				{
					case ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_1);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_FLOAT_ACTIVE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_FA);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_FLOAT_NONACTIVE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_FN);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_DONGLE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_D);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_TRIAL:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_T);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_NET);
						break;
					case ProtStruct.PROT_TYP.PROT_TYP_NETWORK_ACTIVE:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_NETN);
						break;
					// Covers any type not listed above, for example PROT_TYP_ERROR.
					default:
						lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_ERR);
						break;
				}

				// Inactive floating and inactive network licences stop after the owner and type
				// lines. Only the date line uses MyListBoxItem, so only it can turn red; the
				// version line is a plain string and always draws black.
				if (ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE &&
					ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE)
				{
					// Linia z datą.
					if (prodpStr.DATE_IS_OK)
						lsLicStatus.Items.Add(new MyListBoxItem(Color.Black, ProtMessages.TXT_DLG_DATE + this.prodpStr.PROD_DATE_VAL + " " + ProtMessages.TXT_ERR_ProtOK));
					else
						lsLicStatus.Items.Add(new MyListBoxItem(Color.Red, ProtMessages.TXT_DLG_DATE + this.prodpStr.PROD_DATE_VAL + " " + ProtMessages.TXT_ERR_ProtNot));

					// Linia z wersją.
					lsLicStatus.Items.Add(ProtMessages.TXT_DLG_VERSION + this.prodpStr.PROD_VER_MAX_VAL + " "
						+ (this.prodpStr.VERSION_IS_OK ? ProtMessages.TXT_ERR_ProtOK : ProtMessages.TXT_ERR_ProtNot));

					// Linia z modułami.
					string TXT_DLG_MODULES_NAMES = ProtMessages.TXT_DLG_MODULES;
					// A module name is added only if global init succeeded and that module's
					// MOD_CODE_VAL flag is set. Example: with MOD_NUM = 3, flags true, false, true
					// and culture pl-PL, the line reads TXT_DLG_MODULES + " " + MOD_NAMES_PL[0] +
					// " " + MOD_NAMES_PL[2].
					for (int i = 0; i < this.prodpToo.prodVal.MOD_NUM; i++)
					{
						if (prodpStr.GLOBAL_INIT_OK && this.prodpToo.prodVal.MOD_CODE_VAL[i])
						{
                            // The culture is matched by exact name, so "pl" alone or "fr-CA" falls
                            // through to the English names.
                            switch (Thread.CurrentThread.CurrentUICulture.Name)
                            {
                                case "pl-PL":
                                    TXT_DLG_MODULES_NAMES += " " + this.prodpToo.prodVal.MOD_NAMES_PL[i];
                                    break;
                                case "fr-FR":
                                    TXT_DLG_MODULES_NAMES += " " + this.prodpToo.prodVal.MOD_NAMES_FR[i];
                                    break;
                                case "ru-RU":
                                    TXT_DLG_MODULES_NAMES += " " + this.prodpToo.prodVal.MOD_NAMES_RU[i];
                                    break;
                                default:
                                    TXT_DLG_MODULES_NAMES += " " + this.prodpToo.prodVal.MOD_NAMES_EN[i];
                                    break;
                            }
						}
					}
					// The line is added even when no module qualifies; it then shows only the
					// label.
					lsLicStatus.Items.Add(TXT_DLG_MODULES_NAMES);
				}
			}
			else
			{
				lsLicStatus.Items.Add(ProtMessages.TXT_DLG_PROTTYP_ERR);
			}

			// Ustawienia guzików w grupie Actions.
			btStop.Enabled = (ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_DONGLE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NONE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NETWORK_ACTIVE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NETWORK_INACTIVE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_TRIAL);

			// Stop, a few lines up, is enabled for every type not in its excluded list, such as
			// FLOAT_ACTIVE. Borrow is enabled only for an inactive floating licence.
			btBorrow.Enabled = (ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE);

			// Return also needs global init to have succeeded, not just an active floating
			// licence.
			btReturn.Enabled = (ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_FLOAT_ACTIVE) &&
				prodpStr.GLOBAL_INIT_OK;

			btActivate.Enabled = (ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_NONE) ||
				(ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_TRIAL);

			// Trial is offered only in the error state.
			btTrial.Enabled = (ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_ERROR);

			// Update is enabled for every type except NONE, FLOAT_INACTIVE and TRIAL.
			btUpdate.Enabled = (ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_NONE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_FLOAT_INACTIVE) &&
				(ProtStruct.PROD_PROTTYP_VAL != ProtStruct.PROT_TYP.PROT_TYP_TRIAL);

			// Edytowalny keycode -> brak klucza, brak ochrony lub tryb trial.
			edProductKey.Enabled = (ProtStruct.USER_CODE_VAL == null) ||
				(ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_NONE) ||
				(ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_TRIAL);

			// update form title
			this.Text = ProtMessages.TXT_Title + " (" + prodpToo.prodVal.PROD_NAME + ")";
		}

		#endregion

		private void btInfo_Click(object sender, EventArgs e)
		{
			string[] message;
			// GetTempFileName creates a new empty file on each click; its name is reused below and
			// then opened in Notepad.
			string file = Path.GetTempFileName();
			int msgs;

			// Pobranie opisu do okna (w tablicy message będą teksty, w msgs będzie ich rzeczywista liczba - tablica nie może być zmniejszana, dlatego parametr msgs).
			this.prodpToo.GetSystemInfo(out message, out msgs);

			// FileMode.Create truncates the file. The using block disposes the writer, flushing
			// all text to disk before Notepad opens the file.
			using (StreamWriter file_writer = new StreamWriter(File.Open(file, FileMode.Create)))
			{
				for (int i = 0; i < msgs; i++)
				{
					file_writer.WriteLine(message[i]);
				}

				// A blank line and the marker line separate the system info from the log lines
				// that follow.
				file_writer.WriteLine("");
				file_writer.WriteLine("==LOGGING_ENABLE==");
				// When LogList is null, only the marker is written after the system info.
				if (ProtTools.LogInfo.LogList != null)
				{
					for (int i = 0; i < ProtTools.LogInfo.LogList.Count; i++)
					{
						file_writer.WriteLine(ProtTools.LogInfo.LogList[i]);
					}
				}
			}

			System.Diagnostics.Process.Start("notepad.exe", file);
		}

        private bool IsValidEmail(string strIn)
        {
            try
            {
                var address = new MailAddress(strIn);
                return !strIn.Contains("#");
            }
            catch
            {
                return false;
            }
        }

        private void btTrial_Click(Object s, EventArgs e)
		{
            string email2;
            string email = null;

            Email email_form = new Email();
            email_form.ShowDialog();

            // If the email dialog did not set mail_ok, nothing happens and the state is left as it
            // was.
            if (email_form.mail_ok)
            {
                email2 = email_form.GetMail();

                if (IsValidEmail(email2))
                {
                    email = email2 + "#";
                    email += prodpToo.prodVal.PROD_VER_CUR_VAL;
                    this.prodpToo.TrialProt(email, email2);
                    SetFormGui();

                    this.mustReInit = true;
                }
                else
                {
                    // For a rejected address the bad text is reported and the form is not
                    // refreshed, so mustReInit stays unchanged.
                    ProtTools.ErrorMessage(ProtTools.ErrId.ERR_BadMail, email2, "E0");
                }
            }
		}

		private void btReset_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(ProtMessages.TXT_ERR_RESET_Msg,
				ProtMessages.TXT_ERR_RESET_Hdr, MessageBoxButtons.YesNo);

			if (result == DialogResult.Yes)
			{
				this.prodpToo.RetNetProt();												// Zwrot licencji.
                this.prodpToo.FileProt(2);												// Usunięcie plików licencji.
				SetFormGui();															// Resetowanie formularza.

				this.mustReInit = true;													// Wymusza ponowną inicjalizację programu.
			}
		}

		/// <summary>
		/// Items are either MyListBoxItem, drawn in its own colour, or plain strings, drawn in
		/// black. Any other item type draws as empty text.
		/// </summary>
		private void DrawLog(object sender, DrawItemEventArgs e)
		{
			// Get the Item Object
			object myObject = (sender as ListBox).Items[e.Index];
			// Draw the background of the ListBox control for each item.
			e.DrawBackground();

			Color kolorek = Color.Black;
			string tekscik = string.Empty;
			if (myObject is MyListBoxItem)
			{
				tekscik = (myObject as MyListBoxItem).Message;
				kolorek = (myObject as MyListBoxItem).ItemColor;
			}

			if (myObject is string)
				tekscik = myObject.ToString();

			// The text is drawn inside the item bounds in the list's own font; no focus rectangle
			// is drawn.
			e.Graphics.DrawString(tekscik, (sender as ListBox).Font, new SolidBrush(kolorek), e.Bounds);
		}

		private void PL_Reconnect(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Informacja o już wykorzystanym okresie próbnym po wyświetleniu formularza.
		/// </summary>
		private void Form_Show(object sender, EventArgs e)
		{
			// Runs on Shown rather than Load, so the trial notice opens modally over the form once
			// it is visible. It appears only for a trial licence whose date check failed.
			if (ProtStruct.PROD_PROTTYP_VAL == ProtStruct.PROT_TYP.PROT_TYP_TRIAL && !prodpStr.DATE_IS_OK)
			{
				using (TrialAlreadyExistForm trialForm = new TrialAlreadyExistForm())
				{
					trialForm.ShowDialog();
				}
			}
		}

		#endregion

		#region Generated Code - form view

		/// <summary>
		/// Owns the ToolTip created in InitializeComponent; Dispose releases it through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btTrial;
		private System.Windows.Forms.Button btStop;
		private System.Windows.Forms.GroupBox GB_LicStatus;
		private System.Windows.Forms.ListBox lsLicStatus;
		private System.Windows.Forms.GroupBox GB_LicActions;
		private System.Windows.Forms.TextBox edProductKey;
		private System.Windows.Forms.Label lbProductKey;
		private System.Windows.Forms.Button btReturn;
		private System.Windows.Forms.Button btBorrow;
		private System.Windows.Forms.Button btActivate;
		private System.Windows.Forms.Button btUpdate;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btInfo;
		private ToolTip Tool_Tip;
		private Button btReset;

	#region Additional methods

		/// <summary>
		/// Components are released only on an explicit dispose, not when called from a finaliser.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Generated code

		/// <summary>
		/// ApplyResources looks up resources by keys such as "LS_LicStatus" and "BT_Stop", which
		/// differ from the field names. Renaming those keys would break the localised layout and
		/// texts. OwnerDrawFixed mode makes DrawLog draw every status line. Load is wired to
		/// PL_Reconnect and Shown to Form_Show.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtF));
			this.GB_LicStatus = new System.Windows.Forms.GroupBox();
			this.lsLicStatus = new System.Windows.Forms.ListBox();
			this.GB_LicActions = new System.Windows.Forms.GroupBox();
			this.btStop = new System.Windows.Forms.Button();
			this.btTrial = new System.Windows.Forms.Button();
			this.edProductKey = new System.Windows.Forms.TextBox();
			this.lbProductKey = new System.Windows.Forms.Label();
			this.btReturn = new System.Windows.Forms.Button();
			this.btBorrow = new System.Windows.Forms.Button();
			this.btActivate = new System.Windows.Forms.Button();
			this.btUpdate = new System.Windows.Forms.Button();
			this.btClose = new System.Windows.Forms.Button();
			this.btInfo = new System.Windows.Forms.Button();
			this.btReset = new System.Windows.Forms.Button();
			this.Tool_Tip = new System.Windows.Forms.ToolTip(this.components);
			this.GB_LicStatus.SuspendLayout();
			this.GB_LicActions.SuspendLayout();
			this.SuspendLayout();
			// 
			// GB_LicStatus
			// 
			this.GB_LicStatus.Controls.Add(this.lsLicStatus);
			resources.ApplyResources(this.GB_LicStatus, "GB_LicStatus");
			this.GB_LicStatus.Name = "GB_LicStatus";
			this.GB_LicStatus.TabStop = false;
			// 
			// lsLicStatus
			// 
			this.lsLicStatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.lsLicStatus.FormattingEnabled = true;
			resources.ApplyResources(this.lsLicStatus, "LS_LicStatus");
			this.lsLicStatus.Name = "LS_LicStatus";
			this.lsLicStatus.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.DrawLog);
			// 
			// GB_LicActions
			// 
			this.GB_LicActions.Controls.Add(this.btStop);
			this.GB_LicActions.Controls.Add(this.btTrial);
			this.GB_LicActions.Controls.Add(this.edProductKey);
			this.GB_LicActions.Controls.Add(this.lbProductKey);
			this.GB_LicActions.Controls.Add(this.btReturn);
			this.GB_LicActions.Controls.Add(this.btBorrow);
			this.GB_LicActions.Controls.Add(this.btActivate);
			resources.ApplyResources(this.GB_LicActions, "GB_LicActions");
			this.GB_LicActions.Name = "GB_LicActions";
			this.GB_LicActions.TabStop = false;
			// 
			// btStop
			// 
			resources.ApplyResources(this.btStop, "BT_Stop");
			this.btStop.Name = "BT_Stop";
			this.btStop.UseVisualStyleBackColor = true;
			this.btStop.Click += new System.EventHandler(this.btStop_Click);
			// 
			// btTrial
			// 
			resources.ApplyResources(this.btTrial, "BT_Trial");
			this.btTrial.Name = "BT_Trial";
			this.Tool_Tip.SetToolTip(this.btTrial, resources.GetString("BT_Trial.ToolTip"));
			this.btTrial.UseVisualStyleBackColor = true;
			this.btTrial.Click += new System.EventHandler(this.btTrial_Click);
			// 
			// edProductKey
			// 
			resources.ApplyResources(this.edProductKey, "ED_ProductKey");
			this.edProductKey.Name = "ED_ProductKey";
			// 
			// lbProductKey
			// 
			resources.ApplyResources(this.lbProductKey, "LB_ProductKey");
			this.lbProductKey.Name = "LB_ProductKey";
			// 
			// btReturn
			// 
			resources.ApplyResources(this.btReturn, "BT_Return");
			this.btReturn.Name = "BT_Return";
			this.Tool_Tip.SetToolTip(this.btReturn, resources.GetString("BT_Return.ToolTip"));
			this.btReturn.UseVisualStyleBackColor = true;
			this.btReturn.Click += new System.EventHandler(this.btReturn_Click);
			// 
			// btBorrow
			// 
			resources.ApplyResources(this.btBorrow, "BT_Borrow");
			this.btBorrow.Name = "BT_Borrow";
			this.Tool_Tip.SetToolTip(this.btBorrow, resources.GetString("BT_Borrow.ToolTip"));
			this.btBorrow.UseVisualStyleBackColor = true;
			this.btBorrow.Click += new System.EventHandler(this.btBorrow_Click);
			// 
			// btActivate
			// 
			resources.ApplyResources(this.btActivate, "BT_Activate");
			this.btActivate.Name = "BT_Activate";
			this.Tool_Tip.SetToolTip(this.btActivate, resources.GetString("BT_Activate.ToolTip"));
			this.btActivate.UseVisualStyleBackColor = true;
			this.btActivate.Click += new System.EventHandler(this.btActivate_Click);
			// 
			// btUpdate
			// 
			resources.ApplyResources(this.btUpdate, "BT_Update");
			this.btUpdate.Name = "BT_Update";
			this.Tool_Tip.SetToolTip(this.btUpdate, resources.GetString("BT_Update.ToolTip"));
			this.btUpdate.UseVisualStyleBackColor = true;
			this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "BT_Close");
			this.btClose.Name = "BT_Close";
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btInfo
			// 
			resources.ApplyResources(this.btInfo, "BT_Info");
			this.btInfo.Name = "BT_Info";
			this.btInfo.UseVisualStyleBackColor = true;
			this.btInfo.Click += new System.EventHandler(this.btInfo_Click);
			// 
			// btReset
			// 
			resources.ApplyResources(this.btReset, "BT_Reset");
			this.btReset.Name = "BT_Reset";
			this.Tool_Tip.SetToolTip(this.btReset, resources.GetString("BT_Reset.ToolTip"));
			this.btReset.UseVisualStyleBackColor = true;
			this.btReset.Click += new System.EventHandler(this.btReset_Click);
			// 
			// ProtF
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btReset);
			this.Controls.Add(this.btInfo);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.GB_LicActions);
			this.Controls.Add(this.GB_LicStatus);
			this.Controls.Add(this.btUpdate);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProtF";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.PL_Reconnect);
			this.Shown += new System.EventHandler(this.Form_Show);
			this.GB_LicStatus.ResumeLayout(false);
			this.GB_LicActions.ResumeLayout(false);
			this.GB_LicActions.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#endregion
    }
}
