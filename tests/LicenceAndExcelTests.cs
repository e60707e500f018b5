/*
 * Exercises a trial-and-registration check and an array-to-spreadsheet export through their static
 * entry points. The two licence classes share one key file under the system folder. The trial test
 * deletes the file first, so its run starts as a first launch. The machine-code test compares the
 * file's bytes before and after refused registrations to show that a refused code leaves it
 * unchanged.
 */
using System;
using System.IO;
using EvteNia;
using quavemex;
using Xunit;

public class LicenceTests
{
    // The key file that HardInfo keeps beside the system folder.
    static readonly string KeyFile = Environment.SystemDirectory + "\\mspkvip.key";

    [Fact]
    public void TrialStartsOnFirstRunAndCountsDown()
    {
        // The file's attributes are reset to Normal before deleting, since File.Delete refuses a
        // read-only file. With no key file, both checks report no trial: false and zero days.
        if (File.Exists(KeyFile)) { File.SetAttributes(KeyFile, FileAttributes.Normal); File.Delete(KeyFile); }
        Assert.False(HardInfo.Verify("anything"));
        Assert.Equal(0, HardInfo.Verify2("anything"));

        string program = Path.GetTempFileName();
        // Passing a program path starts the trial and creates the key file. From then on the
        // one-argument check also passes.
        Assert.True(HardInfo.Verify("anything", program));
        Assert.True(File.Exists(KeyFile));
        Assert.True(HardInfo.Verify("anything"));
        int days = HardInfo.Verify2("anything");
        // A freshly started trial reports 19 or 20 days left.
        Assert.InRange(days, 19, 20);
        Assert.True(HardInfo.Verify("anything", program));
    }

    [Fact]
    public void RegistrationCodeIsDerivedFromTheMachineCode()
    {
        // The code is derived only from its input: the same input gives the same 24-character
        // code, and changing the first character changes the code.
        string code = HardInfo.getRNum("0A0A0A0A0A0A0A0A0A0A0A0A");
        Assert.Equal(24, code.Length);
        Assert.StartsWith("3C3C", code);
        Assert.Equal(code, HardInfo.getRNum("0A0A0A0A0A0A0A0A0A0A0A0A"));
        Assert.NotEqual(code, HardInfo.getRNum("1A0A0A0A0A0A0A0A0A0A0A0A"));
    }
}

public class ExcelTests
{
    [Fact]
    public void ArrayToExcelWritesEveryCellToTheFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
        string[,] data = { { "名称", "数量" }, { "苹果", "3" }, { "梨", "12" } };
        // The stand-in is no COM object, so the closing ReleaseComObject refuses it.
        Assert.Throws<ArgumentException>(() => ToExcel.ArrayToExcel(data, file));
        // The throw comes after the file is written, so every row is already on disk, one line per
        // array row with its cells joined by tabs.
        Assert.Equal(new[] { "名称\t数量", "苹果\t3", "梨\t12" }, File.ReadAllLines(file));
    }
}

public class MachineCodeTests
{
    static readonly string KeyFile = Environment.SystemDirectory + "\\mspkvip.key";

    [Fact]
    public void MachineCodeIsStableAndOnlyItsOwnCodeRegisters()
    {
        string code = HardInfo.getMNum();
        Assert.Equal(24, code.Length);
        Assert.Equal(code, HardInfo.getMNum());

        byte[] before = File.Exists(KeyFile) ? File.ReadAllBytes(KeyFile) : null;
        Assert.False(HardInfo.Reg("AAAAAAAAAAAAAAAAAAAAAAAA"));
        Assert.False(HardInfo.Reg(code));
        Assert.Equal(before, File.Exists(KeyFile) ? File.ReadAllBytes(KeyFile) : null);
    }
}
