/*
 * Holds WebPage entries and converts them to and from a StringCollection, one line per page with
 * title, URL and visit time joined by '>'. Removal and lookup match pages by URL and title, and
 * can also require an exact visit time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace SmartNet_Browser
{
    public class WebPageList : List<WebPage>
    {
        public WebPageList() : base() { }

        public WebPageList(int capacity)
            : base(capacity)
        {
        }

        public WebPageList(IEnumerable<WebPage> collection)
            : base(collection)
        {
        }

        public StringCollection ToStringCollection()
        {
            StringCollection str = new StringCollection();
            foreach (WebPage page in this)
            {
                // Any '>' in the title becomes a space so that FromStringCollection can split the
                // line into its three fields, e.g. title "A>B" is stored as "A B>url>time".
                str.Add(page.GetNom().Replace(">", " ") + ">" + page.GetURL() + ">" + page.GetVisitDateTime().ToString());
            }
            return str;
        }

        public WebPageList Clone()
        {
            // The new list holds the same WebPage references, so only the list itself is copied.
            return new WebPageList(this);
        }

        public bool Remove(WebPage item, bool compareDate)
        {
            // The loop runs over a copy because removing from a List while enumerating it throws;
            // this way every matching entry, duplicates included, is removed.
            WebPageList copy = new WebPageList();
            foreach (WebPage page in this)
            {
                copy.Add(page);
            }
            foreach (WebPage page in copy)
            {
                if (page.GetURL() == item.GetURL() & page.GetNom() == item.GetNom())
                {
                    if (compareDate)
                    {
                        if (DateTime.Compare(page.GetVisitDateTime(), item.GetVisitDateTime()) == 0)
                            base.Remove(page);
                    }
                    else
                    {
                        base.Remove(page);
                    }
                }
            }
            // The result is true whether or not any page matched.
            return true;
        }

        public static WebPageList FromStringCollection(StringCollection collection)
        {
            WebPageList list = new WebPageList();
            string[] strs;
            DateTime visitTime;
            foreach (string strln in collection)
            {
                // Field 0 is the title, 1 the URL and 2 the visit time, matching
                // ToStringCollection; the WebPage constructor takes the URL first.
                strs = strln.Split('>');
                string url = strs[1];
                string nom = strs[0];
                visitTime = DateTime.Parse(strs[2]);
                list.Add(new WebPage(url, nom, visitTime));
            }
            return list;
        }

        /// <summary>
        /// Returns at the first page with this URL; an empty list gives false.
        /// </summary>
        public bool ContainsPage(string url)
        {
            foreach (WebPage page in this)
            {
                if (page.GetURL() == url)
                    return true;
            }
            return false;
        }

        public bool ContainsPage(string url, string title)
        {
            foreach (WebPage page in this)
            {
                if (page.GetURL() == url & page.GetNom() == title)
                    return true;
            }
            return false;
        }

        public bool ContainsPage(string url, string title, DateTime visitDateTime)
        {
            foreach (WebPage page in this)
            {
                // The visit time must be exactly equal, not just the same day.
                if (page.GetURL() == url & page.GetNom() == title & DateTime.Compare(page.GetVisitDateTime(), visitDateTime) == 0)
                    return true;
            }
            return false;
        }
    }
}
