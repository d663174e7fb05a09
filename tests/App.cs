using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication_AirSet;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives FrmMain as a user would, on a UI thread of its own: answers the dialogs the program
/// opens (mode choice, port, profile name, file), clicks its toolbar buttons and waits on its
/// status line.
/// </summary>
sealed class App : IDisposable
{
    public FrmMain Main;
    public string Port;             // typed into PrgNfcV2cfg
    public string ProfileName;      // typed into OfflineCfg
    public string FileName;         // typed into the open / save file dialog
    public bool CancelFile;
    readonly string mode;
    readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 50 };

    /// <summary>Runs a test body on an STA thread, as Program.Main runs the program.</summary>
    public static void Run(Action body)
    {
        Exception error = null;
        var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null)
            throw new Exception(error.Message, error);
    }

    /// <summary>mode: the FormHelp2 button to press, bt_NfcGen1, bt_NfcGen2 or bt_Cable.</summary>
    public App(string mode, string port = null)
    {
        this.mode = mode;
        Port = port;
        File.Delete(AppDomain.CurrentDomain.BaseDirectory + "Config.xml");
        dialogs.Tick += AnswerDialogs;
        dialogs.Start();
        Main = new FrmMain();
        Main.Show();
        Pump(300);
    }

    void AnswerDialogs(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
        {
            if (f is FormHelp2)
                Ctl<Button>(f, mode).PerformClick();
            else if (f is PrgNfcV2cfg)
            {
                Ctl<ComboBox>(f, "cmb_Port").Text = Port;
                Ctl<Button>(f, "bt_OK").PerformClick();
            }
            else if (f is OfflineCfg)
            {
                Ctl<TextBox>(f, "tb_ProfileName").Text = ProfileName;
                Ctl<Button>(f, "bt_OK").PerformClick();
            }
            else if (f.GetType().Name == "DialogForm" && f.Visible)    // Mono's file dialog
            {
                var buttons = f.Controls.OfType<Button>();
                if (CancelFile)
                    buttons.First(b => b.Text == "Cancel").PerformClick();
                else
                {
                    f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FileName;
                    buttons.First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                }
            }
        }
    }

    /// <summary>A path in the checkout (the tests run from tests/bin/...).</summary>
    public static string Repo(string rel)
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!Directory.Exists(Path.Combine(dir.FullName, "stubs")))
            dir = dir.Parent;
        return Path.Combine(dir.FullName, rel);
    }

    public static T Ctl<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    public T Get<T>(string field)
    {
        return (T)typeof(FrmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
    }

    public string Status { get { return Get<Label>("label_STATUS").Text; } }

    public void Click(string button)
    {
        Get<ToolStripButton>(button).PerformClick();
    }

    public static void Pump(int ms)
    {
        Until(() => false, ms);
    }

    /// <summary>Lets the program run until cond holds or ms pass; true when it held.</summary>
    public static bool Until(Func<bool> cond, int ms = 10000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            if (cond())
                return true;
            Thread.Sleep(5);
        }
        return false;
    }

    public bool WaitStatus(string text, int ms = 10000)
    {
        return Until(() => Status == text, ms);
    }

    public void Dispose()
    {
        dialogs.Stop();
        Main.Close();
        Main.Dispose();
        Pump(50);
    }
}
