/*
 * Each method here reports a change to one record by building an HTML message and mailing it to
 * recipients looked up by table name and entry id. It then sends a fixed SMS text if an SMS list
 * came back. The overtime method also queries the linked overtime row twice, first with left joins
 * and then with inner joins, and sends an extra mail to the employee when the inner-join query
 * returns a row. The parking method adds thumbnail links for attachment files found on disk. The
 * methods share no state and each one stands alone.
 */
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notifications for a create, edit or delete of an overtime processing entry.
        /// The e-mail work runs only when recipients exist, and the SMS step runs on its own terms.
        /// </summary>
        public async Task OverTimeProcessingDb(OverTimeProcessing pAddressLocation, ErpWeb.Services.MyCode.Utils.CrudAction pCrudAction)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string SMSTo = "", Emails = "";
            (Emails, SMSTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(pAddressLocation._TableName, pAddressLocation.EntryID, Emails, SMSTo);

            // An empty e-mail list skips building the message and both database queries, but the
            // SMS check below still runs.
            if (Emails != "")
            {
                string Msg = "";
                Msg += "Entry ID: " + pAddressLocation.EntryID + "<BR>";
                // At most one actor line matches, and any other action adds none. Delete reads
                // UpdatedBy, the same field that Edit uses.
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Msg += "Created By: " + pAddressLocation.CreatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Msg += "Updated By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Msg += "Deleted By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                Msg += "Over Time Number : " + pAddressLocation.OverTimeFK + "<BR>";
                Msg += "Over Time Processing Action : " + pAddressLocation.OverTimeProcessingActionFK + "<BR>";
                // Free-text fields are HTML-encoded because the body is built with <BR> markup, so
                // a '<' in user text cannot become a tag. Numeric ids and dates are not encoded.
                Msg += "Actioned By : " + HttpUtility.HtmlEncode(pAddressLocation.ActionBy) + "<BR>";
                // The format gives the day, the full month name, a four-digit year and 24-hour
                // hours and minutes.
                Msg += "Date Start : " + pAddressLocation.DateStarted.ToString("dd-MMMM-yyyy HH:mm") + "<BR>";
                // DateCompleted is nullable, so the line is left out while the overtime is still
                // open.
                if (pAddressLocation.DateCompleted != null) Msg += "Date Complete : " + pAddressLocation.DateCompleted.Value.ToString("dd-MMMM-yyyy HH:mm") + "<BR>";
                if (pAddressLocation.Notes != null) Msg += "Notes :" + HttpUtility.HtmlEncode(pAddressLocation.Notes) + "<BR>";
                if (pAddressLocation.SysRef != null) Msg += "SysRef : " + HttpUtility.HtmlEncode(pAddressLocation.SysRef) + "<BR>";

                string SQLOverTime = "";
                SQLOverTime += "select ";
                // Later code reads these aliases by name (Email, BranchEmail, EntryID and the two
                // date columns), so renaming an alias breaks those reads.
                SQLOverTime += "  [EntryID]=cOverTime.EntryID ,[OverTime#]=isnull(convert(varchar,cOverTime.EntryID), '') ";
                // SQL Server convert style 106 gives 'dd mon yyyy' text, and isnull turns a
                // missing date into an empty string.
                SQLOverTime += "  ,[Overtime Date Started]=isnull(convert(varchar(12),cOverTime.DateStarted ,106), '') ,[Overtime Date Completed]=isnull(convert(varchar(12),cOverTime.DateCompleted ,106), '') ";
                SQLOverTime += "  ,[Over Time End Reason]=isnull(vrfOverTimeReason.Name, '') ,[Over Time Status]=isnull(vrfOverTimeStatus.Name, '') ";
                SQLOverTime += "  ,[Employee]=isnull(cEmployee.FirstName + ' ' + cEmployee.Surname + ' (' + convert(varchar,cEmployee.EntryID) + ')', '') ,[Position]=isnull(cPosition.Name, '') ,[Department]=isnull(cDepartment.Name, '') ,[Email]=isnull(cEmployee.Email, '') ,[BranchEmail]=isnull(cBranch.Email, '') ";
                // The derived table limits the query to OverTime rows whose EntryID equals the
                // processing entry's OverTimeFK.
                SQLOverTime += "from (select * from [OverTime] where EntryID = " + pAddressLocation.OverTimeFK + ") cOverTime ";
                // Left outer joins keep the overtime row even when a reason, status, employee,
                // position, department or branch is missing, and isnull shows each gap as an empty
                // string.
                SQLOverTime += "  left outer join vrfOverTimeReason on vrfOverTimeReason.EntryID = cOverTime.OverTimeReasonFK ";
                SQLOverTime += "  left outer join vrfOverTimeStatus on vrfOverTimeStatus.EntryID = cOverTime.OverTimeStatusFK ";
                SQLOverTime += "  left outer join cEmployee on cEmployee.EntryID = cOverTime.EmployeeFK ";
                SQLOverTime += "  left outer join cPosition on cPosition.EntryID = cEmployee.PositionFK ";
                SQLOverTime += "  left outer join cDepartment on cDepartment.EntryID = cEmployee.DepartmentFK ";
                SQLOverTime += "  left outer join cBranch on cBranch.EntryID = cEmployee.BranchFK ";
                DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(SQLOverTime, false, "", "");
                // A null or empty result adds a notice line in place of the details table.
                if (dt == null || dt.Rows.Count == 0)
                {
                    Msg = Msg + "Overtime transaction entry does not exist <BR>";
                }
                else
                {
                    Msg = Msg + "Overtime transaction details <BR>";
                    Msg = Msg + ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(dt, "Overtime Details", "margin-left: auto; margin-right: auto; width: 338px;");
                }
                // Swapping every left outer join for an inner join gives a row only when each
                // joined lookup matches. For example, an employee without a branch shows in dt but
                // leaves dt2 empty. The swap depends on the exact lower-case text 'left outer
                // join' in the query.
                DataTable dt2 = await ErpWeb.Services.MyCode.Utils.GetDTAsync(SQLOverTime.Replace("left outer join", "inner join"), false, "", "");
                if (dt2 == null || dt2.Rows.Count == 0)
                {
                    Msg = Msg + "<BR>" + "Line items does not exist <BR>";
                }
                else
                {
                    // The inner-join rows are also shown as a second table in the main message.
                    Msg = Msg + "<BR>" + "Line items below satisfy the inner join criteria <BR>";
                    Msg = Msg + ErpWeb.Services.MyCode.Utils.HtmlTableFromDataTable(dt2, "Overtime Details", "margin-left: auto; margin-right: auto;");

                    string MsgDetail = "";
                    MsgDetail += "Line Items <BR>";
                    MsgDetail = MsgDetail + "EntryID:" + pAddressLocation.OverTimeFK + "<BR>";
                    // Only the first row is read, and the dates are the style-106 strings from the
                    // query.
                    MsgDetail = MsgDetail + "Date Start:" + dt2.Rows[0]["Overtime Date Started"] + "<BR>";
                    MsgDetail = MsgDetail + "Date Finished:" + dt2.Rows[0]["Overtime Date Completed"] + "<BR>";

                    MsgDetail += "<BR>" + "<BR>" + "<BR>";
                    // The inner join ensures an employee row exists, but its email can still be
                    // NULL, which isnull makes ''. That case falls back to a fixed address.
                    string EmailAddress = dt2.Rows[0]["Email"].ToString() == "" ? "no.reply.sun.plus@mail.example" : dt2.Rows[0]["Email"].ToString();
                    string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
                    // This mail uses MsgDetail, not Msg, passes the branch email as a further
                    // address, and is sent before the main summary.
                    await ErpWeb.Services.MyCode.Utils.SendMail(EmailAddress, UserEmailAddress, dt2.Rows[0]["BranchEmail"].ToString(), "", MsgDetail, "SUN Plus System for " + ClientName.ToUpper() + " Overtime Details no : " + dt2.Rows[0]["EntryID"]?.ToString(), true, null, null);
                }

                // The full summary goes to the looked-up recipients. The user's e-mail is fetched
                // again here rather than reused.
                await ErpWeb.Services.MyCode.Utils.SendMail(Emails, await CommonBusinessLogic.GetUserEmail(), "", "", Msg, "SUN Plus System for " + ClientName.ToUpper() + " Overtime Details", true, "");
            }
            // The SMS goes out whenever SMSTo is non-empty, even with no e-mail recipients. Its
            // text is fixed and carries no record details.
            if ((SMSTo != ""))
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSTo, "SUN Plus System for " + ClientName + " has updated a record ", "", DataConnections.DBKitchenClientCode.ToString(), "", "");
        }

        /// <summary>
        /// Sends the notifications for a parking location change, adding image links for its
        /// attachments when the files exist.
        /// </summary>
        public async Task ParkingLocationDb(ParkingLocation pAddressLocation, ErpWeb.Services.MyCode.Utils.CrudAction pCrudAction, string pInfo, bool pOption)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string SMSTo = "", Emails = "";
            (Emails, SMSTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(pAddressLocation._TableName, pAddressLocation.EntryID, Emails, SMSTo);

            if (Emails != "")
            {
                string Msg = "";
                Msg += "Entry ID: " + pAddressLocation.EntryID + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Msg += "Created By: " + pAddressLocation.CreatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Msg += "Updated By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Msg += "Deleted By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                // The raw foreign key is shown next to the text that GetAddressLocation returns
                // for AddressLocationAddressLocationFK.
                Msg += "Address : " + pAddressLocation.AddressLocationFK.ToString() + "/" + CommonBusinessLogic.GetAddressLocation(pAddressLocation.AddressLocationAddressLocationFK) + "<BR>";
                Msg += "Parking Capacity : " + pAddressLocation.ParkingCapacity.ToString() + "<BR>";
                Msg += "Is Toilet Available : " + pAddressLocation.IsToiletAvailable.ToString() + "<BR>";
                Msg += "Is Restaurant Available : " + pAddressLocation.IsRestaurantAvailable.ToString() + "<BR>";
                Msg += "Is Shopping Available : " + pAddressLocation.IsShoppingAvailable.ToString() + "<BR>";
                Msg += "Is Fuel Station : " + pAddressLocation.IsFuelStation.ToString() + "<BR>";
                if (pAddressLocation.ClosingDate != null) Msg += "Closing Date : " + pAddressLocation.ClosingDate.Value.ToString("dd-MMMM-yyyy HH:mm") + "<BR>";
                // Only hours and minutes are shown for the closing time.
                if (pAddressLocation.ClosingTime != null) Msg += "Closing Time : " + pAddressLocation.ClosingTime.Value.ToString("HH:mm") + "<BR>";
                if (pAddressLocation.SysRef != null) Msg += "SysRef : " + HttpUtility.HtmlEncode(pAddressLocation.SysRef) + "<BR>";

                // The collection serves only as a check that any attachment exists. The loop below
                // fetches the attachments again.
                ICollection<ParkingLocationAttachment> yourCollection = await pAddressLocation.ParkingLocationAttachmentParkingLocationFKs("ParkingLocationFK");
                if (yourCollection.Any())
                {
                    yourCollection = null;
                    // The physical folder is keyed by client name and entry id.
                    // HttpContext.Current is only set during a web request, so this path needs
                    // one.
                    string imageBasePath = HttpContext.Current.Server.MapPath("/Std/Attachments/" + ClientName+ "/" + pAddressLocation.EntryID.ToString());

                    // If the folder is missing, the heading and images are left out and only the
                    // text fields are sent.
                    if (System.IO.Directory.Exists(imageBasePath))
                    {
                        Msg += "<center><h1>An Image File With These Names Exist On This Customer</h1></center>";

                        string serverBasePath = HttpContext.Current.Server.MapPath("~");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The physical path becomes a URL by swapping the site root for scheme and
                        // authority and flipping backslashes. For example, root C:\site\ with host
                        // h maps C:\site\Std\Attachments\A\7 to a URL on h under
                        // /Std/Attachments/A/7.
                        string imageUrlBasePath = imageBasePath.Replace(serverBasePath, baseUrl).Replace("\\", "/");

                        foreach (ParkingLocationAttachment attachment in await pAddressLocation.ParkingLocationAttachmentParkingLocationFKs("ParkingLocationFK"))
                        {
                            // Null entries and attachment records with no file on disk are
                            // skipped, so every link points to an existing file.
                            if (attachment == null) continue;
                            if (!System.IO.File.Exists(System.IO.Path.Combine(imageBasePath, attachment.Filename)))
                                continue;

                            // UrlEncode turns spaces into '+', which a path reads as a literal
                            // plus. Replacing it with %20 keeps 'site plan.jpg' working as
                            // 'site%20plan.jpg'.
                            string imageSrc = imageUrlBasePath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            // Each thumbnail is 104 pixels high and opens the full image in a new
                            // tab.
                            Msg += $"<a href='{imageSrc}' target='_blank'><img src='{imageSrc}' style='height: 104px;' /></a> ";
                            imageSrc = null;
                        }
                    }
                    imageBasePath = null;
                }

                string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(Emails, UserEmailAddress, "", "", Msg, "SUN Plus System for " + ClientName.ToUpper() + " Attendance Biometric Details", true, "");
            }
            if ((SMSTo != ""))
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSTo, "SUN Plus System for " + ClientName + " has updated a record ", "", DataConnections.DBKitchenClientCode.ToString(), "", "");
        }

        /// <summary>
        /// Sends the notifications for a pay grade change. The message lists the grade's name,
        /// salary range and notch increase.
        /// </summary>
        public async Task PayGradeDb(PayGrade pAddressLocation, ErpWeb.Services.MyCode.Utils.CrudAction pCrudAction, string pInfo, bool pOption)
        {
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string SMSTo = "", Emails = "";
            (Emails, SMSTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(pAddressLocation._TableName, pAddressLocation.EntryID, Emails, SMSTo);

            if (Emails != "")
            {
                string Msg = "";
                Msg += "Entry ID: " + pAddressLocation.EntryID + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) Msg += "Created By: " + pAddressLocation.CreatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) Msg += "Updated By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                if (pCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) Msg += "Deleted By: " + pAddressLocation.UpdatedBy.ToString() + "<BR>";
                // Name is the only free-text field here besides SysRef, so it is HTML-encoded.
                Msg += "Name : " + HttpUtility.HtmlEncode(pAddressLocation.Name.ToString()) + "<BR>";
                Msg += "Minimum Salary : " + pAddressLocation.MinimumSalary.ToString() + "<BR>";
                Msg += "Maximum Salary : " + pAddressLocation.MaximumSalary.ToString() + "<BR>";
                Msg += "Full Notch Increase : " + pAddressLocation.FullNotchIncrease.ToString() + "<BR>";
                if (pAddressLocation.SysRef != null) Msg += "SysRef : " + HttpUtility.HtmlEncode(pAddressLocation.SysRef) + "<BR>";

                string UserEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject includes the action's enum name, such as Edit, and the entry id.
                await ErpWeb.Services.MyCode.Utils.SendMail(Emails, UserEmailAddress, "", "", Msg, "SUN Plus System for " + ClientName.ToUpper() + " PayGrade " + pCrudAction.ToString() + " Details no : " + pAddressLocation.EntryID, true, "");
            }
            // This uses the same fixed SMS text as the other two methods.
            if ((SMSTo != ""))
                await ErpWeb.Services.MyCode.Utils.SendSMS(SMSTo, "SUN Plus System for " + ClientName + " has updated a record ", "", DataConnections.DBKitchenClientCode.ToString(), "", "");
        }
    }

}
