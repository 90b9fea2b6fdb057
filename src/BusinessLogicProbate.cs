/*
 * Builds and sends change notifications for probate-related records: liabilities, liability
 * distributions, notices and relatives. Each Send...Alerts method reads the client name and awaits
 * an address lookup keyed by the record's table name and entry id. If the local mail address
 * string is non-empty, it then assembles an HTML body of labelled fields joined by "<br/>" tags
 * and awaits Utils.SendMail. A non-empty SMS address string separately triggers Utils.SendSMS. The
 * methods share no state beyond the record and action passed to each call.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Dynamic;
using System.Web.Mvc;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Functions
        /// <summary>
        /// Reports one ProbateLiabilities change. The action decides which audit line appears, and
        /// the mail and SMS branches are tested independently, so either, both or neither may run
        /// depending on the two address strings.
        /// </summary>
        public static async Task SendProbateLiabilitiesAlerts(ProbateLiabilities probateliabilities, CrudAction Action, string xOldRec, bool blDelete)
        {
            #region Send Email
            string strClientName; string strMailAddress; string strMailBody; string strUserEmail; string strSMSAddress; bool blMail;
            strClientName = GetClientName();

            // Both addresses start as empty strings so each test below has a defined value. The
            // lookup is awaited before either test runs.
            strMailAddress = ""; strSMSAddress = ""; await GetEmailSmsAddress(probateliabilities._TableName, probateliabilities.EntryID, strMailAddress, strSMSAddress);

            // When the address is empty, the whole body build is skipped along with the send.
            if (strMailAddress != "")
            {
                blMail = true;

                strMailBody = "TABLE NAME: ProbateLiabilities";
                strMailBody += "<br/>" + "ENTRY ID: " + probateliabilities.EntryID.ToString() + "";
                // At most one of these three lines matches. Edit and Delete both report UpdatedBy,
                // and any action other than Create, Edit or Delete adds no audit line.
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) strMailBody += "<br/>" + "Created By: " + probateliabilities.CreatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) strMailBody += "<br/>" + "Updated By: " + probateliabilities.UpdatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) strMailBody += "<br/>" + "Updated By: " + probateliabilities.UpdatedBy.ToString() + "";
                strMailBody += "<br/>" + "Probate FK: " + probateliabilities.ProbateFK.ToString() + "";
                strMailBody += "<br/>" + "Owed To: " + probateliabilities.OwedTo.ToString() + "";
                // "C" formats with the current culture's currency pattern; for example, 1234.5
                // becomes "$1,234.50" under en-US.
                strMailBody += "<br/>" + "Amount Payable: " + probateliabilities.AmountPayable.ToString("C") + "";
                // DateDue is nullable, so it is tested before .Value is read. "dd/MM/yyyy" puts
                // the zero-padded day before the month, e.g. day 5 of month 3 gives "05/03/"
                // followed by the four-digit year.
                if (probateliabilities.DateDue != null) strMailBody += "<br/>" + "Date Due: " + probateliabilities.DateDue.Value.ToString("dd/MM/yyyy") + "";
                // Optional fields are left out entirely when null rather than printed with an
                // empty value.
                if (probateliabilities.Notes != null) strMailBody += "<br/>" + "Notes: " + probateliabilities.Notes + "";
                if (probateliabilities.ProbateAttachmentFK != null) strMailBody += "<br/>" + "Probate Attachment FK: " + probateliabilities.ProbateAttachmentFK.Value.ToString("C") + "";
                if (probateliabilities.SysRef != null) strMailBody += "<br/>" + "Sys Ref: " + probateliabilities.SysRef + "";

                strUserEmail = strMailAddress;
                // The looked-up address is the first argument and the current user's email,
                // awaited inline, is the second. The subject is the upper-cased client name plus a
                // table label, e.g. a client name "north" gives "NORTH ERP - Probate Liabilities "
                // with a trailing space.
                await Utils.SendMail(strUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", strMailBody, strClientName.ToUpper() + " ERP - Probate Liabilities ", blMail, "", new string[] { });
            }

            // Checked after and apart from the mail branch, so an SMS can go out whether or not a
            // mail was built.
            if (strSMSAddress != "")
            {
                //Call to SMS service goes Here...
                await Utils.SendSMS(strSMSAddress, strClientName + " ERP: Probate Liabilities record added.", "", "83328", "", "");
            }

            #endregion
        }

        public static async Task ProbateLiabilitiesDistributionActions(ProbateLiabilitiesDistribution probateliabilitiesdistribution, CrudAction Action)
        {
        }

        /// <summary>
        /// Same flow as the liabilities alert, for a row carrying a liabilities FK, a relatives FK
        /// and an AmountDue.
        /// </summary>
        public static async Task SendProbateLiabilitiesDistributionAlerts(ProbateLiabilitiesDistribution probateliabilitiesdistribution, CrudAction Action, string xOldRec, bool blDelete)
        {
            #region Send Email
            string strClientName; string strMailAddress; string strMailBody; string strUserEmail; string strSMSAddress; bool blMail;
            strClientName = GetClientName();

            // The same pre-cleared pair of address strings decides both branches below.
            strMailAddress = ""; strSMSAddress = ""; await GetEmailSmsAddress(probateliabilitiesdistribution._TableName, probateliabilitiesdistribution.EntryID, strMailAddress, strSMSAddress);

            if (strMailAddress != "")
            {
                blMail = true;

                strMailBody = "TABLE NAME: Probate Liabilities Distribution";
                strMailBody += "<br/>" + "ENTRY ID: " + probateliabilitiesdistribution.EntryID.ToString() + "";
                // Only one audit line is added, chosen by the action exactly as in the liabilities
                // alert.
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) strMailBody += "<br/>" + "Created By: " + probateliabilitiesdistribution.CreatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) strMailBody += "<br/>" + "Updated By: " + probateliabilitiesdistribution.UpdatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) strMailBody += "<br/>" + "Updated By: " + probateliabilitiesdistribution.UpdatedBy.ToString() + "";
                strMailBody += "<br/>" + "Probate Liabilities FK: " + probateliabilitiesdistribution.ProbateLiabilitiesFK.ToString() + "";
                strMailBody += "<br/>" + "Probate Relatives FK: " + probateliabilitiesdistribution.ProbateRelativesFK.ToString() + "";
                // AmountDue uses the same culture-dependent currency format as AmountPayable.
                strMailBody += "<br/>" + "Amount Due: " + probateliabilitiesdistribution.AmountDue.ToString("C") + "";
                if (probateliabilitiesdistribution.SysRef != null) strMailBody += "<br/>" + "Sys Ref: " + probateliabilitiesdistribution.SysRef + "";

                strUserEmail = strMailAddress;
                // The subject label here is "Probate Liabilities Distribution", which the mail
                // shares with the TABLE NAME heading.
                await Utils.SendMail(strUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", strMailBody, strClientName.ToUpper() + " ERP - Probate Liabilities Distribution ", blMail, "", new string[] { });
            }

            if (strSMSAddress != "")
            {
                //Call to SMS service goes here...
                await Utils.SendSMS(strSMSAddress, strClientName + " ERP: Probate Liabilities Distribution record added.", "", "83328", "", "");
            }

            #endregion
        }

        public static async Task ProbateNoticeActions(ProbateNotice probatenotice, CrudAction Action)
        {
        }

        /// <summary>
        /// Notice alert. Unlike the other alerts, every field except SysRef is printed without a
        /// null test.
        /// </summary>
        public static async Task SendProbateNoticeAlerts(ProbateNotice probatenotice, CrudAction Action, string xOldRec, bool blDelete)
        {
            #region Send Email
            string strClientName; string strMailAddress; string strMailBody; string strUserEmail; string strSMSAddress; bool blMail;
            strClientName = GetClientName();

            // The lookup again keys on the notice's own table name and entry id.
            strMailAddress = ""; strSMSAddress = ""; await GetEmailSmsAddress(probatenotice._TableName, probatenotice.EntryID, strMailAddress, strSMSAddress);

            if (strMailAddress != "")
            {
                blMail = true;

                strMailBody = "TABLE NAME: Probate Notice";
                strMailBody += "<br/>" + "ENTRY ID: " + probatenotice.EntryID.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) strMailBody += "<br/>" + "Created By: " + probatenotice.CreatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) strMailBody += "<br/>" + "Updated By: " + probatenotice.UpdatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) strMailBody += "<br/>" + "Updated By: " + probatenotice.UpdatedBy.ToString() + "";
                strMailBody += "<br/>" + "Probate FK: " + probatenotice.ProbateFK.ToString() + "";
                // DatePublished is formatted directly with a format string, which the language
                // only allows on a non-nullable DateTime. It uses the same day/month/year order as
                // DateDue.
                strMailBody += "<br/>" + "Date Published: " + probatenotice.DatePublished.ToString("dd/MM/yyyy") + "";
                strMailBody += "<br/>" + "News Paper FK: " + probatenotice.NewsPaperFK.ToString() + "";
                // Printed unconditionally, so this value must be present on every notice that
                // reaches this line.
                strMailBody += "<br/>" + "Probate Attachment FK: " + probatenotice.ProbateAttachmentFK.ToString() + "";
                if (probatenotice.SysRef != null) strMailBody += "<br/>" + "Sys Ref: " + probatenotice.SysRef + "";

                strUserEmail = strMailAddress;
                // The mail is sent to the looked-up address with the current user's email as the
                // second argument, under the subject "ERP - Probate Notice ".
                await Utils.SendMail(strUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", strMailBody, strClientName.ToUpper() + " ERP - Probate Notice ", blMail, "", new string[] { });
            }

            if (strSMSAddress != "")
            {
                //Call to SMS service goes here...
                await Utils.SendSMS(strSMSAddress, strClientName + " ERP: Probate Notice record added.", "", "83328", "", "");
            }

            #endregion
        }

        public static async Task ProbateRelativesActions(ProbateRelatives proberelatives, CrudAction Action)
        {
        }

        /// <summary>
        /// Relatives alert. The mail heading and subject say "Probate Relation", while the SMS text
        /// says "Probate Relative".
        /// </summary>
        public static async Task SendProbateRelativesAlerts(ProbateRelatives proberelatives, CrudAction Action, string xOldRec, bool blDelete)
        {
            #region Send Email
            string strClientName; string strMailAddress; string strMailBody; string strUserEmail; string strSMSAddress; bool blMail;
            strClientName = GetClientName();

            // Lookup keyed by this relatives record's table name and entry id, awaited before
            // either branch.
            strMailAddress = ""; strSMSAddress = ""; await GetEmailSmsAddress(proberelatives._TableName, proberelatives.EntryID, strMailAddress, strSMSAddress);

            if (strMailAddress != "")
            {
                blMail = true;

                strMailBody = "TABLE NAME: Probate Relation";
                strMailBody += "<br/>" + "ENTRY ID: " + proberelatives.EntryID.ToString() + "";
                // Create adds CreatedBy, while Edit and Delete add UpdatedBy.
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) strMailBody += "<br/>" + "Created By: " + proberelatives.CreatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) strMailBody += "<br/>" + "Updated By: " + proberelatives.UpdatedBy.ToString() + "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) strMailBody += "<br/>" + "Updated By: " + proberelatives.UpdatedBy.ToString() + "";
                strMailBody += "<br/>" + "Probate FK: " + proberelatives.ProbateFK.ToString() + "";
                // The three FK lines always appear, whereas Notes and SysRef below are omitted
                // when null.
                strMailBody += "<br/>" + "Noncorporate FK: " + proberelatives.NoncorporateFK.ToString() + "";
                strMailBody += "<br/>" + "Relation Type FK: " + proberelatives.RelationTypeFK.ToString() + "";
                if (proberelatives.Notes != null) strMailBody += "<br/>" + "Notes: " + proberelatives.Notes + "";
                if (proberelatives.SysRef != null) strMailBody += "<br/>" + "Sys Ref: " + proberelatives.SysRef + "";

                strUserEmail = strMailAddress;
                // Same send pattern as the other alerts, with the upper-cased client name prefixed
                // to the subject.
                await Utils.SendMail(strUserEmail, await CommonBusinessLogic.GetUserEmail(), "", "", strMailBody, strClientName.ToUpper() + " ERP - Probate Relation ", blMail, "", new string[] { });
            }

            // The SMS text uses the plain client name, not the upper-cased form used in the mail
            // subject.
            if (strSMSAddress != "")
            {
                //Call to SMS service goes here...
                await Utils.SendSMS(strSMSAddress, strClientName + " ERP: Probate Relative record added.", "", "83328", "", "");
            }

            #endregion
        }

        public static async Task ProbateRoleActions(ProbateRole proberole, CrudAction Action)
        {
        }
        #endregion
    }
}
