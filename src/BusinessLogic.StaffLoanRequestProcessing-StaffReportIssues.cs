/*
 * Validates staff issue reports and loan processing actions before they are saved, and sends
 * e-mail and SMS notices after loan request processing records, processing actions and issue
 * report attachments change. Each notifier asks Utils.GetEmailSmsAddress for the addresses set up
 * for the entity's table and row, builds an HTML body from the entity's fields according to the
 * CRUD action, and sends it through Utils.SendMail. An SMS goes out when a phone number comes
 * back. The loan request notifier also runs two lookup queries tied to the loan request, and when
 * the second one returns a row it mails that row's recipient separately. Validation methods reject
 * an entity by throwing.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using A;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region StaffLoanRequestProcessing


        /// <summary>
        /// Notifies about one processing step on a loan request. The e-mail part and the SMS part
        /// are gated separately by whether an address came back for each.
        /// </summary>
        public static async Task StaffLoanRequestProcessing(StaffLoanRequestProcessing entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            // Both start empty and are replaced by the tuple result. An empty string afterwards
            // means that channel is not configured, and the checks below skip it.
            string email = "";
            string phone = "";

            (email, phone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, phone);

            if (email != "")
            {
                ////START SENDING E-MAIL///
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }

                string msgBody = "";

                // The body opens with a heading, then adds one label and value per field, each
                // closed by the same suffix. The creator is shown on Create and the updater on
                // Edit or Delete, so a known action adds one actor line. Optional fields appear
                // only when they are non-null, and Notes is HTML-encoded because the body is HTML.
                msgBody = $@"{OTWB.B(3758424)}";
                msgBody += $@"{OTWB.B(2951020)}{entity.EntryID}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Create) msgBody += $@"{OTWB.B(2951041)}{entity.CreatedBy}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Edit) msgBody += $@"{OTWB.B(2951066)}{entity.UpdatedBy}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Delete) msgBody += $@"{OTWB.B(2951089)}{entity.UpdatedBy}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(3165470)}{entity.StaffLoanRequestFK}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(3758596)}{entity.StaffLoanRequestProcessingActionFK}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(2977648)}{entity.ActionBy}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(2953706)}{entity.DateStarted.ToString(OTWB.B(2953735))}{OTWB.B(1490130)}";
                if (entity.DateCompleted != null) msgBody += $@"{OTWB.B(2954538)}{entity.DateCompleted.Value.ToString(OTWB.B(2953735))}{OTWB.B(1490130)}";
                if (entity.Notes != null) msgBody += $@"{OTWB.B(2953118)}{HttpUtility.HtmlEncode(entity.Notes)}{OTWB.B(1490130)}";
                if (entity.SysRef != null) msgBody += $@"{OTWB.B(2951187)}{entity.SysRef}{OTWB.B(1490130)}";


                // The lookup query is built piece by piece, with the loan request key inserted in
                // the middle. Utils.C is put in front of it only when it runs.
                string tableName = "";
                tableName += OTWB.B(3154639);
                tableName += OTWB.B(3154658);
                tableName += OTWB.B(3758673);
                tableName += OTWB.B(3155030);
                tableName += OTWB.B(3758833);
                tableName += $@"{OTWB.B(3758928)}{entity.StaffLoanRequestFK}{OTWB.B(3759092)}";
                tableName += OTWB.B(3155661);
                tableName += OTWB.B(3155778);
                tableName += OTWB.B(3155926);
                tableName += OTWB.B(3156037);
                tableName += OTWB.B(3759222);

                tableName += OTWB.B(3156328);
                // A null result and an empty table get the same fallback text, so this section is
                // always in the body.
                var dtVW = await Utils.GetDTAsync(Utils.C + tableName);
                if (dtVW == null || dtVW.Rows.Count == 0)
                {
                    msgBody += OTWB.B(3156449);
                }
                else
                {
                    msgBody += OTWB.B(3156585);
                    msgBody += Utils.HtmlTableFromDataTable(dtVW, OTWB.B(3156743), OTWB.B(3156875));
                }


                // The second query is the first one with one fragment replaced by another. Any
                // edit to the first query's text also changes this one, and if the fragment is
                // missing, the same query runs twice.
                string drop = tableName.Replace(OTWB.B(3157069), OTWB.B(3157092));
                var dtUser = await Utils.GetDTAsync(Utils.C + drop);
                if (dtUser == null || dtUser.Rows.Count == 0)
                {
                    msgBody += OTWB.B(3157107);
                }
                else
                {
                    // Only this branch sends a second mail. It is addressed to a column of the
                    // first result row and lists the loan request key and two more columns of that
                    // row. Any later rows are ignored.
                    msgBody += OTWB.B(3157245);
                    msgBody += Utils.HtmlTableFromDataTable(dtUser, OTWB.B(3157439), OTWB.B(3157510));

                    ////START SENDING E-MAIL///
                    string Email = $@"";
                    Email += OTWB.B(3759368);
                    Email += $@"{OTWB.B(3157856)}{entity.StaffLoanRequestFK}{OTWB.B(1490130)}";
                    Email += $@"{OTWB.B(3157907)}{dtUser.Rows[0][OTWB.B(165821)]?.ToString()}{OTWB.B(1490130)}";
                    Email += $@"{OTWB.B(3157942)}{dtUser.Rows[0][OTWB.B(147369)]?.ToString()}{OTWB.B(1490130)}";
                    Email += OTWB.B(3759566);

                    // A DBNull or empty name value turns into an empty string, which falls back to
                    // a fixed sender name.
                    string nameUser = dtUser.Rows[0][OTWB.B(147438)].ToString() == "" ? OTWB.B(2953133) : dtUser.Rows[0][OTWB.B(147438)].ToString();
                    string emailUser = await CommonBusinessLogic.GetUserEmail();
                    await Utils.SendMail(nameUser, emailUser, dtUser.Rows[0][OTWB.B(147455)].ToString(), "", Email, $@"{OTWB.B(1490557)}{clientName.ToUpper()}{OTWB.B(3759724)}{dtUser.Rows[0][OTWB.B(147369)]}");
                }


                ////START SENDING E-MAIL///
                string offsetEmail = email;
                string _emailUser = await CommonBusinessLogic.GetUserEmail();
                // The main notice goes to the configured address whether or not the extra mail was
                // sent. It carries both lookup tables or their fallback texts.
                await Utils.SendMail(offsetEmail, _emailUser, "", "", msgBody, $@"{OTWB.B(1490557)}{clientName.ToUpper()}{OTWB.B(3759825)}", true, "", Array.Empty<string>());

                offsetEmail = null; _emailUser = null; msgBody = null;
                ////END SENDING E-MAIL/////


            }  //End email !=""




            // The SMS does not depend on the e-mail block and is sent whenever a phone number was
            // found.
            if (phone != "")
            {
                ////START SENDING SMS///
                await Utils.SendSMS(phone, $@"{OTWB.B(3759880)}{clientName}{OTWB.B(2951288)}", "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Despite the region name, this checks a processing action entity before it is saved. A
        /// null or empty SortOrder is rejected at once.
        /// </summary>
        public static async Task LastStaffLoanRequestProcessing(StaffLoanRequestProcessingAction entity, Utils.CrudAction action)
        {
            //Perform your custom validation here. Throw an error to stop the transaction

            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }

            if (string.IsNullOrEmpty(entity.SortOrder)) throw new Exception(OTWB.B(3511236));

            // Single quotes are doubled so the value can sit inside a quoted literal in the filter
            // text. For example, O'Neil becomes O''Neil before it is passed to
            // CRUD.StaffLoanRequestProcessingAction.
            var list = await CRUD.StaffLoanRequestProcessingAction(OTWB.B(3511388) + entity.SortOrder.Replace("'", "''") + OTWB.B(1537));

            // Any row returned rejects the entity, for every action, because the action checks
            // above do nothing.
            if (list != null && list.Count != 0)
                throw new Exception(OTWB.B(3511415));
        }

        #endregion StaffLoanRequestProcessing




        #region StaffLoanRequestProcessingAction

        /// <summary>
        /// Follows the same notify pattern as the loan processing notifier, but it has no lookup
        /// queries and sends only the field list.
        /// </summary>
        public static async Task StaffLoanRequestProcessingAction(StaffLoanRequestProcessingAction entity, Utils.CrudAction action, string info = null, bool flag = false)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string phone = "";

            (email, phone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, phone);

            if (email != "")
            {
                ////START SENDING E-MAIL///
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }

                string msgBody = "";

                msgBody = $@"{OTWB.B(3759991)}";
                msgBody += $@"{OTWB.B(2951020)}{entity.EntryID}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Create) msgBody += $@"{OTWB.B(2951041)}{entity.CreatedBy}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Edit) msgBody += $@"{OTWB.B(2951066)}{entity.UpdatedBy}{OTWB.B(1490130)}";
                if (action == Utils.CrudAction.Delete) msgBody += $@"{OTWB.B(2951089)}{entity.UpdatedBy}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(3158658)}{entity.ProcessingActionFK}{OTWB.B(1490130)}";
                // ParentFK is formatted with a format string only when it has a value.
                // ActionRequired is HTML-encoded and, like SortOrder and SysRef, is left out when
                // it is null.
                if (entity.ParentFK != null) msgBody += $@"{OTWB.B(2959059)}{entity.ParentFK.Value.ToString(OTWB.B(1485974))}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(2977648)}{entity.ActionBy}{OTWB.B(1490130)}";
                if (entity.ActionRequired != null) msgBody += $@"{OTWB.B(3157907)}{HttpUtility.HtmlEncode(entity.ActionRequired)}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(3158697)}{entity.ExpectedDuration}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(3158736)}{entity.DurationUnit}{OTWB.B(1490130)}";
                if (entity.SortOrder != null) msgBody += $@"{OTWB.B(2993213)}{entity.SortOrder}{OTWB.B(1490130)}";
                msgBody += $@"{OTWB.B(2955534)}{entity.IsRequired}{OTWB.B(1490130)}";
                if (entity.SysRef != null) msgBody += $@"{OTWB.B(2951187)}{entity.SysRef}{OTWB.B(1490130)}";

                string offsetEmail = email;
                string _emailUser = await CommonBusinessLogic.GetUserEmail();
                // This is the only mail this method sends. The body is complete at this point.
                await Utils.SendMail(offsetEmail, _emailUser, "", "", msgBody, $@"{OTWB.B(1490557)}{clientName.ToUpper()}{OTWB.B(3760177)}", true, "", Array.Empty<string>());


                offsetEmail = null; _emailUser = null; msgBody = null;
                ////END SENDING E-MAIL/////


            }   //End email !=""




            if (phone != "")
            {
                ////START SENDING SMS///
                await Utils.SendSMS(phone, $@"{OTWB.B(3760244)}{clientName}{OTWB.B(2951288)}", "", OTWB.B(9421), "", "");
            }
        }

        #endregion StaffLoanRequestProcessingAction



        #region StaffReportIssues


        /// <summary>
        /// Runs before an issue report is saved. Customer validation runs only when a customer
        /// foreign key is set.
        /// </summary>
        public static async Task StaffReportIssues(StaffReportIssues entity, Utils.CrudAction action)
        {
            //Perform your custom validation here. Throw an error to stop the transaction

            if(entity.CustomerAffectedFK != null)
                await CommonBusinessLogic.ValidateCustomer(entity.CustomerCustomerAffectedFK);
 
            // Comparing with true lets a null IsResolved count as not resolved.
            if (entity.IsResolved == true)
            {
                if (entity.DateResolved == null) { entity.DateResolved = DateTime.Now; }      //Only set date resolved if null

                // Convert.ToInt32 turns a missing (null) session value into 0.
                int userEntryID = Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID));
                // A resolved report whose creator differs from the current user is rejected. For
                // example, CreatedBy 12 with session user 7 throws, while a null CreatedBy passes.
                // DateResolved has already been filled in by then, even on a rejected entity.
                if (entity.CreatedBy != null && entity.CreatedBy != userEntryID)
                {
                    throw new Exception(OTWB.B(3760369));
                }
            }

            // When ReportedBy is set, the non-corporate reporter goes through the same customer
            // validation, with both trailing flags false.
            if (entity.ReportedBy != null)
            {
                await CommonBusinessLogic.ValidateCustomer(entity.NoncorporateReportedBy, false, false);
            }
        }





        /// <summary>
        /// Sends notices when an issue report's attachments change. Nothing is sent unless an
        /// e-mail address is configured.
        /// </summary>
        public static async Task StaffReportIssues_Attachment(StaffReportIssues entity, Utils.CrudAction action, string info = null, bool flag = false)
        {
            if (action == Utils.CrudAction.Create) { }
            if (action == Utils.CrudAction.Edit) { }
            if (action == Utils.CrudAction.Delete) { }

            string clientName = Utils.GetClientName();
            string email = "";
            string phone = "";

            (email, phone) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, phone);

            if (email != "")
            {
                ////START SENDING E-MAIL///
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }
                if (action == Utils.CrudAction.Create) { }

                // A heading and a divider always start the body. With a null attachment list, that
                // is the whole body.
                string msgBody = $@"{OTWB.B(3760438)}";
                msgBody += $@"<br><hr style=""border:1px solid grey; width:70%; text-align:centre""> ";



                var attachmentList = entity.StaffReportIssuesAttachments;  //Fetch attachments and list them in the e-mail

                if (attachmentList != null)
                {
                    foreach (var attachment in attachmentList)
                    {
                        // Each attachment adds a block with its id, the actor line for the action,
                        // and a link line, followed by a divider.
                        msgBody += $@"{OTWB.B(3760527)}";
                        msgBody += $@"{OTWB.B(2951020)}: {attachment.EntryID}{OTWB.B(1490130)}";
                        if (action == Utils.CrudAction.Create) msgBody += $@"{OTWB.B(2951041)} : {attachment.CreatedBy}{OTWB.B(1490130)}";
                        if (action == Utils.CrudAction.Edit) msgBody += $@"{OTWB.B(2951066)}: {attachment.UpdatedBy}{OTWB.B(1490130)}";
                        if (action == Utils.CrudAction.Delete) msgBody += $@"{OTWB.B(2951089)}: {attachment.UpdatedBy}{OTWB.B(1490130)}";
                        // An attachment with a file name and EntryID 0 gets a link built from its
                        // HTML-encoded file name under the attachment path. For example, x&y.pdf
                        // becomes x&amp;y.pdf. Any other attachment uses its cleaned, encoded Url
                        // together with its EntryID.
                        msgBody += $@"{OTWB.B(3760678)}{((attachment.FileName != null && attachment.EntryID == 0 ) ? $@"{OTWB.B(3760740)} attachment/{HttpUtility.HtmlEncode(attachment.FileName)} {OTWB.B(3760749)}{HttpUtility.HtmlEncode(attachment.FileName)}{OTWB.B(3760770)}" : $@"{OTWB.B(3760774)}{HttpUtility.HtmlEncode(Utils.RemoveSQLInjection(attachment.Url))}{OTWB.B(3760792)}{attachment.EntryID}{OTWB.B(3760833)}{HttpUtility.HtmlEncode(Utils.RemoveSQLInjection(attachment.Url))})")})";

                        msgBody += $@"<br><hr style=""border:1px solid grey; width:70%; text-align:centre"">   ";

                    }

                }



                ////START SENDING E-MAIL///
                string offsetEmail = email;
                string _emailUser = await CommonBusinessLogic.GetUserEmail();
                // Two mails go to the same address: first the attachment list, then the report
                // description.
                await Utils.SendMail(offsetEmail, _emailUser, "", "", msgBody, $@"{OTWB.B(1490557)}{clientName.ToUpper()}{OTWB.B(3760868)}", true, "", Array.Empty<string>());
                // The link is added only when the cleaned report Url is non-empty. Otherwise the
                // second mail carries only the encoded description.
                string link = $@"{(!string.IsNullOrEmpty(Utils.RemoveSQLInjection(entity.Url)) ? $@"<br/> <br/><a href='http://203.0.113.10:85/files/{HttpUtility.HtmlEncode(Utils.RemoveSQLInjection(entity.Url))}' target=_blank>Click To View Attachment</a>" : "")}";
                await Utils.SendMail(offsetEmail, _emailUser, "", "", $@"{OTWB.B(3760878)}{HttpUtility.HtmlEncode(entity.Description)}{link}<br/> ", $@"{OTWB.B(1490557)}{clientName.ToUpper()}{OTWB.B(3760951)}", true, "", Array.Empty<string>());
                // The SMS below sits inside the e-mail block. Unlike in the two notifiers above, a
                // phone number alone sends nothing here.
                offsetEmail = null; _emailUser = null; msgBody = null; link = null;

                ////END SENDING E-MAIL/////



                if (phone != "")
                {
                    ////START SENDING SMS///
                    await Utils.SendSMS(phone, $@"{OTWB.B(3760975)}{clientName}{OTWB.B(2951288)}");
                }

            }       //End email IF(Email != "")

        }   //End Attachment

        #endregion StaffReportIssues



        #region Generated For 


        #endregion Generated For
    }
}
