using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorvaRo.Licensing;
using NorvaRo.Licensing.Interface;
using Xunit;
using TYP = NorvaRo.Licensing.ProtStruct.PROT_TYP;

// The protection panel's jobs, with every dialog answered by the test (Ui).
public class PanelTests
{
    /// <summary>
    /// Builds the expected line of an error box, header text then message, e.g.
    /// Refusal("TXT_ERR_NoNetworkLic"); callers compare with StartsWith, as the line may carry
    /// more.
    /// </summary>
    static string Refusal(string message)
    {
        return "MessageBoxForm|" + Ui.Text("TXT_ERR_Header") + "|" + Ui.Text(message);
    }

    [Fact]
    public void Host_start_without_a_key_opens_the_panel_and_is_not_licensed()
    {
        List<int> factors = new List<int> { 5, 7, 11 };
        int code = 0;
        List<string> shown;
        using (Ui.Service())
            shown = Ui.Run(() =>
            {
                CProtG prot = null;
                NorvaRo.Licensing.ProdValues.ProtStructVProd prodVal = new NorvaRo.Licensing.ProdValues.ProtStructVProd();
                // This product code has no licence, so the panel opens and the test closes it with
                // BT_Close.
                code = ProtectionExecute.ProtectionFailed(ref prot, ref prodVal, "Example", "NO-LICENCE-PRODUCT", "BASE",
                                                          "1.2.3", "en-US", 2, factors);
            }, f => Ui.Click(f, "BT_Close"));

        Assert.Equal(new[] { "ProtF|" + Ui.Text("TXT_Title") + " (Example)" }, shown);
        Assert.Equal(TYP.PROT_TYP_NONE, ProtStruct.PROD_PROTTYP_VAL);
        // A host comparing with position 0, as example/Program.cs does, therefore reports no
        // licence.
        Assert.NotEqual(ProtectionExecute.CalcCompareCode(factors, "1.2.3", 0, 2), code);
        // The "manage failed" code uses the second scale.
        Assert.Equal(ProtectionExecute.CalcCompareCode(new List<int> { 5, 7, 11 }, "1.2.3", 1, 2), code);
    }

    /// <summary>
    /// Ui.State gives "buttons|status lines"; typeLine must start the only line, or the second when
    /// there are several.
    /// </summary>
    [Theory]
    [InlineData(TYP.PROT_TYP_NONE, "BT_Activate", 1, "TXT_DLG_PROTTYP_ERR")]
    [InlineData(TYP.PROT_TYP_ERROR, "BT_Trial,BT_Stop,BT_Update", 5, "TXT_DLG_PROTTYP_ERR")]
    [InlineData(TYP.PROT_TYP_FLOAT_INACTIVE, "BT_Borrow", 2, "TXT_DLG_PROTTYP_1")]
    [InlineData(TYP.PROT_TYP_NETWORK_ACTIVE, "BT_Update", 5, "TXT_DLG_PROTTYP_NETN")]
    public void Panel_status_and_buttons_follow_the_licence_type(TYP type, string buttons, int lines, string typeLine)
    {
        string state = null;
        List<Control> unplaced = null;
        Ui.Manage(type, f =>
        {
            state = Ui.State(f);
            // Controls at the top level and inside group boxes that sit at (0,0) or, apart from
            // text and list boxes, have no text are counted as not laid out or not translated;
            // none may remain.
            unplaced = f.Controls.Cast<Control>().Concat(f.Controls.OfType<GroupBox>().SelectMany(g => g.Controls.Cast<Control>()))
                .Where(c => c.Location.IsEmpty || (!(c is TextBoxBase || c is ListBox) && c.Text == "")).ToList();
            f.Close();
        });

        string[] parts = state.Split('|');
        string[] items = parts[1].Split('\n');
        Assert.Equal(buttons, parts[0]);
        Assert.Equal(lines, items.Length);
        Assert.StartsWith(Ui.Text(typeLine), items[lines == 1 ? 0 : 1]);
        Assert.Empty(unplaced);
    }

    [Theory]
    [InlineData(false, "TXT_ERR_NoInternet")]
    [InlineData(true, "TXT_ERR_NoUserCodeFind")]
    public void Activate_shows_the_refusal_and_enables_Trial(bool service, string message)
    {
        string state = null;
        int logged = ProtTools.LogInfo.LogList.Count;
        List<string> shown;
        // A null resource is allowed in using, so the false case runs without the service and gets
        // NoInternet.
        using (service ? Ui.Service() : null)
            shown = Ui.Manage(TYP.PROT_TYP_NONE, f =>
            {
                Ui.Find<TextBox>(f, "ED_ProductKey").Text = "ABC-123";
                Ui.Click(f, "BT_Activate");
                state = ProtStruct.PROD_PROTTYP_VAL + "|" + Ui.State(f);
                f.Close();
            });

        Assert.StartsWith(Refusal(message), shown[1]);
        // Either refusal leaves the error type, with Trial the first button offered.
        Assert.StartsWith("PROT_TYP_ERROR|BT_Trial,", state);
        Assert.Contains(" --- Activate --- ERR --- ", ProtTools.LogInfo.LogList[logged]);
    }

    /// <summary>
    /// Empty and '#' addresses are refused locally with BadMail and never logged; a good one
    /// reaches the service and adds one log line, and Cancel shows nothing more.
    /// </summary>
    [Theory]
    [InlineData("", "bOk", "TXT_ERR_BadMail")]
    [InlineData("user#1@example.com", "bOk", "TXT_ERR_BadMail")]
    [InlineData("user@example.com", "bOk", "TXT_ERR_TrialAlreadyExist")]
    [InlineData("user@example.com", "bCancel", null)]
    public void Trial_asks_for_an_address_and_only_a_good_one_reaches_the_service(string mail, string button, string message)
    {
        int logged = ProtTools.LogInfo.LogList.Count;
        List<string> shown;
        using (Ui.Service())
            shown = Ui.Manage(TYP.PROT_TYP_ERROR, f => { Ui.Click(f, "BT_Trial"); f.Close(); },
                f => { Ui.Find<TextBox>(f, "tbMail").Text = mail; Ui.Click(f, button); });

        Assert.StartsWith("Email|", shown[1]);
        Assert.Equal(message == null ? 2 : 3, shown.Count);
        if (message != null)
            Assert.StartsWith(Refusal(message), shown[2]);
        Assert.Equal(message == "TXT_ERR_TrialAlreadyExist" ? logged + 1 : logged, ProtTools.LogInfo.LogList.Count);
    }

    [Theory]
    [InlineData(TYP.PROT_TYP_FLOAT_INACTIVE, "BT_Borrow", "Activate")]
    [InlineData(TYP.PROT_TYP_FLOAT_ACTIVE, "BT_Return", "Deactivate")]
    [InlineData(TYP.PROT_TYP_NETWORK_ACTIVE, "BT_Update", "UpdNetworkLicense")]
    public void Borrow_Return_and_network_Update_ask_the_service_and_show_its_refusal(TYP type, string button, string call)
    {
        string message = call == "UpdNetworkLicense" ? "TXT_ERR_NoNetworkLic" : "TXT_ERR_NoUserCodeFind";
        int logged = ProtTools.LogInfo.LogList.Count;
        TYP after = type;
        List<string> shown;
        using (Ui.Service())
            shown = Ui.Panel(type, f => { Ui.Click(f, button); after = ProtStruct.PROD_PROTTYP_VAL; f.Close(); });

        Assert.StartsWith(Refusal(message), shown[1]);
        Assert.Contains(" --- " + call + " --- ERR --- ", ProtTools.LogInfo.LogList[logged]);
        // Any refusal from the service leaves the error type.
        Assert.Equal(TYP.PROT_TYP_ERROR, after);
    }

    [Fact]
    public void Update_without_a_stored_key_initialises_again_to_no_licence()
    {
        int logged = ProtTools.LogInfo.LogList.Count;
        TYP after = TYP.PROT_TYP_SINGLE;
        // No service runs here: without a stored key Update calls nothing, shows no message and
        // falls back to no licence.
        List<string> shown = Ui.Panel(TYP.PROT_TYP_SINGLE, f => { Ui.Click(f, "BT_Update"); after = ProtStruct.PROD_PROTTYP_VAL; f.Close(); });

        Assert.Single(shown);
        Assert.Equal(TYP.PROT_TYP_NONE, after);
        Assert.Equal(logged, ProtTools.LogInfo.LogList.Count);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Stop_asks_first_and_only_Yes_cleans_the_licence(bool yes)
    {
        int logged = ProtTools.LogInfo.LogList.Count;
        List<string> shown;
        using (Ui.Service())
            shown = Ui.Manage(TYP.PROT_TYP_SINGLE, f => { Ui.Click(f, "BT_Stop"); f.Close(); }, yes ? Ui.Yes : Ui.No);

        // The confirmation comes before any service call; only Yes goes on to CleanLicense and its
        // refusal.
        Assert.Equal("MessageBoxForm|" + Ui.Text("TXT_ERR_STOP_Hdr") + "|" + Ui.Text("TXT_ERR_STOP_Msg"), shown[1]);
        Assert.Equal(yes ? 3 : 2, shown.Count);
        Assert.Equal(yes ? logged + 1 : logged, ProtTools.LogInfo.LogList.Count);
        if (yes)
        {
            Assert.StartsWith(Refusal("TXT_ERR_NoUserCodeFind"), shown[2]);
            Assert.Contains(" --- CleanLicense --- ERR --- ", ProtTools.LogInfo.LogList[logged]);
        }
        else
            Assert.Equal(TYP.PROT_TYP_SINGLE, ProtStruct.PROD_PROTTYP_VAL);
    }

    [Fact]
    public void Reset_returns_the_network_licence_and_leaves_no_licence()
    {
        int logged = ProtTools.LogInfo.LogList.Count;
        List<string> shown;
        using (Ui.Service())
            shown = Ui.Manage(TYP.PROT_TYP_NETWORK_INACTIVE, f => { Ui.Click(f, "BT_Reset"); f.Close(); }, Ui.Yes);

        Assert.Equal("MessageBoxForm|" + Ui.Text("TXT_ERR_RESET_Hdr") + "|" + Ui.Text("TXT_ERR_RESET_Msg"), shown[1]);
        Assert.StartsWith(Refusal("TXT_ERR_NoNetworkLic"), shown[2]);
        Assert.Contains(" --- RetNetworkLicense --- ERR --- ", ProtTools.LogInfo.LogList[logged]);
        Assert.Equal(TYP.PROT_TYP_NONE, ProtStruct.PROD_PROTTYP_VAL);
    }

    [Fact]
    public void Info_writes_the_system_lines_and_the_service_log_for_notepad()
    {
        // Ui.Stubs() goes first on PATH so that a program looked up there when BT_Info opens the
        // text is found in it.
        Environment.SetEnvironmentVariable("PATH", Ui.Stubs() + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        string[] before = Directory.GetFiles(Path.GetTempPath());
        using (Ui.Service())
            Ui.Manage(TYP.PROT_TYP_NONE, f =>
            {
                // Activate runs first, so the service log has a line to write out.
                Ui.Click(f, "BT_Activate");
                Ui.Click(f, "BT_Info");
                f.Close();
            });

        // Exactly one new temp file may hold the marker, which splits the system lines from the
        // log.
        string text = Directory.GetFiles(Path.GetTempPath()).Except(before).Select(File.ReadAllText)
            .Single(t => t.Contains("==LOGGING_ENABLE=="));
        string[] parts = text.Split(new[] { "==LOGGING_ENABLE==" }, StringSplitOptions.None);
        Assert.Contains("Product: Example", parts[0]);
        Assert.Contains("Computer code: " + ProtStruct.COMP_CODE_VAL, parts[0]);
        Assert.Contains("TVTT driver: ", parts[0]);
        Assert.Contains(" --- Activate --- ERR --- ", parts[1]);
    }

    [Fact]
    public void An_expired_trial_shows_the_trial_notice_over_the_panel()
    {
        // The first callback clicks bOk on the trial notice, which comes before the panel; the
        // second closes the panel.
        List<string> shown = Ui.Manage(TYP.PROT_TYP_TRIAL, f => Ui.Click(f, "bOk"), f => f.Close());

        Assert.Equal(nameof(TrialAlreadyExistForm), shown[0].Split('|')[0]);
        Assert.StartsWith("ProtF|", shown[1]);
    }

    [Fact]
    public void A_dongle_licence_without_a_token_shows_NoDongle_and_hides_the_details()
    {
        string state = null;
        // The NoDongle box comes first and is closed; the panel then offers only Update and one
        // error status line.
        List<string> shown = Ui.Manage(TYP.PROT_TYP_DONGLE, Ui.Close, f => { state = Ui.State(f); f.Close(); });

        Assert.StartsWith(Refusal("TXT_ERR_NoDongle"), shown[0]);
        Assert.Equal("BT_Update|" + Ui.Text("TXT_DLG_PROTTYP_ERR"), state);
    }
}
