using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using Npgsql;
using RalreMex;
using RalreMex.Forms.Definitions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh test database with two recipes and opens the recipe list as the
/// program does; modal dialogs and message boxes are driven by callbacks that find them open.
/// </summary>
public abstract class UiTest : IDisposable
{
    protected readonly GazTanimlari List;
    static Exception failure;
    readonly Timer watchdog = new Timer { Interval = 15000 };

    protected UiTest()
    {
        Sql(@"TRUNCATE GAZMAINSTOCK, GAZTYPE, MAINSTOCK, DANGERCODES, PRODUCTION_AREA, PRICEPRODUCTS, UNITS RESTART IDENTITY CASCADE;
            INSERT INTO MAINSTOCK (CODE, PRODUCT, KIND) VALUES ('ARG-01', 'Argon', 1), ('CO2-01', 'Karbondioksit', 1),
                ('KRS-01', 'Karışım A', 2), ('KRS-02', 'Karışım B', 2);
            INSERT INTO PRODUCTION_AREA (AREANAME) VALUES ('Bant 1');
            INSERT INTO DANGERCODES (DANGERCODE, EXPLAIN, BRANCHID) VALUES ('H280', 'Basınçlı gaz', 1);
            INSERT INTO PRICEPRODUCTS (KIND) VALUES (1), (2);
            INSERT INTO GAZTYPE (MAINSTOKID, NAME, FNC, DANGERCODEID, AREAID, ACTIVE) VALUES (3, 'Gaz A', 'ArCO2', 1, 1, 1),
                (4, 'Gaz B', NULL, NULL, NULL, 0);
            INSERT INTO GAZMAINSTOCK (GAZTYPE, MAINSTOCK, PERCENTAGE) VALUES (1, 1, 82), (1, 2, 18), (2, 1, 100);");
        Program.LoadSettings();
        List = new GazTanimlari();
        // A dialog that no callback answers would block the test for ever: close it and fail.
        watchdog.Tick += (s, e) =>
        {
            failure = failure ?? new TimeoutException("a dialog stayed open");
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != List).ToList())
                form.Close();
        };
        watchdog.Start();
        List.Show();
        WaitIdle();
    }

    public void Dispose()
    {
        watchdog.Dispose();
        foreach (var form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
        var error = failure;
        failure = null;
        if (error != null)
            throw error;
    }

    protected static object Sql(string sql)
    {
        using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["garlenia"].ConnectionString))
        using (var command = new NpgsqlCommand(sql, connection))
        {
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    protected static void Pump(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    /// <summary>Waits until the list's workers have finished and their completions have run.</summary>
    protected void WaitIdle()
    {
        Pump(() => new[] { "backgroundWorkerLoad", "backgroundWorkerDelete" }.All(w => !Field<BackgroundWorker>(List, w).IsBusy));
    }

    protected static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    protected static void Call(object owner, string method, params object[] arguments)
    {
        owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, arguments);
    }

    protected static void Key(Form form, string handler, Keys key)
    {
        Call(form, handler, null, new KeyEventArgs(key));
    }

    /// <summary>Clicks the ribbon's button with this caption, as a user would.</summary>
    protected void Click(string caption)
    {
        Field<RibbonControl>(List, "ribbon").Controls[0].Controls.OfType<Button>().Single(b => b.Text == caption).PerformClick();
    }

    protected List<string[]> Rows(string grid)
    {
        var table = Field<Control>(List, grid).Controls.OfType<DataGridView>().Single();
        return table.Rows.Cast<DataGridViewRow>()
            .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value?.ToString()).ToArray()).ToList();
    }

    /// <summary>Runs act on the first open form that matches, once it is shown; a failure closes it and fails the test.</summary>
    protected static void When(Func<Form, bool> match, Action<Form> act)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
            if (form == null)
                return;
            timer.Dispose();
            try
            {
                act(form);
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
                form.Close();
            }
        };
        timer.Start();
    }

    protected static void OnForm<T>(Action<T> act) where T : Form
    {
        When(f => f is T, f => act((T)f));
    }

    /// <summary>Answers the next message box with the button of this text, handing its message to seen.</summary>
    protected static void Answer(string button, Action<string> seen = null)
    {
        When(f => f.GetType().Name == "MessageBoxForm", f =>
        {
            seen?.Invoke(Field<string>(f, "msgbox_text"));
            f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        });
    }
}
