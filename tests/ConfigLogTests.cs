/*
 * Tests the settings stores and the text logs against real files in a temporary folder. Each store
 * writes values, a fresh instance reads them back, and the raw file text shows whether encoding
 * hid them. ConfigXML and ConfigIni are run with encoding off and on. ConfigConfiguration uses the
 * application's config file, so its section name is random on each run. The log test writes one
 * file twice, first at Warn level and then appending through the thread-safe class.
 */
using System;
using System.IO;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Log;
using Xunit;

public class ConfigLogTests
{
    static string TempFile(string ext)
    {
        // Each call names a file inside a new GUID folder that does not exist yet, so these tests
        // rely on the stores and logs creating it.
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "cfg" + ext);
    }

    [Fact]
    public void XmlSettingsKeepValuesPlainAndEncoded()
    {
        // The same checks run once in plain text and once with encoding, and each pass gets its
        // own file.
        foreach (bool encode in new[] { false, true })
        {
            string file = TempFile(".xml");
            var cfg = new ConfigXML(file, encode);
            Assert.True(cfg.WriteString("窗体", "标题", "<主界面>"));
            Assert.Equal(7, cfg.ReadInt32("窗体", "宽度", 7));
            Assert.True(cfg.ReadBoolean("窗体", "可见", true));
            Assert.Null(cfg.ReadString("窗体", "没有"));
            Assert.False(cfg.Exist("窗体", "没有"));

            var again = new ConfigXML(file, encode);
            Assert.Equal("<主界面>", again.ReadString("窗体", "标题"));
            Assert.Equal(7, again.ReadInt32("窗体", "宽度", 99));
            // With encode true, the stored text must not appear in the file. With false, it must
            // appear.
            Assert.Equal(encode, !File.ReadAllText(file).Contains("主界面"));
            // A stored value that does not parse gives the default but stays in the file.
            again.WriteString("窗体", "高度", "abc");
            Assert.Equal(5, again.ReadInt64("窗体", "高度", 5));
            Assert.Equal("abc", again.ReadString("窗体", "高度"));
            // A value one character over MaxValueLen is refused with false rather than cut short.
            Assert.False(again.WriteString("窗体", "长", new string('x', cConfig.MaxValueLen + 1)));

            // A key named like a later section, and names an XML name cannot hold as they are.
            again.WriteString("主 窗体", "工具栏", "1");
            again.WriteString("工具栏", "位置", "2");
            // The section "主 窗体" has a key spelled like the later section "工具栏". After a reload
            // the two must stay apart, so "位置" is found only under "工具栏".
            Assert.Null(new ConfigXML(file, encode).ReadString("主 窗体", "位置"));
            Assert.Equal("2", new ConfigXML(file, encode).ReadString("工具栏", "位置"));
        }
    }

    [Fact]
    public void IniSettingsKeepValuesPlainAndEncoded()
    {
        string file = TempFile(".ini");
        var plain = new ConfigIni(file, false);
        Assert.True(plain.WriteString("Server", "Url", "http://localhost/a"));
        // Writing the same key again replaces the value. The reload reads only ".../b".
        Assert.True(plain.WriteString("Server", "Url", "http://localhost/b"));
        Assert.True(plain.WriteString("Other", "Url", "x"));
        Assert.Equal(3, plain.ReadInt32("Server", "Port", 3));
        // A plain and an encoded instance share this one file. Each reads only what it can decode.
        var coded = new ConfigIni(file, true);
        Assert.True(coded.WriteString("密", "键", "值 1"));

        var again = new ConfigIni(file, false);
        // Section and key lookups ignore case: "server"/"url" finds "Server"/"Url".
        Assert.Equal("http://localhost/b", again.ReadString("server", "url"));
        Assert.Equal("x", again.ReadString("Other", "Url"));
        Assert.Equal(3, again.ReadInt32("Server", "Port", 9));
        Assert.Null(again.ReadString("Server", "None"));
        Assert.Equal("def", again.ReadString("Server", "None", "def"));
        // Reading with a default returned "def" and also stored it, so this read without a default
        // now finds "def".
        Assert.Equal("def", again.ReadString("Server", "None"));
        Assert.Equal("值 1", new ConfigIni(file, true).ReadString("密", "键"));
        Assert.DoesNotContain("值", File.ReadAllText(file));
        Assert.False(again.WriteString("Server", "Long", new string('x', cConfig.MaxValueLen + 1)));
    }

    [Fact]
    public void AppConfigSectionsKeepValues()
    {
        string section = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
        Assert.True(new ConfigConfiguration(false).WriteString(section, "Server", "localhost"));
        Assert.True(new ConfigConfiguration(true).WriteString(section, "Secret", "口令"));
        Assert.Equal("localhost", new ConfigConfiguration(false).ReadString(section, "Server"));
        Assert.Equal("口令", new ConfigConfiguration(true).ReadString(section, "Secret"));
        // Read without decoding, the encoded secret comes back as stored text, not as "口令".
        Assert.NotEqual("口令", new ConfigConfiguration(false).ReadString(section, "Secret"));
        Assert.Null(new ConfigConfiguration(false).ReadString(section, "None"));
        Assert.Null(new ConfigConfiguration(false).ReadString("connectionStrings", "x"));
    }

    [Fact]
    public void TextLogWritesAndCountsByLevel()
    {
        string file = TempFile(".log");
        // The level is Warn, so the Info line below is neither written nor counted.
        var log = new SimpleLog2Text(file, false, 0, LogLevel.Warn);
        log.WriteInfo("skipped");
        log.WriteWarn("warn one");
        log.WriteError("error one");
        log.WriteFatal("source", new InvalidOperationException("bad"));
        log.End();
        string text = File.ReadAllText(file);
        Assert.DoesNotContain("skipped", text);
        Assert.Contains("warn one", text);
        Assert.Contains("InvalidOperationException", text);
        Assert.Equal(0, log.Count[LogLevel.Info]);
        Assert.Equal(1, log.Count[LogLevel.Error]);

        // Append is on, so the earlier lines stay. Counts belong to each log object, so Info is 1
        // here.
        var safe = new SimpleLog2ThreadSafeText(file, true, 50, LogLevel.All);
        safe.WriteInfo("appended");
        safe.End();
        Assert.Equal(file, safe.ToString());
        Assert.Equal(1, safe.Count[LogLevel.Info]);
        Assert.Contains("warn one", File.ReadAllText(file));
        Assert.Contains("appended", File.ReadAllText(file));
        // The thread-safe class refuses append off with 0, the arguments the first log accepted.
        Assert.Throws<ArgumentException>(() => new SimpleLog2ThreadSafeText(TempFile(".log"), false, 0, LogLevel.All));

        ISimpleLog empty = new EmptyLog();
        empty.WriteError("nothing");
        Assert.Equal(0, empty.Count[LogLevel.Error]);
        // EmptyLog writes and counts nothing, yet it reports Info as its level.
        Assert.Equal(LogLevel.Info, empty.Level);
    }
}
