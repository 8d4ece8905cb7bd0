/*
 * Builds a three-entry history, prints its saved lines and the list read back from them, tries
 * each ContainsPage overload, then removes an entry and prints the history beside a clone taken
 * before the removal.
 */
using System;
using System.Collections.Specialized;
using SmartNet_Browser;

class Program
{
    static void Print(string caption, WebPageList list)
    {
        Console.WriteLine(caption);
        foreach (WebPage page in list)
        {
            Console.WriteLine("  " + page.GetNom() + " | " + page.GetURL() + " | " + page.GetVisitDateTime());
        }
    }

    static void Main()
    {
        DateTime time = new DateTime(2026, 12, 1, 9, 30, 0);
        WebPageList history = new WebPageList();
        history.Add(new WebPage("http://a.example/", "Page A", time));
        // The title holds the '>' separator, so its saved line shows a space there instead.
        history.Add(new WebPage("http://b.example/", "Page <B>", time.AddMinutes(5)));
        history.Add(new WebPage("http://a.example/", "Page A", time.AddHours(1)));

        StringCollection lines = history.ToStringCollection();
        Console.WriteLine("Saved lines:");
        foreach (string line in lines)
        {
            Console.WriteLine("  " + line);
        }
        Print("Loaded back:", WebPageList.FromStringCollection(lines));

        Console.WriteLine("ContainsPage(url): " + history.ContainsPage("http://b.example/"));
        // False, because b.example/ is stored only under the title Page <B>.
        Console.WriteLine("ContainsPage(url, title): " + history.ContainsPage("http://b.example/", "Page A"));
        Console.WriteLine("ContainsPage(url, title, time): " + history.ContainsPage("http://a.example/", "Page A", time));

        WebPageList copy = history.Clone();
        // With false the time is ignored, so both Page A entries are removed, while the clone
        // keeps all three.
        history.Remove(new WebPage("http://a.example/", "Page A", time), false);
        Print("After Remove of Page A:", history);
        Print("Clone taken before:", copy);
    }
}
