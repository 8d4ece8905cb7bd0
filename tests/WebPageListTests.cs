/*
 * Checks WebPageList with xunit facts: the saved line format and reading it back, exceptions for
 * malformed lines, clone independence, which entries Remove takes with and without time
 * comparison, and the ContainsPage overloads. The shared pages A and B differ in address, title
 * and time, so every fact can tell them apart.
 */
using System;
using System.Collections.Specialized;
using SmartNet_Browser;
using Xunit;

public class WebPageListTests
{
    /// <summary>
    /// Time.ToString() follows the current culture, so the expected saved lines depend on the
    /// culture running the tests.
    /// </summary>
    private static readonly DateTime Time = new DateTime(2026, 12, 1, 9, 30, 0);
    private static readonly WebPage A = new WebPage("http://a.example/", "A", Time);
    private static readonly WebPage B = new WebPage("http://b.example/", "B", Time.AddMinutes(5));

    [Fact]
    public void SaveWritesTitleAddressAndTimeWithSeparatorInTitleAsSpace()
    {
        WebPageList list = new WebPageList(new WebPage[] { A, new WebPage("http://c.example/", "x>y", Time) });
        StringCollection lines = list.ToStringCollection();
        Assert.Equal(2, lines.Count);
        // Each line is title, address and time joined by '>', in list order, and a '>' inside a
        // title is written as a space.
        Assert.Equal("A>http://a.example/>" + Time.ToString(), lines[0]);
        Assert.Equal("x y>http://c.example/>" + Time.ToString(), lines[1]);
    }

    [Fact]
    public void LoadReadsBackWhatWasSaved()
    {
        WebPageList loaded = WebPageList.FromStringCollection(new WebPageList(new WebPage[] { A, B }).ToStringCollection());
        Assert.Equal(2, loaded.Count);
        AssertSamePage(A, loaded[0]);
        AssertSamePage(B, loaded[1]);
    }

    /// <summary>
    /// Loading creates new WebPage objects, so pages are compared field by field; Time has whole
    /// seconds, which the default time text keeps.
    /// </summary>
    private static void AssertSamePage(WebPage expected, WebPage actual)
    {
        Assert.Equal(expected.GetURL(), actual.GetURL());
        Assert.Equal(expected.GetNom(), actual.GetNom());
        Assert.Equal(expected.GetVisitDateTime(), actual.GetVisitDateTime());
    }

    [Fact]
    public void LoadThrowsOnShortLineOrUnreadableTime()
    {
        StringCollection shortLine = new StringCollection();
        shortLine.Add("A>http://a.example/");
        // A line with only two fields raises IndexOutOfRangeException, while a third field that is
        // not a time raises FormatException.
        Assert.Throws<IndexOutOfRangeException>(() => WebPageList.FromStringCollection(shortLine));
        StringCollection badTime = new StringCollection();
        badTime.Add("A>http://a.example/>not a time");
        Assert.Throws<FormatException>(() => WebPageList.FromStringCollection(badTime));
    }

    [Fact]
    public void CloneLeavesOriginalUnchanged()
    {
        WebPageList list = new WebPageList(new WebPage[] { A, B });
        WebPageList copy = list.Clone();
        // Removing A and adding it again moves it to the end of the copy only, which shows that
        // order and contents are not shared.
        copy.Remove(A, false);
        copy.Add(A);
        Assert.Equal(new WebPage[] { B, A }, copy);
        Assert.Equal(new WebPage[] { A, B }, list);
    }

    [Fact]
    public void RemoveTakesEveryEntryWithSameAddressAndTitle()
    {
        WebPage laterA = new WebPage(A.GetURL(), A.GetNom(), Time.AddHours(1));
        WebPage otherTitle = new WebPage(A.GetURL(), "Other", Time);
        WebPageList list = new WebPageList(new WebPage[] { A, B, laterA, otherTitle });
        // The probe is a day later, and with false that time is ignored: both A entries go, the
        // same address under another title stays, and the call returns true.
        Assert.True(list.Remove(new WebPage(A.GetURL(), A.GetNom(), Time.AddDays(1)), false));
        Assert.Equal(new WebPage[] { B, otherTitle }, list);
    }

    [Fact]
    public void RemoveWithCompareDateTakesOnlyEntriesWithEqualTime()
    {
        WebPage laterA = new WebPage(A.GetURL(), A.GetNom(), Time.AddHours(1));
        WebPageList list = new WebPageList(new WebPage[] { A, B, laterA });
        // With true only the entry whose time equals the probe's is removed, so laterA stays.
        list.Remove(new WebPage(A.GetURL(), A.GetNom(), Time), true);
        Assert.Equal(new WebPage[] { B, laterA }, list);
    }

    [Fact]
    public void ContainsPageFindsPageByEachOverload()
    {
        WebPageList list = new WebPageList(new WebPage[] { A, B });
        Assert.True(list.ContainsPage("http://b.example/"));
        Assert.True(list.ContainsPage("http://b.example/", "B"));
        Assert.True(list.ContainsPage("http://b.example/", "B", Time.AddMinutes(5)));
    }

    [Fact]
    public void ContainsPageIsFalseWhenOneComparedFieldDiffers()
    {
        WebPageList list = new WebPageList(new WebPage[] { A, B });
        Assert.False(list.ContainsPage("http://c.example/"));
        Assert.False(list.ContainsPage("http://a.example/", "B"));
        // A one-second difference in time makes the three-argument form false.
        Assert.False(list.ContainsPage("http://a.example/", "A", Time.AddSeconds(1)));
    }
}
