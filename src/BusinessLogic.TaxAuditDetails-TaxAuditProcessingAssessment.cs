/*
 * Sends email and SMS notifications after a tax audit detail, processing step or processing
 * assessment record is created, edited or deleted. Each method asks Utils.GetEmailSmsAddress for
 * the recipients registered against the record's table name and EntryID. It then builds an HTML
 * body from the record's fields, passing free text through HtmlEncode, and mails it with the
 * current user's address as the second recipient argument. A fixed SMS follows whenever a phone
 * number comes back. The processing method also queries every processing step of the same audit
 * and writes separately to the staff member assigned on the newest step.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email and the SMS are decided independently, so a record can trigger either one,
        /// both or neither.
        /// </summary>
        public static async Task NotifyTaxAuditDetails(TaxAuditDetails _TaxAuditDetails, Utils.CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            string toemailAddress = "";
            string tophone = "";

            (toemailAddress, tophone) = await Utils.GetEmailSmsAddress(_TaxAuditDetails._TableName, _TaxAuditDetails.EntryID, toemailAddress, tophone);

            // An empty address means no email is built at all; the phone check further down still
            // runs.
            if (toemailAddress != "")
            {
                string bodyOfMail = "";
                bodyOfMail = "<b>TYPE:</b> Tax Audit Details" + "<br/>";

                bodyOfMail = bodyOfMail + "<b>RECORD ID:</b> " + _TaxAuditDetails.EntryID + "<br/>";

                // At most one "BY" line is added: Create reports CreatedBy, while Edit and Delete
                // both report UpdatedBy. Any other action adds no such line.
                if (_CrudAction == Utils.CrudAction.Create)
                    bodyOfMail = bodyOfMail + "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.CreatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    bodyOfMail = bodyOfMail + "<b>EDITED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.UpdatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    bodyOfMail = bodyOfMail + "<b>DELETED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.UpdatedBy) + "<br/>";

                // Foreign keys are appended as they are, without HtmlEncode, unlike the free-text
                // fields.
                bodyOfMail = bodyOfMail + "<b>TAX AUDIT:</b> " + _TaxAuditDetails.TaxAuditFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>INCOME SOURCE:</b> " + _TaxAuditDetails.IncomeSourceFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>TAXABLE ITEM:</b> " + _TaxAuditDetails.TaxableItemFK + "<br/>";

                // CurrencyName is read through the CurrencyCurrencyFK navigation property, so that
                // property must be loaded whenever CurrencyFK is set, or this line throws a
                // NullReferenceException.
                if (_TaxAuditDetails.CurrencyFK != null)
                    bodyOfMail = bodyOfMail + "<b>CURRENCY:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.CurrencyFK) + ' ' + HttpUtility.HtmlEncode(_TaxAuditDetails.CurrencyCurrencyFK.CurrencyName) + "<br/>";

                // "N" formats with group separators and two decimals in the current culture, so
                // 1234.5 becomes "1,234.50" under an English culture.
                bodyOfMail = bodyOfMail + "<b>TAXABLE AMOUNT:</b> " + _TaxAuditDetails.TaxableAmount.ToString("N") + "<br/>";
                bodyOfMail = bodyOfMail + "<b>TAX AMOUNT:</b> " + _TaxAuditDetails.TaxPayableAmount.ToString("N") + "<br/>";
                // The custom pattern puts the day first; in .NET the "/" is replaced by the
                // current culture's date separator.
                bodyOfMail = bodyOfMail + "<b>DUE DATE:</b> " + _TaxAuditDetails.PayableDueDate.ToString("dd/MM/yyyy") + "<br/>";
                // Comments is written even when Notes is null, in which case the label is followed
                // by nothing.
                bodyOfMail = bodyOfMail + "<b>COMMENTS:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.Notes) + "<br/>";
                

                // Only added when BillDetailsFK has a value, because .Value would throw on an
                // empty nullable.
                if (_TaxAuditDetails.BillDetailsFK != null)
                    bodyOfMail = bodyOfMail + "<b>TAXPAYER FILE:</b> " + _TaxAuditDetails.BillDetailsFK.Value.ToString("N") + "<br/>";

                if (_TaxAuditDetails.SysRef != null)
                    bodyOfMail = bodyOfMail + "<b>REFERENCE NO:</b> " + HttpUtility.HtmlEncode(_TaxAuditDetails.SysRef) + "<br/>";

                // The looked-up address goes in the first SendMail argument and the current user's
                // address in the second.
                string cc = toemailAddress;
                string bcc = await CommonBusinessLogic.GetUserEmail();
                
                await Utils.SendMail(cc, bcc, "", "", bodyOfMail, @" HTS NOTIFICATION | " + clientName.ToUpper() + " SYSTEM | ", true, "", new string[0]);
                cc = null;
                bcc = null;
                bodyOfMail = null;

            }

            // The SMS text is fixed and carries no field from the record, only the client name.
            if (tophone != "")
            {
                await Utils.SendSMS(tophone, @"HTS NOTIFICATION | " + clientName + @" SYSTEM | AUDIT CHARGES CHANGE", "", "NOTIFIER", "", "");
            }
        }

        /// <summary>
        /// Builds the same kind of summary for a processing step, then attaches the audit's step
        /// history and mails the assigned staff member.
        /// </summary>
        public static async Task NotifyTaxAuditProcessing(TaxAuditProcessing _TaxAuditProcessing, Utils.CrudAction _CrudAction, string reAssignedTo, bool emailNotice)
        {
            string clientName = Utils.GetClientName();
            string toemailAddress = "";
            string tophone = "";

            (toemailAddress, tophone) = await Utils.GetEmailSmsAddress(_TaxAuditProcessing._TableName, _TaxAuditProcessing.EntryID, toemailAddress, tophone);

            if (toemailAddress != "")
            {
                string bodyOfMail = "";
                bodyOfMail = "<b>TYPE:</b> Tax Audit Processing Assessment" + "<br/>";

                bodyOfMail = bodyOfMail + "<b>RECORD ID:</b> " + _TaxAuditProcessing.EntryID + "<br/>";

                if (_CrudAction == Utils.CrudAction.Create)
                    bodyOfMail = bodyOfMail + "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.CreatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    bodyOfMail = bodyOfMail + "<b>EDITED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.UpdatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    bodyOfMail = bodyOfMail + "<b>DELETED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.UpdatedBy) + "<br/>";

                bodyOfMail = bodyOfMail + "<b>TAX AUDIT:</b> " + _TaxAuditProcessing.TaxAuditFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>ACTION:</b> " + _TaxAuditProcessing.TaxAuditProcessingActionFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>ACTIONED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.ActionBy) + "<br/>";
                bodyOfMail = bodyOfMail + "<b>DATE STARTED:</b> " + _TaxAuditProcessing.DateStarted.ToString("dd/MM/yyyy") + "<br/>";

                // DateCompleted, Notes and SysRef are optional here and are left out entirely when
                // null.
                if (_TaxAuditProcessing.DateCompleted != null)
                    bodyOfMail = bodyOfMail + "<b>DATE COMPLETED:</b> " + _TaxAuditProcessing.DateCompleted.Value.ToString("dd/MM/yyyy") + "<br/>";

                if (_TaxAuditProcessing.Notes != null)
                    bodyOfMail = bodyOfMail + "<b>COMMENTS:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.Notes) + "<br/>";

                if (_TaxAuditProcessing.SysRef != null)
                    bodyOfMail = bodyOfMail + "<b>REFERENCE NO:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessing.SysRef) + "<br/>";

                // Lists every processing step of the same audit with its action description and,
                // through the left join, the assigned staff's rank and email. Steps with no
                // matching staff still appear, with empty staff columns. The audit key is written
                // into the SQL text directly.
                string sqlMail = "";
                sqlMail += @" SELECT T.EntryID as TaxAuditID, T.TaxpayerName, ";
                sqlMail += @"   T.TIN, T.AuditSource SOURCE, P.[EntryID], ";
                sqlMail += @"   P.[TaxAuditProcessingActionFK] Action_ID, PA.[Description] [Action], ";
                sqlMail += @"   P.[ActionBy] ActionBy, P.[Notes] Comments, ";
                sqlMail += @"   P.AssignedTo ASSIGNED_TO_ID, S.StaffRank, S.EmailAddress FROM Tbl_TaxAuditProcessing P ";
                sqlMail = sqlMail + @"   INNER JOIN Tbl_TaxAudit T ON T.EntryID = P.TaxAuditFK AND P.[TaxAuditFK] = " + _TaxAuditProcessing.TaxAuditFK + " ";
                sqlMail += @"	INNER JOIN Tbl_TaxAuditProcessingAction PA ON PA.EntryID = P.TaxAuditProcessingActionFK  ";
                sqlMail += @"   LEFT OUTER JOIN tbl_Staff S ON S.EntryID = P.AssignedTo ";
                // Newest step first, so row 0 of the result is the latest action on this audit.
                sqlMail += @"  ORDER BY P.[EntryID] DESC ";

                DataTable dtMail = await Utils.GetDTAsync(sqlMail, false, "", "");

                // A null table is treated the same as an empty one.
                if (dtMail == null || dtMail.Rows.Count == 0)
                {
                    bodyOfMail += @" No such record </br>";
                }
                else
                {
                    bodyOfMail += @"<b>header</b>";
                    bodyOfMail += Utils.HtmlTableFromDataTable(dtMail, "", "");
                }
                //GET IF EXISTS TO EMAIL ADDRESS - PHONE ONLY FOR STAFF ALLOCATION
                string sqlMail_ = sqlMail.Replace("P.[Notes] Comments,", "P.[Notes] Comments, ");

                // The replacement only adds a space after the Comments column, so this second
                // query returns the same rows as the first.
                DataTable dtMail_ = await Utils.GetDTAsync(sqlMail_, false, "", "");

                // With any rows present, the table is appended a second time under "ASSIGNED TO"
                // and a separate mail goes to the staff member on row 0.
                if (dtMail_ == null || dtMail_.Rows.Count == 0)
                {
                    bodyOfMail += "";
                }
                else
                {
                    bodyOfMail += "<b>ASSIGNED TO:</b> <br/>";
                    bodyOfMail += Utils.HtmlTableFromDataTable(dtMail_, "", "");

                    //SENDING MAIL TO ASSIGNED PERSON HERE
                    string assignedBody = "";
                    assignedBody += @"<b>Hi,</b><br/>A tax audit action has been assigned to you, see below.<br/>";
                    assignedBody = assignedBody + "<b>TAX AUDIT:</b> " + _TaxAuditProcessing.TaxAuditFK + "<br/>";
                    // ASSIGNED_TO_ID holds the staff key from P.AssignedTo, not a name. A database
                    // null comes back as DBNull, whose ToString gives an empty string, so the "?."
                    // never triggers on these values.
                    assignedBody = assignedBody + "<b>ASSIGNED TO:</b> " + HttpUtility.HtmlEncode(dtMail_.Rows[0]["ASSIGNED_TO_ID"]?.ToString()) + "<br/>";
                    assignedBody = assignedBody + "<b>RANK:</b> " + HttpUtility.HtmlEncode(dtMail_.Rows[0]["StaffRank"]?.ToString()) + "<br/>";
                    assignedBody += @"<br/>Thank you.<br/>";

                    // An empty EmailAddress, including a step whose AssignedTo matched no staff
                    // row, sends this mail to "NOTIFIER" instead.
                    string assignedEmail = dtMail_.Rows[0]["EmailAddress"].ToString() == "" ? "NOTIFIER" : dtMail_.Rows[0]["EmailAddress"].ToString();
                    string assignedBcc = await CommonBusinessLogic.GetUserEmail();
                    // The newest step's Comments value goes in the third SendMail argument. This
                    // call passes null for the last two arguments, where the other calls pass ""
                    // and an empty array.
                    await Utils.SendMail(assignedEmail, assignedBcc, dtMail_.Rows[0][@"Comments"].ToString(), "", assignedBody, @" HTS NOTIFICATION | " + clientName.ToUpper() + @" SYSTEM  | " + dtMail_.Rows[0][@"StaffRank"]?.ToString(), true, null, null);
                    assignedEmail = null;
                    assignedBcc = null;
                    assignedBody = null;
                }

                // The general notification is sent only after the assigned-staff mail, so a
                // failure there stops this send.
                string cc = toemailAddress;
                string bcc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(cc, bcc, "", "", bodyOfMail, @" HTS NOTIFICATION | " + clientName.ToUpper() + @" SYSTEM | ", true, "", new string[0]);

                cc = null;
                bcc = null;
                bodyOfMail = null;
                sqlMail = null;
                dtMail = null;
            }

            // The SMS is checked apart from the email branch, so it still goes out when no email
            // address was found.
            if (tophone != "")
            {
                await Utils.SendSMS(tophone, @"HTS NOTIFICATION | " + clientName + @" SYSTEM | AUDIT ACTION", "", "NOTIFIER", "", "");
            }
        }

        /// <summary>
        /// Same layout as the tax audit details notification, except that it links to
        /// TaxAuditProcessingFK instead of TaxAuditFK. Its TYPE label matches the processing
        /// method's, so that label alone does not tell the two mails apart.
        /// </summary>
        public static async Task NotifyTaxAuditProcessingAssessment(TaxAuditProcessingAssessment _TaxAuditProcessingAssessment, Utils.CrudAction _CrudAction, string reAssignedTo, bool emailNotice)
        {
            string clientName = Utils.GetClientName();
            string toemailAddress = "";
            string tophone = "";

            (toemailAddress, tophone) = await Utils.GetEmailSmsAddress(_TaxAuditProcessingAssessment._TableName, _TaxAuditProcessingAssessment.EntryID, toemailAddress, tophone);

            if (toemailAddress != "")
            {
                string bodyOfMail = "";
                bodyOfMail = "<b>TYPE:</b> Tax Audit Processing Assessment" + "<br/>";

                bodyOfMail = bodyOfMail + "<b>RECORD ID:</b> " + _TaxAuditProcessingAssessment.EntryID + "<br/>";

                if (_CrudAction == Utils.CrudAction.Create)
                    bodyOfMail = bodyOfMail + "<b>CREATED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.CreatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    bodyOfMail = bodyOfMail + "<b>EDITED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.UpdatedBy) + "<br/>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    bodyOfMail = bodyOfMail + "<b>DELETED BY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.UpdatedBy) + "<br/>";

                bodyOfMail = bodyOfMail + "<b>TAX AUDIT PROCESSING:</b> " + _TaxAuditProcessingAssessment.TaxAuditProcessingFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>INCOME SOURCE:</b> " + _TaxAuditProcessingAssessment.IncomeSourceFK + "<br/>";
                bodyOfMail = bodyOfMail + "<b>TAXABLE ITEM:</b> " + _TaxAuditProcessingAssessment.TaxableItemFK + "<br/>";

                // As above, CurrencyCurrencyFK must be loaded whenever CurrencyFK is set.
                if (_TaxAuditProcessingAssessment.CurrencyFK != null)
                    bodyOfMail = bodyOfMail + "<b>CURRENCY:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.CurrencyFK) + ' ' + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.CurrencyCurrencyFK.CurrencyName) + "<br/>";

                bodyOfMail = bodyOfMail + "<b>TAXABLE AMOUNT:</b> " + _TaxAuditProcessingAssessment.TaxableAmount.ToString("N") + "<br/>";
                bodyOfMail = bodyOfMail + "<b>TAX AMOUNT:</b> " + _TaxAuditProcessingAssessment.TaxPayableAmount.ToString("N") + "<br/>";
                bodyOfMail = bodyOfMail + "<b>DUE DATE:</b> " + _TaxAuditProcessingAssessment.PayableDueDate.ToString("dd/MM/yyyy") + "<br/>";
                bodyOfMail = bodyOfMail + "<b>COMMENTS:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.Notes) + "<br/>";
                
                if (_TaxAuditProcessingAssessment.BillDetailsFK != null)
                    bodyOfMail = bodyOfMail + "<b>TAXPAYER FILE:</b> " + _TaxAuditProcessingAssessment.BillDetailsFK.Value.ToString("N") + "<br/>";

                if (_TaxAuditProcessingAssessment.SysRef != null)
                    bodyOfMail = bodyOfMail + "<b>REFERENCE NO:</b> " + HttpUtility.HtmlEncode(_TaxAuditProcessingAssessment.SysRef) + "<br/>";


                string cc = toemailAddress;
                string bcc = await CommonBusinessLogic.GetUserEmail();
                // Only the single summary is mailed here; no step history is attached and no staff
                // member is notified.
                await Utils.SendMail(cc, bcc, "", "", bodyOfMail, @" HTS NOTIFICATION | " + clientName.ToUpper() + @" SYSTEM | ", true, "", new string[0]);
                cc = null;
                bcc = null;
                bodyOfMail = null;

            }

            if (tophone != "")
            {
                // Same SMS text as the processing notification, so a phone recipient cannot tell
                // which of the two records changed.
                await Utils.SendSMS(tophone, @"HTS NOTIFICATION | " + clientName + @" SYSTEM | AUDIT ACTION", "", "NOTIFIER", "", "");
            }
        }
    }
}
