/*
 * Immutable pair of an announcement button's title and link, set once in the constructor and
 * exposed read-only.
 */
namespace EvdaFen.SelbeTia.Announcement
{
    public class AnnouncementButtonData
    {
        string buttonTitle = string.Empty;
        string link = string.Empty;

        /// <summary>
        /// Link defaults to an empty string when omitted.
        /// </summary>
        public AnnouncementButtonData(string title, string link = "")
        {
            this.buttonTitle = title;
            this.link = link;
        }

        public string Title
        {
            get { return buttonTitle; }
        }

        public string Link
        {
            get { return link; }
        }
    }
}
