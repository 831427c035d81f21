/*
 * Opens helpdesk ticket pages in the default browser with fields already filled in. Each public
 * method appends a query string to the same base address and passes the result to
 * LocalSystem.DefaultBrowser.OpenURL. In that query, cpn picks the ticket category and
 * DropDownListPriority picks the priority. Subjects and other free text go through
 * HttpUtility.UrlEncode so spaces and reserved characters do not break the query. The methods
 * share no state and can be called in any order.
 */
using System;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace ValraVel
{
    public class HelpdeskLinks
    {
        /// <summary>
        /// Ticket category codes sent as the integer cpn value; only the numbers reach the page, so
        /// changing a value changes which category opens.
        /// </summary>
        private enum enCPN
        {
            ErrorInSite = 0,
            ErrorInProtector = 1,
            SuggestFeature = 2,
            GeneralQuestion = 3,
            ServiceWorkingIssue = 4,
            SubmitCrack = 101,
            SubmitRegistrator = 102,
            SubmitTestimonial = 103
        }

        /// <summary>
        /// Priority codes sent as DropDownListPriority; lower numbers are more pressing, from
        /// EMERGENCY at 1 down to Inquiry at 5.
        /// </summary>
        private enum enPriority
        {
            EMERGENCY = 1,
            Urgent = 2,
            High = 3,
            Normal = 4,
            Inquiry = 5
        }

        private const string m_stNewTicketURLBase = @"http://melrerix.example/Public/Landing/Helpdesk/Default.aspx";



        public static void SuggestFeature()
        {
            string stSubject = string.Format("{0} v{1}", Application.ProductName, Application.ProductVersion);

            StringBuilder sbURL = new StringBuilder();
            sbURL.Append(m_stNewTicketURLBase);
            // This parameter starts with '?' and every later one with '&', so it must stay the
            // first one appended.
            sbURL.Append(string.Format(@"?cpn={0}", (int)enCPN.SuggestFeature));
            sbURL.Append(string.Format(@"&DropDownListPriority={0}", (int)enPriority.Inquiry));
            sbURL.Append(string.Format(@"&TBTicketSubject={0}", HttpUtility.UrlEncode(stSubject)));

            LocalSystem.DefaultBrowser.OpenURL(sbURL.ToString());
        }



        public static void SubmitTestimonial()
        {
            string stSubject = string.Format("{0} v{1}", Application.ProductName, Application.ProductVersion);
            
            StringBuilder sbURL = new StringBuilder();
            sbURL.Append(m_stNewTicketURLBase);
            sbURL.Append(string.Format(@"?cpn={0}", (int)enCPN.SubmitTestimonial));
            sbURL.Append(string.Format(@"&DropDownListPriority={0}", (int)enPriority.Inquiry));
            sbURL.Append(string.Format(@"&TBTicketSubject={0}", HttpUtility.UrlEncode(stSubject)));

            LocalSystem.DefaultBrowser.OpenURL(sbURL.ToString());
        }



        public static void TechnicalSupport()
        {
            string stSubject = string.Format("{0} v{1}", Application.ProductName, Application.ProductVersion);

            StringBuilder sbURL = new StringBuilder();
            sbURL.Append(m_stNewTicketURLBase);
            sbURL.Append(string.Format(@"?cpn={0}", (int)enCPN.GeneralQuestion));
            sbURL.Append(string.Format(@"&DropDownListPriority={0}", (int)enPriority.Normal));
            sbURL.Append(string.Format(@"&TBTicketSubject={0}", HttpUtility.UrlEncode(stSubject)));

            LocalSystem.DefaultBrowser.OpenURL(sbURL.ToString());
        }



        /// <summary>
        /// Only the category is sent; priority and subject are left for the user to choose on the
        /// form.
        /// </summary>
        public static void SubmitRegistrator()
        {
            StringBuilder sbURL = new StringBuilder();
            sbURL.Append(m_stNewTicketURLBase);
            sbURL.Append(string.Format(@"?cpn={0}", (int)enCPN.SubmitRegistrator));

            LocalSystem.DefaultBrowser.OpenURL(sbURL.ToString());
        }



        /// <summary>
        /// Sends the caller's subject and description along with the product version and machine
        /// details read from LocalSystem, so the report arrives with its environment filled in.
        /// </summary>
        public static void ReportABug(string stSubj, string stDescription)
        {
            StringBuilder sbURL = new StringBuilder();

            sbURL.Append(m_stNewTicketURLBase);
            sbURL.Append(string.Format(@"?cpn={0}", (int)enCPN.ErrorInProtector));
            sbURL.Append(string.Format(@"&DropDownListPriority={0}", (int)enPriority.High));
            sbURL.Append(string.Format(@"&TBTicketSubject={0}", HttpUtility.UrlEncode(stSubj)));
            sbURL.Append(string.Format(@"&TBIPVersion={0}", HttpUtility.UrlEncode(string.Format(@"v{0}", Application.ProductVersion))));
            sbURL.Append(string.Format(@"&TBOSVersion={0}", HttpUtility.UrlEncode(Environment.OSVersion.ToString())));
            sbURL.Append(string.Format(@"&TBCPU_Speed={0}", HttpUtility.UrlEncode(LocalSystem.GetProcessorName())));
            sbURL.Append(string.Format(@"&TBMemory={0}", HttpUtility.UrlEncode(LocalSystem.GetTotalRAM())));
            sbURL.Append(string.Format(@"&TBDriveSpace={0}", HttpUtility.UrlEncode(LocalSystem.GetFreeSystemDriveSpace())));
            sbURL.Append(string.Format(@"&TBProblemDescription={0}", HttpUtility.UrlEncode(stDescription)));


            LocalSystem.DefaultBrowser.OpenURL(sbURL.ToString());
        }
    }
}
