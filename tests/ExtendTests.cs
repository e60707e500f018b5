/*
 * Tests the TorsaRen extension helpers one area per test: text and hex conversions with fallbacks,
 * string cutting and separator lists, dates, digits and mobile numbers, list wrappers and queues,
 * property copying and type mapping, and URL helpers. Each test feeds known values and asserts the
 * exact result. The fallback and failure cases matter as much as the normal ones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TorsaRen.Develop;
using TorsaRen.Extend;
using TorsaRen.Extend.CodeAndSafe;
using TorsaRen.Extend.Collections;
using TorsaRen.Extend.Extend;
using TorsaRen.Extend.Net;
using TorsaRen.Framework.Distributed;
using Xunit;

public class ExtendTests
{
    [Fact]
    public void ConversionsFallBackToTheirDefaults()
    {
        // Text that does not parse as a whole gives the default. "4x2" gives 7, not 4 or 42.
        Assert.Equal(42, "42".TryToInt32(7));
        Assert.Equal(7, "4x2".TryToInt32(7));
        Assert.Equal(7L, ExConvert.TryToInt64((object)"seven", 7L));
        Assert.True("true".TryToBoolean(false));
        // A char does not convert to a boolean, so the default true comes back.
        Assert.True(ExConvert.TryToBoolean('x', true));

        // A short is written as sign plus five zero-padded digits. -42 gives "-00042", six
        // characters, the width of "-32768".
        Assert.Equal("-00042", ExTrimnessIntStr.ToString((short)-42, true));
        // Without padding, an int is right-aligned to 11 characters, the length of "-2147483648".
        // So 42 gets nine leading spaces.
        Assert.Equal("         42", ExTrimnessIntStr.ToString(42));
        Assert.Equal(42, ExTrimnessIntStr.ToInt32("   42 "));
        Assert.Equal(5, ExTrimnessIntStr.TryToInt32(" x ", 5));
    }

    [Fact]
    public void HexTextRoundTripsAndMd5()
    {
        // Hex of mixed Chinese and ASCII text must decode back to the same string.
        string hex = "配置 A".GetHexStr();
        Assert.Matches("^[0-9A-Fa-f]+$", hex);
        Assert.Equal("配置 A", hex.HexStrToString());
        Assert.Equal(-5, ExConvertHex.GetHexStr(-5).HexStrToInt32());
        // Hex for an int has a fixed length: the text for 0 is as long as the text for 123456.
        Assert.Equal(ExConvertHex.GetHexStr(123456).Length, 0.GetHexLen());

        // Two fixed-length hex values are joined. Each TryCut reads one value from the front and
        // removes it, so nothing is left after two.
        string cut = ExConvertHex.GetHexStr(true) + ExConvertHex.GetHexStr(77);
        Assert.True(ExConvertHex.TryCutBoolean(ref cut, false));
        Assert.Equal(77, ExConvertHex.TryCutInt32(ref cut, 0));
        Assert.Equal("", cut);

        // The digest bytes are written low byte first, as ByteArrToHexStr writes every value.
        Assert.Equal("727FE1287D3F96D6B04FD23C98500190", ExSafe.GetMD5("abc"));
    }

    [Fact]
    public void StringHelpersAndSeparatorLists()
    {
        Assert.Null(((string)null).SafeTrim());
        // Out-of-range arguments are clamped. Start 2 with length 10 on "abcd" gives "cd", and a
        // start past the end gives "".
        Assert.Equal("cd", "abcd".SafeSubstring(2, 10));
        Assert.Equal("", "ab".SafeSubstring(5, 1));
        string s = "abcdef";
        // Cut by count returns the first four characters and leaves the rest in s.
        Assert.Equal("abcd", ExString.Cut(ref s, 4));
        Assert.Equal("ef", s);
        s = "a;b";
        Assert.Equal("a", ExString.Cut(ref s, ";"));
        // Cutting the last piece leaves s null. A cut on null then gives "" rather than throwing.
        Assert.Equal("b", ExString.Cut(ref s, ";"));
        Assert.Null(s);
        Assert.Equal("", ExString.Cut(ref s, 4));
        Assert.Equal("00042", 42.ToUniformString(5, '0'));
        Assert.Equal(new[] { "x", "y" }, ExString.StringToList(ExString.ListToString(new[] { "x", "y" }, ','), ','));

        var plain = new ExBuildStrListWithSplt(',', false);
        Assert.Equal("a,b", plain.ListToStr(new[] { "a", "b" }));
        // Without encoding, empty items between separators are kept: "a,,b" gives three items.
        Assert.Equal(new[] { "a", "", "b" }, plain.StrToList("a,,b"));
        var coded = new ExBuildStrListWithSplt(',', true);
        // With encoding, a separator inside an item survives the round trip: "a,1" stays one item.
        Assert.Equal(new[] { "a,1", "b" }, coded.StrToList(coded.ListToStr(new[] { "a,1", "b" })));
        var ints = new ExBuildListWithSplt<int>(';');
        Assert.Equal(new[] { 3, -4 }, ints.StrToList(ints.ListToStr(new[] { 3, -4 })));
        // An empty list round-trips to an empty list, not to one empty item.
        Assert.Empty(ints.StrToList(ints.ListToStr(new int[0])));
        Assert.Equal(new long[] { 1, long.MaxValue }, ExBuildListWithHexChar.HexStrToInt64List(ExBuildListWithHexChar.GetHexStr(new long[] { 1, long.MaxValue })));
    }

    [Fact]
    public void DatesDigitsBoundsAndMobileNumbers()
    {
        var day = new DateTime(2024, 2, 14, 10, 30, 0);
        Assert.Equal(new DateTime(2024, 2, 1), day.getFirstDateOfMonth().Date);
        // 2024 is a leap year, so the last day of February is the 29th.
        Assert.Equal(29, day.getLastDateOfMonth().Day);
        Assert.Equal(new DateTime(2024, 1, 1), day.getFirstDateOfYear().Date);
        Assert.Equal(12, day.getLastDateOfYear().Month);
        Assert.True(day.getFirstDateOfWeek() <= day && day <= day.getLastDateOfWeek());
        // With 4 the text stops at the hour. It reads yyMMdd "240214", then the separator, then
        // "10".
        Assert.Equal("240214-10", ExDateTime.DateTimeToUniformStr(day, 4, "-"));

        Assert.Equal(5, ExMath.Bound(50, 1, 5));
        // Out of range gives the fourth argument, -1, instead of clamping to 5.
        Assert.Equal(-1, ExMath.Bound(50, 1, 5, -1));
        // Digits are counted from the right, starting at 0. Digit 2 of 12345 is 3, and setting it
        // to 9 gives 12945.
        Assert.Equal(3, ExMath.GetDecimalBit(12345, 2));
        Assert.Equal(12945L, ExMath.SetDecimalBit(12345, 2, 9));
        Assert.ThrowsAny<Exception>(() => ExMath.GetDecimalBit(1, 17));

        // Spaces and the leading "0086" are removed, leaving an 11-digit number that starts with
        // 1.
        Assert.Equal("13812345678", ExCommon.GetCheckedMobileNumber(" 008613812345678 "));
        // Eleven digits starting with 2 are rejected, and so are seven digits.
        Assert.Null(ExCommon.GetCheckedMobileNumber("23812345678"));
        Assert.Null(ExCommon.GetCheckedMobileNumber("1381234"));
    }

    class Animal { public string Name { get; set; } }
    class Dog : Animal { }

    [Fact]
    public void CollectionWrappers()
    {
        var names = new List<string> { "b", "a", "c" };
        names.Sort((x, y) => string.Compare(x, y));
        Assert.Equal(new[] { "a", "b", "c" }, names.ToArray());
        // GetCopy gives a separate list, so adding to it leaves names at three items.
        IList<string> copy = ((IList<string>)names).GetCopy();
        copy.Add("d");
        Assert.Equal(3, names.Count);
        Assert.True(ExIList.ListEquals<string>(new[] { "a" }, new List<string> { "a" }));

        var wrapped = new ArrayToGIList<int>(new[] { 4, 5, 6 });
        Assert.Equal(1, wrapped.IndexOf(5));
        Assert.DoesNotContain(9, wrapped);
        // The array wrapper keeps the array's fixed size, so Add throws.
        Assert.ThrowsAny<Exception>(() => wrapped.Add(7));

        var dogs = new List<Dog> { new Dog { Name = "x" } };
        var animals = new GIListTypeChange<Dog, Animal>(dogs);
        Assert.Equal("x", animals[0].Name);
        // Adds through the Animal view land in the underlying Dog list. An Animal that is not a
        // Dog throws InvalidCastException.
        animals.Add(new Dog { Name = "y" });
        Assert.Equal(2, dogs.Count);
        Assert.Throws<InvalidCastException>(() => animals.Add(new Animal()));
        // The non-generic view converts as the generic one does.
        IList asDogs = new GIListTypeChange<Animal, Dog>(new List<Animal> { new Animal() });
        Assert.Throws<InvalidCastException>(() => asDogs[0]);
        Assert.Throws<InvalidCastException>(() => { foreach (object o in asDogs) { } });
        IList plain = GIListToIList.GetIList<Dog>(dogs);
        Assert.Equal(1, plain.IndexOf(dogs[1]));
        var up = new ExUpcastList<Animal, Dog>();
        up.Add(new Dog());
        Assert.Single(up);

        var ro = new ReadOnlyList<int>(1, 2);
        Assert.Equal(2, ro[1]);
        var dq = new DoubleQueue<int, string>();
        dq.Enqueue(1, "one");
        dq.Enqueue(2, "two");
        int n; string t;
        dq.Dequeue(out n, out t);
        Assert.Equal("1one", n + t);
        Assert.Equal(1, dq.Count);

        // Capacity is 2, so only the last two of three items remain. With true, the newest comes
        // first.
        var last = new AnchorQueue<int>(2, false);
        last.AddRange(new[] { 1, 2, 3 });
        Assert.Equal(new[] { 2, 3 }, last.ToArray());
        var newest = new AnchorQueue<int>(2, true);
        newest.AddRange(new[] { 1, 2, 3 });
        Assert.Equal(new[] { 3, 2 }, newest.ToArray());

        var kinds = new KeyClassDict<string, Animal, int>();
        kinds.Add("dog", typeof(Dog), 4);
        // The key maps to a registered type, CreateInstance builds a new object of it, and tags
        // keeps the extra value.
        Assert.IsType<Dog>(kinds.CreateInstance("dog"));
        Assert.Equal(4, kinds.tags["dog"]);
    }

    [System.Xml.Serialization.XmlRoot("Item")]
    public class Src { public int Id { get; set; } public string Name { get; set; } public long Size { get; set; } }
    [System.Xml.Serialization.XmlRoot("Item")]
    public class Dst { public int Id { get; set; } public string Name { get; set; } public int Size { get; set; } }

    public class Indexed { public int Id { get; set; } public string this[int i] { get { return "x"; } } }
    public class FixedId { public int Id { get { return 7; } } public string Name { get; set; } }

    public enum Shade { Red, Blue }
    public enum RemoteShade { Blue, Red }
    public class Node { public Shade Shade { get; set; } public Leaf Leaf { get; set; } public string Tag { get { return "n"; } } }
    public class Leaf { public Node Node { get; set; } public string Name { get; set; } public string Kind { get; set; } }
    public class RemoteNode { public RemoteShade Shade { get; set; } public RemoteLeaf Leaf { get; set; } public string Tag { get; set; } }
    public class RemoteLeaf { public RemoteNode Node { get; set; } public string Name { get; set; } public string Kind { get { return "r"; } } }

    [Fact]
    public void CopyingAndMapping()
    {
        var clone = new ExClone();
        var d = new Dst { Size = 9 };
        // Only properties that match by name and type are copied. Size is long in Src and int in
        // Dst, so d.Size stays 9 and the result reads "1n9".
        clone.CopyProperty(new Src { Id = 1, Name = "n", Size = 5 }, d);
        Assert.Equal("1n9", d.Id + d.Name + d.Size);
        // Comparison also skips Size, so only Id and Name decide the result.
        Assert.True(clone.CompProperty(new Src { Id = 1, Name = "n" }, d));
        Assert.False(clone.CompProperty(new Src { Id = 2, Name = "n" }, d));
        var indexed = new Indexed();
        // The indexer is skipped, and the ordinary Id is still copied.
        clone.CopyProperty(new Indexed { Id = 3 }, indexed);
        Assert.Equal(3, indexed.Id);
        var f = new FixedId();
        // Id has only a getter in FixedId, so it keeps 7 while Name is copied.
        clone.CopyProperty(new Src { Id = 1, Name = "m" }, f);
        Assert.Equal("7m", f.Id + f.Name);

        // Both types carry XmlRoot "Item", so one's XML can be read as the other. Size goes from
        // long 4 to int 4, and null gives null.
        Dst ws = ExWS.WSConver<Src, Dst>(new Src { Id = 3, Name = "w", Size = 4 });
        Assert.Equal("3w4", ws.Id + ws.Name + ws.Size);
        Assert.Null(ExWS.WSConver<Src, Dst>(null));

        LRTestP2 p = WSLocalRemoteTest.Test();
        Assert.Equal(1234, p.P1);
        Assert.Equal("2345", p.P2.S2);

        // Classes that refer to each other, enums of two types, and properties with only a getter.
        var lr = new WSLocalRemote();
        // Enums map by name, not by number: Shade.Blue (1) becomes RemoteShade.Blue (0). The
        // getter-only Tag "n" fills the settable remote Tag.
        RemoteNode r = lr.Convert<Node, RemoteNode>(new Node { Shade = Shade.Blue, Leaf = new Leaf { Name = "叶", Kind = "k" } });
        Assert.Equal(RemoteShade.Blue, r.Shade);
        Assert.Equal("叶n", r.Leaf.Name + r.Tag);
        // The untyped Convert finds Node as the local type of a RemoteNode on its own.
        var back = (Node)lr.Convert(r);
        Assert.Equal(Shade.Blue, back.Shade);
        Assert.Equal("叶", back.Leaf.Name);
    }

    [Fact]
    public void UrlHelpers()
    {
        // Spaces are trimmed, and the doubled trailing slash becomes one.
        Assert.Equal("http://h/a/", ExUrl.FormatPath(" http://h/a// "));
        // The service file name is kept, and its folder is replaced by the new base address.
        Assert.Equal("http://localhost/L/TestService.asmx", ExUrl.UpdateWebServiceUrl("http://localhost/L", "http://m/T/TestService.asmx"));
        Assert.Equal("http://m/T/", ExUrl.GetServicePath("http://m/T/S.asmx"));
        // A name with no slash has no folder, so the result is empty.
        Assert.Equal("", ExUrl.GetServicePath("S.asmx"));
    }
}
