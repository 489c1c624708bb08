// Test helpers: UI code runs on an STA thread while a WinForms timer answers each window that it
// opens, in order, and records what each window showed ("type|title|message").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using NorvaRo.Licensing;
using Xunit;

// The tests share ProtStruct's statics and the desktop, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    /// <summary>The endpoint in App.config.</summary>
    public const string Url = "http://localhost:8734/LicenseService";

    static readonly ResourceManager Messages =
        new ResourceManager("NorvaRo.Licensing.Interface.ProtMessages", typeof(ProtF).Assembly);

    public static string Text(string name)
    {
        return Messages.GetString(name);
    }

    /// <summary>The licence service stand-in, in this process, on App.config's URL.</summary>
    public static ServiceHost Service()
    {
        return LicenseService.LicenseService.Start(Url);
    }

    /// <summary>The folder with the stand-in programs (notepad.exe).</summary>
    public static string Stubs()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(dir, "stubs", "notepad.exe")))
            dir = Path.GetDirectoryName(dir.TrimEnd('/'));
        return Path.Combine(dir, "stubs");
    }

    public static NorvaRo.Licensing.ProdValues.ProtStructVProd Product()
    {
        NorvaRo.Licensing.ProdValues.ProtStructVProd.PROD_CODE = "NO-LICENCE-PRODUCT";
        string[] names = { "Standard version" };
        return new NorvaRo.Licensing.ProdValues.ProtStructVProd
        {
            PROD_NAME = "Example", MOD_NUM = 1, MOD_CODES = new[] { "BASE" }, MOD_CODE_VAL = new bool[1],
            MOD_NAMES_PL = names, MOD_NAMES_FR = names, MOD_NAMES_EN = names, MOD_NAMES_RU = names,
            PROD_VER_CUR_VAL = "1.2"
        };
    }

    /// <summary>Opens the panel through CProtGManage with the licence type set by the test.</summary>
    public static List<string> Manage(ProtStruct.PROT_TYP type, params Action<Form>[] answers)
    {
        return Run(() =>
        {
            CProtG prot = new CProtG("en-US", Product());
            ProtStruct.PROD_PROTTYP_VAL = type;
            prot.CProtGManage();
        }, answers);
    }

    /// <summary>Opens the panel as CProtG joins it, on a licence that initialised.</summary>
    public static List<string> Panel(ProtStruct.PROT_TYP type, params Action<Form>[] answers)
    {
        return Run(() =>
        {
            ProtStruct pStr = new ProtStruct { GLOBAL_INIT_OK = true };
            ProtTools tools = new ProtTools(pStr, Product());
            ProtStruct.PROD_PROTTYP_VAL = type;
            using (ProtF form = new ProtF(pStr, tools))
                form.ShowDialog();
        }, answers);
    }

    public static List<string> Run(Action act, params Action<Form>[] answers)
    {
        List<string> shown = new List<string>();
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        Exception error = null;
        ThreadExceptionEventHandler onError = (s, e) => error = e.Exception;
        Thread thread = new Thread(() =>
        {
            HashSet<Form> seen = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // A form under a modal window is disabled; it is answered once that closes.
                    Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.Enabled && !seen.Contains(o));
                    if (f == null)
                        return;
                    seen.Add(f);
                    shown.Add(Describe(f));
                    // Answered from the form's queue, so a modal window it opens is seen too.
                    f.BeginInvoke(queue.Count > 0 ? queue.Dequeue() : Close, f);
                };
                timer.Start();
                try { act(); } catch (Exception ex) { error = ex; }
            }
        });
        Application.ThreadException += onError;
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        bool ended = thread.Join(60000);
        Application.ThreadException -= onError;
        Assert.True(ended, "UI still open after: " + string.Join("\n", shown));
        if (error != null)
            throw new Exception("UI failed after: " + string.Join("\n", shown), error);
        return shown;
    }

    static string Describe(Form f)
    {
        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
        return f.GetType().Name + "|" + f.Text + (text == null ? "" : "|" + text.GetValue(f));
    }

    public static readonly Action<Form> Close = f => f.Close();
    public static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;
    public static readonly Action<Form> No = f => f.DialogResult = DialogResult.No;

    public static T Find<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true).Single();
    }

    public static void Click(Form f, string name)
    {
        Find<Button>(f, name).PerformClick();
    }

    /// <summary>The panel's enabled buttons and its status lines.</summary>
    public static string State(Form f)
    {
        string[] buttons = { "BT_Activate", "BT_Trial", "BT_Borrow", "BT_Return", "BT_Stop", "BT_Update" };
        ListBox list = Find<ListBox>(f, "LS_LicStatus");
        return string.Join(",", buttons.Where(b => Find<Button>(f, b).Enabled)) + "|" +
               string.Join("\n", list.Items.Cast<object>().Select(i => i is MyListBoxItem ? ((MyListBoxItem)i).Message : i));
    }
}
