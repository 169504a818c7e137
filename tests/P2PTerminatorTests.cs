/*
 * Tests the form and P2POESISCalls against real running processes, with the constructor preparing
 * PATH and saving exceptions.txt, and Dispose killing leftover processes, restoring both and
 * deleting the fake folder. The form's private grid and button are reached by reflection on their
 * field names, so those names must stay as they are. PATH and exceptions.txt belong to the whole
 * process, so every test shares them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using P2P_Terminator;
using Xunit;

// Each test starts fake P2P applications (copies of /bin/sleep under executable names that OESIS
// knows) from a temporary folder put first on PATH, and writes exceptions.txt beside the program.
public class P2PTerminatorTests : IDisposable
{
    /// <summary>
    /// A Guid per fixture keeps each test's fake folder apart from other runs.
    /// </summary>
    readonly string fakeFolder = Path.Combine(Path.GetTempPath(), "p2p-fakes-" + Guid.NewGuid());
    readonly string oldPath = Environment.GetEnvironmentVariable("PATH");
    readonly string exceptionsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "exceptions.txt");
    /// <summary>
    /// Null means no file existed, so Dispose deletes the file instead of rewriting it.
    /// </summary>
    readonly string oldExceptions;
    readonly List<Process> started = new List<Process>();

    public P2PTerminatorTests()
    {
        Directory.CreateDirectory(fakeFolder);
        // Putting the fakes first lets the PATH search find them before any real client of the
        // same name.
        Environment.SetEnvironmentVariable("PATH", fakeFolder + Path.PathSeparator + oldPath);
        oldExceptions = File.Exists(exceptionsFile) ? File.ReadAllText(exceptionsFile) : null;
    }

    public void Dispose()
    {
        // Processes the form already terminated have exited and are skipped.
        foreach (Process process in started)
            if (!process.HasExited) process.Kill();
        Environment.SetEnvironmentVariable("PATH", oldPath);
        if (oldExceptions != null) File.WriteAllText(exceptionsFile, oldExceptions); else File.Delete(exceptionsFile);
        Directory.Delete(fakeFolder, true);
    }

    void Install(string executable)
    {
        // A copy keeps the executable's own name, which is the process name that detection and
        // termination look up.
        File.Copy("/bin/sleep", Path.Combine(fakeFolder, executable));
    }

    Process Start(string executable)
    {
        Install(executable);
        // The argument keeps the fake alive for 120 seconds, far longer than a test.
        Process process = Process.Start(new ProcessStartInfo(Path.Combine(fakeFolder, executable), "120") { UseShellExecute = false });
        started.Add(process);
        return process;
    }

    static T Field<T>(object form, string name)
    {
        // An unknown field name makes GetField return null and the call throw.
        return (T)typeof(P2PTerminator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// Matches rows by product name, not executable name; null lets tests assert a row is absent.
    /// </summary>
    static DataGridViewRow RowOf(DataGridView grid, string name)
    {
        foreach (DataGridViewRow row in grid.Rows)
            if ((string)row.Cells["applicationName"].Value == name) return row;
        return null;
    }

    [Fact]
    public void FormOpensWithTitleAndGridColumns()
    {
        using (P2PTerminator form = new P2PTerminator())
        {
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("DraleTia Peer2Peer Terminator", form.Text);
            Assert.Equal(5, grid.Columns.Count);
            Assert.IsType<DataGridViewCheckBoxColumn>(grid.Columns[0]);
            Assert.Equal("Supported Networks", grid.Columns["supportedNetworks"].HeaderText);
        }
    }

    [Fact]
    public void ScanListsRunningAndStoppedApplicationsButNotExceptions()
    {
        Start("qbittorrent");
        Install("deluge");
        Install("amule");
        // The exception is the product name "aMule", not the executable "amule".
        File.WriteAllText(exceptionsFile, "aMule\n");
        using (P2PTerminator form = new P2PTerminator())
        {
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "dataGridView1");
            DataGridViewRow running = RowOf(grid, "qBittorrent");
            DataGridViewRow stopped = RowOf(grid, "Deluge");
            Assert.Equal("Running", running.Cells["status"].Value);
            Assert.Equal("BitTorrent", running.Cells["supportedNetworks"].Value);
            Assert.False(running.Cells[0].ReadOnly);
            Assert.Equal("Stopped", stopped.Cells["status"].Value);
            // The tick box of a stopped application is read-only, while a running one's stays
            // editable.
            Assert.True(stopped.Cells[0].ReadOnly);
            Assert.Null(RowOf(grid, "aMule"));
        }
    }

    [Fact]
    public void TerminateSelectedStopsOnlyTheTickedApplication()
    {
        Process ticked = Start("deluge");
        Process unticked = Start("nicotine");
        using (P2PTerminator form = new P2PTerminator())
        {
            form.Show();
            DataGridView grid = Field<DataGridView>(form, "dataGridView1");
            DataGridViewRow row = RowOf(grid, "Deluge");
            // Invoking OnCellContentClick raises CellContentClick as a real click on the tick box
            // would.
            grid.CurrentCell = row.Cells[0];
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
            Field<ToolStripButton>(form, "toolStripButton2").PerformClick();

            Assert.True(ticked.WaitForExit(5000));
            Assert.Equal("Stopped", row.Cells["status"].Value);
            Assert.True(row.Cells[0].ReadOnly);
            // The unticked process must survive, proving only ticked rows are terminated.
            Assert.False(unticked.HasExited);
            Assert.Equal("Running", RowOf(grid, "Nicotine+").Cells["status"].Value);
        }
    }

    [Fact]
    public void TerminateAnswersStatusAtEachIndexAndSkipsNullEntries()
    {
        Process process = Start("amule");
        // "aMule" maps to the amule executable, which is killed and answers "Stopped"; the null
        // entry leaves null at index 1.
        string[] status = new P2POESISCalls().TerminateP2PApplications(new[] { "aMule", null });
        Assert.Equal(new[] { "Stopped", null }, status);
        Assert.True(process.WaitForExit(5000));
    }

    [Fact]
    public void MissingExceptionsFileMeansNoExceptions()
    {
        // Deleting a missing file does not throw, and Dispose restores any saved content
        // afterwards.
        File.Delete(exceptionsFile);
        Assert.Empty(new P2POESISCalls().GetExceptionList());
    }
}
