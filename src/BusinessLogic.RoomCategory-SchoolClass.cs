/*
 * Sends email and SMS notifications after a change to a room category, school, school
 * accreditation or school class record. Each *Process2 method first looks up the email address and
 * mobile number for the entity's table and entry ID. If an address is found, it builds an HTML
 * body field by field from string fragments, then mails it with the current user in copy. If a
 * mobile number is found, it separately sends a short text naming the client.
 * SchoolAccreditationProcess only validates the accrediting customer, and the school notification
 * also links any attachment files that exist on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// handle room category activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        /// <param name="sRef">unique reference</param>
        /// <param name="bFlag">optional flag</param>
        public async Task RoomCategoryProcess2(RoomCategory entity, Utils.CrudAction action, string sRef = "", bool bFlag = false)
        {
            // The client name goes into both the mail subject, upper-cased there, and the SMS
            // text, where it is used as returned.
            var clientName = Utils.GetClientName();
            var sEmailAddress = "";
            var sMobileNo = "";
            (sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailAddress, sMobileNo);
            
            // Email and SMS are independent: a lookup returning an address but no mobile number
            // sends only the mail, and the reverse sends only the SMS.
            if (sEmailAddress != "")
            {
                // The body is built by appending one row per field: a leading fragment, the value,
                // and the shared closing fragment OTWB.B(1490130). Reordering these appends
                // reorders the rows in the mail.
                var sBody = OTWB.B(3415286);
                sBody += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                // Only one of these three branches can match. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy; any other action adds no user row.
                if (action == Utils.CrudAction.Create)
                    sBody += OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    sBody += OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    sBody += OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                // User-entered text is HTML-encoded before it is concatenated, so markup in a name
                // shows as text. Numeric keys elsewhere are appended with ToString and no
                // encoding.
                sBody += OTWB.B(3001623) + HttpUtility.HtmlEncode(entity.CategoryName) + OTWB.B(1490130);

                string sReceiver = sEmailAddress;
                // The current user's email is passed as the second address to SendMail, alongside
                // the looked-up receiver.
                var sCopyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is a shared prefix fragment, the upper-cased client name and a
                // suffix fragment that differs for each entity type.
                await Utils.SendMail(sReceiver, sCopyEmailAddress, "", "", 
                    sBody, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3415426), true, "", new string[] { });
                sReceiver = null;
                sCopyEmailAddress = null;
                sBody = null;
            }

            if (sMobileNo != "")
            {
                // The SMS text is a per-entity fragment, the client name and a shared closing
                // fragment; the body built for the mail is not used here.
                await Utils.SendSMS(sMobileNo, OTWB.B(3415453) + clientName + OTWB.B(2951288), 
                    "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// handle school activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        public async Task SchoolProcess(School entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// handle school activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        /// <param name="sRef">unique reference</param>
        /// <param name="bFlag">optional flag</param>
        public async Task SchoolProcess2(School entity, Utils.CrudAction action, string sRef = "", bool bFlag = false)
        {
            var clientName = Utils.GetClientName();
            var sEmailAddress = "";
            var sMobileNo = "";
            (sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailAddress, sMobileNo);
            
            if (sEmailAddress != "")
            {
                var sBody = OTWB.B(3415532);
                sBody += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    sBody += OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    sBody += OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    sBody += OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                // After the common header rows, the school-specific rows are appended in a fixed
                // order.
                sBody += OTWB.B(3415657) + HttpUtility.HtmlEncode(entity.SchoolName) + OTWB.B(1490130);
                // This row shows the numeric AddressLocationFK, then a separator, then the encoded
                // text that GetAddressLocation returns for the separate
                // AddressLocationAddressLocationFK property.
                sBody += OTWB.B(2984329) + entity.AddressLocationFK.ToString()
                    + OTWB.B(9524) + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(entity.AddressLocationAddressLocationFK))
                    + OTWB.B(1490130);
                sBody += OTWB.B(3046037) + entity.DepartmentFK.ToString() + OTWB.B(1490130);
                // Nullable fields add a row only when they have a value, so a school without a
                // capacity or establishment date has no such row at all.
                if (entity.StudentCapacity.HasValue)
                    sBody += OTWB.B(3085981) + entity.StudentCapacity.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The boolean flags are always included and print as True or False.
                sBody += OTWB.B(3415684) + entity.IsPrimary.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3415705) + entity.IsSecondary.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3415730) + entity.IsTertiary.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3415753) + entity.IsVocational.ToString() + OTWB.B(1490130);
                if (entity.SysRef != null)
                    sBody += OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + OTWB.B(1490130);
                if (entity.SchoolCaption != null)
                    sBody += OTWB.B(3415780) + HttpUtility.HtmlEncode(entity.SchoolCaption) + OTWB.B(1490130);
                if (entity.SchoolMotto != null)
                    sBody += OTWB.B(3415813) + HttpUtility.HtmlEncode(entity.SchoolMotto) + OTWB.B(1490130);
                // This uses the same date format fragment, OTWB.B(2953735), as the accreditation
                // start and stop dates further down.
                if (entity.DateEstablished.HasValue)
                    sBody += OTWB.B(3415842) + entity.DateEstablished.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                sBody += OTWB.B(3415879) + entity.IsBoarding.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3415902) + entity.IsGirlsOnly.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3415929) + entity.IsBoysOnly.ToString() + OTWB.B(1490130);

                // The attachment list is fetched first only to test whether any exist; links are
                // added only if the list is non-empty and the school's folder exists.
                var school_attachments = await entity.SchoolAttachmentSchoolFKs(OTWB.B(2954852));
                if (school_attachments.Any())
                {
                    school_attachments = null;
                    // The folder is mapped from a fragment, the client name, a separator and the
                    // entry ID. This needs a current HTTP request, because HttpContext.Current
                    // supplies the server and URL.
                    var sDirRef = HttpContext.Current.Server.MapPath(OTWB.B(3415954) + clientName + OTWB.B(9524) + entity.EntryID.ToString());
                    // If the folder is missing, no links are added and no heading fragment is
                    // written, even when attachment records exist.
                    if (Directory.Exists(sDirRef))
                    {
                        sBody += OTWB.B(2954964);
                        var sMapPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        var sCurrentUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) 
                            + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // The physical folder path becomes a public URL by swapping the mapped
                        // root for scheme, fragment and host, then replacing one separator
                        // fragment with another.
                        var sVirtualPath = sDirRef.Replace(sMapPath, sCurrentUrl).Replace(OTWB.B(7656), OTWB.B(9524));

                        var xSchoolAttachments = await entity.SchoolAttachmentSchoolFKs(OTWB.B(2954852));
                        foreach (var o in xSchoolAttachments)
                        {
                            // A record is skipped when it is null or its file is not in the
                            // folder, so the mail only links files that are actually present.
                            if (o == null || !File.Exists(Path.Combine(sDirRef, o.Filename))) { continue; }

                            // The file name is URL-encoded, and one fragment in the result is then
                            // replaced with another before it is appended to the folder URL.
                            var sImageUrl = sVirtualPath + OTWB.B(9524)
                                + HttpUtility.UrlEncode(o.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                            // Each file's URL is written twice, between three fragments.
                            sBody += OTWB.B(2955077) + sImageUrl + OTWB.B(2955096) + sImageUrl + OTWB.B(2955101);
                            sImageUrl = null;
                        }
                        xSchoolAttachments = null;
                        sMapPath = null;
                        sCurrentUrl = null;
                        sVirtualPath = null;
                    }
                    sDirRef = null;
                }

                string sReceiver = sEmailAddress;
                var sCopyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sReceiver, sCopyEmailAddress, "", "", 
                    sBody, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3416035), true, "", new string[] { });
                sReceiver = null;
                sCopyEmailAddress = null;
                sBody = null;
            }

            if (sMobileNo != "")
            {
                await Utils.SendSMS(sMobileNo, OTWB.B(3416050) + clientName + OTWB.B(2951288),
                    "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// handle school accreditation activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        public async Task SchoolAccreditationProcess(SchoolAccreditation entity, Utils.CrudAction action)
        {
            // The accrediting customer is checked through ValidateCustomer with
            // CorporateAccreditedBy and both boolean arguments false; this method does no other
            // work.
            await CommonBusinessLogic.ValidateCustomer(entity.CorporateAccreditedBy, false, false);

        }

        /// <summary>
        /// handle SchoolAccreditationProcess activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        /// <param name="sRef">unique reference</param>
        /// <param name="bFlag">optional flag</param>
        public async Task SchoolAccreditationProcess2(SchoolAccreditation entity, Utils.CrudAction action, string sRef = "", bool bFlag = false)
        {
            var clientName = Utils.GetClientName();
            var sEmailAddress = "";
            var sMobileNo = "";
            (sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailAddress, sMobileNo);
            
            if (sEmailAddress != "")
            {
                var sBody = OTWB.B(3416115);
                sBody += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    sBody += OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    sBody += OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    sBody += OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                // SchoolFK and AccreditedBy are printed as raw key values, not looked-up names.
                sBody += OTWB.B(3030073) + entity.SchoolFK.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3416269) + HttpUtility.HtmlEncode(entity.AccreditationAssigned) + OTWB.B(1490130);
                sBody += OTWB.B(3416318) + entity.AccreditedBy.ToString() + OTWB.B(1490130);
                // SchoolDegreeFK is optional and uses the same numeric format fragment,
                // OTWB.B(1485974), as the school's StudentCapacity.
                if (entity.SchoolDegreeFK.HasValue)
                    sBody += OTWB.B(3408420) + entity.SchoolDegreeFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The start date is required and always printed; the stop date and URL rows appear
                // only when they are set.
                sBody += OTWB.B(3416349) + entity.DateAccreditationStarted.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entity.DateAccreditationStopped.HasValue)
                    sBody += OTWB.B(3416406) + entity.DateAccreditationStopped.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entity.AccreditationUrl != null)
                    sBody += OTWB.B(3416463) + HttpUtility.HtmlEncode(entity.AccreditationUrl) + OTWB.B(1490130);
                if (entity.SysRef != null)
                    sBody += OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + OTWB.B(1490130);

                string sReceiver = sEmailAddress;
                var sCopyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sReceiver, sCopyEmailAddress, "", "", 
                    sBody, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3416502), true, "", new string[] { });
                sReceiver = null;
                sCopyEmailAddress = null;
                sBody = null;
            }

            if (sMobileNo != "")
            {
                await Utils.SendSMS(sMobileNo, OTWB.B(3416543) + clientName + OTWB.B(2951288),
                    "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// handle SchoolClass activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        public async Task SchoolClassProcess(SchoolClass entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// handle SchoolClass activities
        /// </summary>
        /// <param name="entity">unsaved entity</param>
        /// <param name="action">CRUD action</param>
        /// <param name="sRef">unique reference</param>
        /// <param name="bFlag">optional flag</param>
        public async Task SchoolClassProcess2(SchoolClass entity, Utils.CrudAction action, string sRef = "", bool bFlag = false)
        {
            var clientName = Utils.GetClientName();
            var sEmailAddress = "";
            var sMobileNo = "";
            (sEmailAddress, sMobileNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, sEmailAddress, sMobileNo);
            
            if (sEmailAddress != "")
            {
                var sBody = OTWB.B(3416672);
                sBody += OTWB.B(2951020) + entity.EntryID.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create)
                    sBody += OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit)
                    sBody += OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete)
                    sBody += OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy) + OTWB.B(1490130);
                // The school and stream keys are printed as numbers, while caption and motto are
                // encoded and only added when not null.
                sBody += OTWB.B(3030073) + entity.SchoolFK.ToString() + OTWB.B(1490130);
                sBody += OTWB.B(3002364) + entity.SchoolClassStreamFK.ToString() + OTWB.B(1490130);
                if (entity.ClassCaption != null)
                    sBody += OTWB.B(3416097) + HttpUtility.HtmlEncode(entity.ClassCaption) + OTWB.B(1490130);
                if (entity.ClassMotto != null)
                    sBody += OTWB.B(3416524) + HttpUtility.HtmlEncode(entity.ClassMotto) + OTWB.B(1490130);
                // The three counts share one row and print as stored. For example, 12, 15 and 27
                // show as given; the total is not recomputed from the other two here.
                sBody += OTWB.B(3416769) + entity.MaleStudentsCount.ToString() + 
                    OTWB.B(2953866) + entity.FemaleStudentsCount.ToString() + OTWB.B(2953896) + 
                    entity.TotalStudentsCount.ToString() + OTWB.B(1490130);
                // The form teacher row shows the user key itself, not a user name.
                sBody += OTWB.B(3416784) + entity.FormTeacherUserFK.ToString() + OTWB.B(1490130);
                if (entity.SysRef != null)
                    sBody += OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + OTWB.B(1490130);

                string sReceiver = sEmailAddress;
                var sCopyEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sReceiver, sCopyEmailAddress, "", "",
                    sBody, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3416846), true, "", new string[] { });
                sReceiver = null;
                sCopyEmailAddress = null;
                sBody = null;
            }

            if (sMobileNo != "")
            {
                await Utils.SendSMS(sMobileNo, OTWB.B(3416891) + clientName + OTWB.B(2951288),
                    "", OTWB.B(9421), "", "");
            }
        }
    }
}
