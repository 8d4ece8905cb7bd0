using System;

namespace SmartNet_Browser
{
    /// <summary>
    /// One visited page of the history: its address, its title and the time of the visit.
    /// </summary>
    public class WebPage
    {
        private string url;
        private string nom;
        private DateTime visitDateTime;

        public WebPage(string url, string nom, DateTime visitDateTime)
        {
            this.url = url;
            this.nom = nom;
            this.visitDateTime = visitDateTime;
        }

        public string GetURL()
        {
            return url;
        }

        public string GetNom()
        {
            return nom;
        }

        public DateTime GetVisitDateTime()
        {
            return visitDateTime;
        }
    }
}
