/*
 * Builds and sends email and SMS notices when vessel name approval processing records, their
 * action steps and their exceptions are created, edited or deleted. Each working notify method
 * first passes the record's table name and entry ID to Utils.GetEmailSmsAddress, which returns an
 * email address and a mobile number. An empty value for either one skips that channel. The mail
 * text is a run of labelled field values, with free text HTML-encoded, and it is sent from the
 * current user's address. For processing events the method also looks up the application's
 * processing actions, appends recipient and assessor tables, and mails an action-required notice
 * to the first assessor row; the overloads with empty bodies send nothing.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Threading.Tasks;
using System.Data.Common;
using Shared = ErpWeb.Services.MyCode.Utils;
using CrudAction = ErpWeb.Services.MyCode.Utils.CrudAction;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Email and / or SMS notices

        //##############################
        //Vessel name approvals Processing Event
        //##############################
        public async Task NotifyVesselNameAppnProcessing(VesselNameAppnProcessing _ssu, Utils.CrudAction _crudAction)
        {
            // The client name appears, upper-cased, in every mail title and, as given, in the SMS
            // text.
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // The empty strings are the starting values passed to GetEmailSmsAddress. The tuple it
            // returns replaces both of them.
            string emailaddress = ""; 
            string mobilenumber = "";
            (emailaddress, mobilenumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_ssu._TableName, _ssu.EntryID, emailaddress, mobilenumber); 
       
            // Without an address, no mail text is built, neither query runs and no action-required
            // mail is sent.
            if(emailaddress != "")
            {
                string strSubject = "Vessel name approvals processing event. ";
                // For example, EntryID 57 makes the text read "Vessel name approvals processing
                // event. #57 ".
                strSubject = strSubject + "#" + _ssu.EntryID.ToString() + ' ';
                // At most one of these three checks matches. Any other CrudAction value adds no
                // who-line, and Edit and Delete both report UpdatedBy.
                if (_crudAction == Utils.CrudAction.Create) strSubject = strSubject + "Created by " + _ssu.CreatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Edit) strSubject = strSubject + "Edited by " + _ssu.UpdatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Delete) strSubject = strSubject + "Deleted by " + _ssu.UpdatedBy.ToString() + ' ';
                strSubject = strSubject + "Vessel name appn " + _ssu.VesselNameAppnFK.ToString() + ' ';
                strSubject = strSubject + "Processing action " + _ssu.VesselNameAppnProcessingActionFK.ToString() + ' ';
                strSubject = strSubject + "Action by " + _ssu.ActionBy.ToString() + ' ';
                strSubject = strSubject + "Date started " + _ssu.DateStarted.ToString("dd-MMM-yy HH:mm") + ' ';
                // Optional values are left out entirely when unset, rather than printed empty.
                if (_ssu.DateCompleted.HasValue) strSubject = strSubject + "Date completed " + _ssu.DateCompleted.Value.ToString("dd-MMM-yy HH:mm") + ' ';
                // Free-text fields are HTML-encoded because HTML tables are appended to this same
                // text further down.
                if (_ssu.Notes != null) strSubject = strSubject + "Notes " + HttpUtility.HtmlEncode(_ssu.Notes) + ' ';
                if (_ssu.SysRef != null) strSubject = strSubject + "Sys ref " + HttpUtility.HtmlEncode(_ssu.SysRef) + ' ';

                // The query selects this application's processing actions with RecordStatus 2,
                // along with the linked person's email and name. It maps missing people to empty
                // strings, and CcEmail is always an empty column.
                string strQry = "";    
                strQry = strQry + "-- --------------------------------------------------------------------------------------------------- \n";
                strQry = strQry + "select ";
                strQry = strQry + "     VesselNameAppnProcessingAction.ActionRequired";
                strQry = strQry + "    ,isnull(Person.PrimaryEmail, '') as ToEmail";
                strQry = strQry + "    ,'' as CcEmail";
                strQry = strQry + "    ,isnull(Person.FullName, '') as PersonName ";
                strQry = strQry + "from [dbo].VesselNameAppnProcessingAction ";
                strQry = strQry + "left join [dbo].Person on Person.PersonID = VesselNameAppnProcessingAction.PersonFK ";
                strQry = strQry + "where   ";
                strQry = strQry + "     VesselNameAppnProcessingAction.RecordStatus = 2";
                // The foreign key is written into the SQL text as a plain number.
                strQry = strQry + "    and VesselNameAppnProcessingAction.VesselNameAppnFK = " + _ssu.VesselNameAppnFK.ToString() + " ";
                // This exact filter text is what the assessor query is derived from by string
                // replacement below.
                strQry = strQry + "    and VesselNameAppnProcessingAction.IsAssessment = 0 ";

                // A null result and an empty table are treated the same, as no recipients.
                DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(strQry, false, "", ""); 
                if (dt == null || dt.Rows.Count == 0)
                {
                    strSubject = strSubject + " No one in the email recipients list ! ";
                }
                else
                {
                    strSubject = strSubject + " Email recipients: ";
                    // The recipient rows are rendered as an HTML table using the two CSS class
                    // names given, and the table is appended to the event text.
                    strSubject = strSubject + Utils.HtmlTableFromDataTable(dt, "HtmlTbl_TableHeading", "HtmlTbl_SubheadingBlocks");
                }

                // The second query differs from the first only in selecting assessment steps. If
                // the filter's spacing changes, Replace finds nothing, and the assessor list then
                // repeats the recipient list.
                string strQry2 = strQry.Replace("IsAssessment = 0", "IsAssessment = 1");
                DataTable dt2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(strQry2, false, "", ""); 
                if (dt2 == null || dt2.Rows.Count == 0)
                {
                    strSubject = strSubject + " No Assessor in the email recipients list ! ";
                }
                else
                {
                    strSubject = strSubject + " Assessors: ";
                    // The assessor table joins the event text before the separate action-required
                    // mail is built.
                    strSubject = strSubject + Utils.HtmlTableFromDataTable(dt2, "HtmlTbl_TableHeading", "HtmlTbl_SubheadingBlocks");

                    string strBody = "";
                    strBody = strBody + "Action required on a vessel name approval application. ";
                    strBody = strBody + "Application " + _ssu.VesselNameAppnFK.ToString() + ' ';
                    // Only the first assessor row is used. The query has no ORDER BY, so the
                    // database decides which row comes first.
                    strBody = strBody + "Action required " + HttpUtility.HtmlEncode(dt2.Rows[0]["ActionRequired"]?.ToString()) + ' ';
                    strBody = strBody + "Assigned to " + HttpUtility.HtmlEncode(dt2.Rows[0]["PersonName"]?.ToString()) + ' ';
                    strBody = strBody + "Please action this step.";

                    // When the assessor has no email, ToEmail is empty and the mail is still
                    // handed to SendMail.
                    string ToEmail = dt2.Rows[0]["ToEmail"].ToString() == "" ? "" : dt2.Rows[0]["ToEmail"].ToString();
                    string strUserEmailAddress = await CommonBusinessLogic.GetUserEmail();
                    // The action-required mail goes out before the event mail. Its title carries
                    // the assessor's name, and its CC comes from a column the query always sets
                    // empty.
                    await Utils.SendMail(ToEmail, strUserEmailAddress, dt2.Rows[0]["CcEmail"].ToString(), "", strBody, _clientName.ToUpper() + " - Action Required - " + dt2.Rows[0]["PersonName"]?.ToString(), true, null, null);
                }

                // The current user's email is fetched again here and used as the sender of the
                // event mail.
                string user =  await CommonBusinessLogic.GetUserEmail();
                // The event text, which now includes both tables, goes to the address from
                // GetEmailSmsAddress in the same argument slot the action-required mail uses for
                // its body.
                await Utils.SendMail(emailaddress, user, "", "", strSubject, _clientName.ToUpper() + " System Event - Appn Processing", true, "");
            }

            // The SMS does not depend on the email: a number alone still gets a text message.
            if(mobilenumber != "")
            {
                // The same fixed message is sent for create, edit and delete.
                await Utils.SendSMS(mobilenumber, "New record has been added to your " + _clientName + " system.", "000000", "", "", "");
            }

        }

        //##############################
        //Vessel name approvals Processing Action Event
        //##############################
        public async Task NotifyVesselNameAppnProcessingAction(VesselNameAppnProcessingAction _ssu, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// This overload does the work, and its two-argument sibling is empty. Neither _context nor
        /// _isBatch is read here.
        /// </summary>
        public async Task NotifyVesselNameAppnProcessingAction(VesselNameAppnProcessingAction _ssu, Utils.CrudAction _crudAction, string _context, bool _isBatch)
        {
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailaddress = ""; 
            string mobilenumber = "";
            (emailaddress, mobilenumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_ssu._TableName, _ssu.EntryID, emailaddress, mobilenumber); 

            // Action steps get only the single event mail, with no recipient lookup and no
            // action-required notice.
            if(emailaddress != "")
            {
                string strSubject = "Vessel name approvals processing action event. ";
                strSubject = strSubject + "#" + _ssu.EntryID.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Create) strSubject = strSubject + "Created by " + _ssu.CreatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Edit) strSubject = strSubject + "Edited by " + _ssu.UpdatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Delete) strSubject = strSubject + "Deleted by " + _ssu.UpdatedBy.ToString() + ' ';
                strSubject = strSubject + "Processing action " + _ssu.ProcessingActionFK.ToString() + ' ';
                // The custom format "#" prints whole numbers without separators. A ParentFK of 0
                // prints as an empty string, giving "Parent  ".
                if (_ssu.ParentFK.HasValue) strSubject = strSubject + "Parent " + _ssu.ParentFK.Value.ToString("#") + ' ';
                strSubject = strSubject + "Action by " + _ssu.ActionBy.ToString() + ' ';
                if (_ssu.ActionRequired != null) strSubject = strSubject + "Action required " + HttpUtility.HtmlEncode(_ssu.ActionRequired) + ' ';
                // ExpectedDuration and DurationUnit are printed with their default ToString forms.
                strSubject = strSubject + "Expected duration " + _ssu.ExpectedDuration.ToString() + ' ';
                strSubject = strSubject + "Duration unit " + _ssu.DurationUnit.ToString() + ' ';
                // SortOrder is null-checked and HTML-encoded like the other free-text fields.
                if (_ssu.SortOrder != null) strSubject = strSubject + "Sort order " + HttpUtility.HtmlEncode(_ssu.SortOrder) + ' ';
                strSubject = strSubject + "Is required " + _ssu.IsRequired.ToString() + ' ';
                if (_ssu.SysRef != null) strSubject = strSubject + "Sys ref " + HttpUtility.HtmlEncode(_ssu.SysRef) + ' ';
                
                string user =  await CommonBusinessLogic.GetUserEmail();
                // The mail title marks this as an action step event.
                await Utils.SendMail(emailaddress, user, "", "", strSubject, _clientName.ToUpper() + " System Event -  Action Step", true, "");
            }

            if(mobilenumber != "")
            {
                // This sends the same fixed SMS text as the processing event.
                await Utils.SendSMS(mobilenumber, "New record has been added to your " + _clientName + " system.", "000000", "", "", "");
            }

        }

        //##############################
        //Vessel name approvals Processing Exception Event
        //##############################
        public async Task NotifyVesselNameAppnProcessingException(VesselNameAppnProcessingException _ssu, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// This overload follows the action-step pattern: one event mail and an optional SMS, with
        /// no queries. _context and _isBatch are unused.
        /// </summary>
        public async Task NotifyVesselNameAppnProcessingException(VesselNameAppnProcessingException _ssu, Utils.CrudAction _crudAction, string _context, bool _isBatch)
        {
            string _clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string emailaddress = ""; 
            string mobilenumber = "";
            (emailaddress, mobilenumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_ssu._TableName, _ssu.EntryID, emailaddress, mobilenumber); 

            if(emailaddress != "")
            {
                string strSubject = "Vessel name approvals processing exception event. ";
                strSubject = strSubject + "#" + _ssu.EntryID.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Create) strSubject = strSubject + "Created by " + _ssu.CreatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Edit) strSubject = strSubject + "Edited by " + _ssu.UpdatedBy.ToString() + ' ';
                if (_crudAction == Utils.CrudAction.Delete) strSubject = strSubject + "Deleted by " + _ssu.UpdatedBy.ToString() + ' ';
                strSubject = strSubject + "Vessel name appn " + _ssu.VesselNameAppnFK.ToString() + ' ';
                strSubject = strSubject + "Exception type " + _ssu.ExceptionTypeFK.ToString() + ' ';
                // DateRaised is always printed. DateResolved is added only when it has a value.
                strSubject = strSubject + "Date raised " + _ssu.DateRaised.ToString("dd-MMM-yy HH:mm") + ' '; 
                if (_ssu.DateResolved.HasValue) strSubject = strSubject + "Date resolved " + _ssu.DateResolved.Value.ToString("dd-MMM-yy HH:mm") + ' '; 
                // ExceptionNotes is appended without a null check, unlike ResolutionNotes below,
                // so the "Raised by" label always appears.
                strSubject = strSubject + "Raised by " + HttpUtility.HtmlEncode(_ssu.ExceptionNotes) + ' '; 
                if (_ssu.ResolutionNotes != null) strSubject = strSubject + "Resolved by " + HttpUtility.HtmlEncode(_ssu.ResolutionNotes) + ' ';
                if (_ssu.SysRef != null) strSubject = strSubject + "Sys ref " + HttpUtility.HtmlEncode(_ssu.SysRef) + ' ';

                string user =  await CommonBusinessLogic.GetUserEmail();
                // The title marks exception events with "VA Exceptions".
                await Utils.SendMail(emailaddress, user, "", "", strSubject, _clientName.ToUpper() + " System Event - VA Exceptions", true, "");
            }

            if(mobilenumber != "")
            {
                // Exception events send the same SMS text as the other events.
                await Utils.SendSMS(mobilenumber, "New record has been added to your " + _clientName + " system.", "000000", "", "", "");
            }

        }

        //##############################
        //Vessel Operation Event
        //##############################
        public async Task NotifyVesselOperation(VesselOperation _ssu, Utils.CrudAction _crudAction)
        {
        }
        #endregion
    }
}
