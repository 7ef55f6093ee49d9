/*
 * Sends HTML notification mail about forum topics. SendNewTopicEMails and SendTopicEMails each
 * load a set of users through a typed table adapter, turn their Email column into addresses, build
 * a body holding a link to the topic page and pass everything to SendEMail. SendEMail puts every
 * recipient on Bcc and sends through an SmtpClient built from application configuration.
 */
using System;
using System.Net.Mail;
using System.Configuration;

using System.Globalization;

namespace EVTARIX.SwitcherPro.Desktop.Global
{
    public static class EMailAdapter
    {
        /// <summary>
        /// Bcc must not be null, and an empty array is not guarded here, so both callers return
        /// before calling when no user rows are found. Send is synchronous and any SMTP failure
        /// propagates to the caller.
        /// </summary>
        public static void SendEMail(MailAddress[] Bcc, string Subject, string Body)
        {
            MailMessage mail = new MailMessage();
            mail.IsBodyHtml = true;

            mail.From = new MailAddress("SwitcherPro@mail.example");
            
            // Every recipient goes on Bcc, so no one sees the other addresses.
            foreach (MailAddress address in Bcc)
            {
                mail.Bcc.Add(address);    
            }


            mail.Subject = Subject;
            mail.Body = Body;

            // The parameterless SmtpClient takes its host, port and credentials from the
            // application's mail settings configuration.
            SmtpClient sClient = new SmtpClient();

            sClient.Send(mail);

            
        }

        public static void SendNewTopicEMails(int TopicID)
        {
            EVTARIX.SwitcherPro.DataSets.UserDataSetTableAdapters.UsersTableAdapter adapter = new DataSets.UserDataSetTableAdapters.UsersTableAdapter();
            EVTARIX.SwitcherPro.DataSets.UserDataSet.UsersDataTable dtUsers = adapter.GetDataAllTopicSubscribedUsers();

            if (dtUsers.Rows.Count == 0)
                return;


            MailAddress[] addresses = new MailAddress[dtUsers.Rows.Count];

            int i = 0;
            foreach (EVTARIX.SwitcherPro.DataSets.UserDataSet.UsersRow row in dtUsers.Rows)
            {
                // A malformed or empty Email value makes the MailAddress constructor throw, which
                // aborts the whole send.
                addresses[i] = new MailAddress(row.Email);
                i++;
            }

                    
            string Subject = String.Format("New Topic is Created");

            // The link is plain concatenation, so AppURL must end with a slash; with TopicID 42
            // the href ends in Main/ForumPosts.aspx?TopicID=42. A missing AppURL setting makes
            // ToString throw.
            string Body = "New topic is created." +
            "<br/>"+ 
            "<a target='_blank' href='" + ConfigurationManager.AppSettings["AppURL"].ToString(CultureInfo.InvariantCulture) + "Main/ForumPosts.aspx?TopicID=" + TopicID.ToString(CultureInfo.InvariantCulture) + "'>" + ConfigurationManager.AppSettings["AppURL"].ToString(CultureInfo.InvariantCulture) + "Main/ForumPosts.aspx?TopicID=" + TopicID.ToString(CultureInfo.InvariantCulture) + "</a>";

            SendEMail(addresses, Subject, Body);
        }


        public static void SendTopicEMails(int TopicID)
        {
            EVTARIX.SwitcherPro.DataSets.UserDataSetTableAdapters.UsersTableAdapter adapter = new DataSets.UserDataSetTableAdapters.UsersTableAdapter();
            // Unlike the new-topic mail, recipients here come only from the users tied to this
            // TopicID.
            EVTARIX.SwitcherPro.DataSets.UserDataSet.UsersDataTable dtUsers = adapter.GetDataByTopicID(TopicID);

            if (dtUsers.Rows.Count == 0)
                return;

            
            MailAddress[] addresses = new MailAddress[dtUsers.Rows.Count];

            int i=0;
            foreach(EVTARIX.SwitcherPro.DataSets.UserDataSet.UsersRow row in dtUsers.Rows)
            {
                addresses[i] = new MailAddress(row.Email);
                i++;
            }

            
            
            string Subject = String.Format("New Comment is Added to the thread");

            string Body = "New Comment is added." +
            "<br/>" +
            "<a target='_blank' href='" + ConfigurationManager.AppSettings["AppURL"].ToString(CultureInfo.InvariantCulture) + "Main/ForumPosts.aspx?TopicID=" + TopicID.ToString(CultureInfo.InvariantCulture) + "'>" + ConfigurationManager.AppSettings["AppURL"].ToString(CultureInfo.InvariantCulture) + "Main/ForumPosts.aspx?TopicID=" + TopicID.ToString(CultureInfo.InvariantCulture) + "</a>";

            SendEMail(addresses, Subject, Body);
        }
    }
}
