/*
 * Builds email and SMS notifications for biometric face attachment types, face processings and
 * processing actions, and runs the checks that a face processing must pass before it goes ahead.
 * Each notifier asks MyCode.Utils.GetEmailSmsAddress for an email address and a mobile number tied
 * to the record's table and EntryID. It sends an HTML email only when the address is non-empty,
 * and an SMS only when the number is non-empty. The face processing notifier also runs two
 * duplicate-enrolment queries and sends an extra mail when a possible match turns up.
 * BiometricFaceProcessingProcessingAction reports failure only by throwing, so callers must let
 * the exception stop the action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Attachment
        /// <summary>
        /// Builds a message with the entry id, the acting user, the type name and the IsRequired
        /// flag. The acting user is CreatedBy for Create and UpdatedBy for Edit or Delete; any
        /// other action leaves the Action By line out. The SMS carries fixed text with the client
        /// name and none of the record's fields.
        /// </summary>
        public async static Task BiometricFaceAttachmentTypeSendEmailSms(
            BiometricFaceAttachmentType biometricFaceAttachmentType,
            MyCode.Utils.CrudAction crudAction
            ) {

            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string SmsMobileNumber = "";
            (EmailAddress, SmsMobileNumber) = await  MyCode.Utils.GetEmailSmsAddress(biometricFaceAttachmentType._TableName,biometricFaceAttachmentType.EntryID,EmailAddress, SmsMobileNumber);
            if (EmailAddress!="")
            {
                string Message = "Details of the Biometric Face Attachment Type";
                Message += "<br/>Entry: " + biometricFaceAttachmentType.EntryID.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create) Message += "Action By: " + biometricFaceAttachmentType.CreatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Message += "Action By: " + biometricFaceAttachmentType.UpdatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Message += "Action By: " + biometricFaceAttachmentType.UpdatedBy.ToString() + "<br/>";
                // Only the name is HTML-encoded, because it is free text placed between <br/>
                // tags; the ids and the boolean come from ToString.
                Message += "Biometric Face Attachment Type Name: " + HttpUtility.HtmlEncode(biometricFaceAttachmentType.BiometricFaceAttachmentTypeName) + "<br/>";
                Message += "Is Required: " + biometricFaceAttachmentType.IsRequired.ToString() + "<br/>";

                var FromEmail = EmailAddress;
                // The looked-up address is passed as SendMail's first argument, and the address
                // from GetUserEmail as the second.
                var CcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    FromEmail,
                    CcEmail,
                    "",
                    "",
                    Message,
                    "Notification: " + ClientName.ToUpper() + ": A Biometric Face Attachment Type was changed",
                    true
                    );

                FromEmail = null;
                CcEmail = null;
                Message = null;
            }

            if (SmsMobileNumber!="") 
            { 
            await ErpWeb.Services.MyCode.Utils.SendSMS(SmsMobileNumber,
                    "A biometric face attachment type has been " + "added recently to " + ClientName + ". The details are as follows:",
                    "",
                    "Notification",
                    "",
                    "");
            }

        }
        #endregion Attachment

        #region DataAnnotation
        /// <summary>
        /// Runs four checks in order and throws at the first that fails, so later checks never run.
        /// First, the actor must not share an email with the face's creator or last updater.
        /// Second, the current user's department must match the action's department. Third, every
        /// listed earlier action must already have a processing record. Fourth, the face must have
        /// no processing exception with ApprovalStatusFK=8.
        /// </summary>
        public async static Task BiometricFaceProcessingProcessingAction(
                BiometricFaceProcessing biometricFaceProcessing,
                MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create) { } 
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }

            // CreatedBy and UpdatedBy are nullable; when one is null, its email stays "" and no
            // user lookup is made.
            Models.BiometricFace biometricFace = biometricFaceProcessing.BiometricFaceBiometricFaceFK;

            string EmailAddressCreator ="";
            string EmailAddressUpdator="";
            if (biometricFace.CreatedBy.HasValue)
                EmailAddressCreator = (await CommonBusinessLogic.GetUserFromId(biometricFace.CreatedBy.Value)).Email;
            if (biometricFace.UpdatedBy.HasValue)
                EmailAddressUpdator = (await CommonBusinessLogic.GetUserFromId(biometricFace.UpdatedBy.Value)).Email;
            // The comparison uses the actor's email from the noncorporate record linked to
            // EmployeeActionBy. If that email equals either the creator's or the updater's, the
            // action is refused.
            if (biometricFaceProcessing.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress == EmailAddressCreator || biometricFaceProcessing.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress == EmailAddressUpdator)
                throw new Exception("The user is not assigned to this action because it was previously performed by the same user");

            // The department name is compared as an exact string with the action's
            // DepartmentActionBy name.
            EmployeeProfile userEmployeeProfile = await CommonBusinessLogic.GetProfileForEmployee(-1);
            string Dept = biometricFaceProcessing.BiometricFaceProcessingActionBiometricFaceProcessingActionFK.DepartmentActionBy.DepartmentName;
            if (userEmployeeProfile.Department.DepartmentName!=Dept) throw new Exception("The user is not assigned to this action because it is not designated to same department");

            // SortOrder is a string and goes straight into the filter text. For example, "3" gives
            // the filter "BiometricFaceProcessingActionFK=3".
            string SortOrder = biometricFaceProcessing.BiometricFaceProcessingActionBiometricFaceProcessingActionFK.SortOrder;
            List<BiometricFaceProcessingAction> BiometricFaceProcessingActions= await Models.DTO.BiometricFaceProcessingAction("BiometricFaceProcessingActionFK=" + SortOrder);
            foreach (BiometricFaceProcessingAction BiometricFaceProcessingAction in BiometricFaceProcessingActions)
            {
                // For face 42 and an action with SortOrder "2" and ProcessingActionFK 5, the
                // filter is "BiometricFaceFK=42&ProcessingActionFK<2&IsComplete=5". An empty
                // result throws with that action's name. An empty action list skips the loop and
                // passes this check.
                List<BiometricFaceProcessing> BiometricFaceProcessings = await Models.DTO.BiometricFaceProcessing("BiometricFaceFK=" + biometricFaceProcessing.BiometricFaceFK.ToString() + "&ProcessingActionFK<" + BiometricFaceProcessingAction.SortOrder + "&IsComplete=" + BiometricFaceProcessingAction.ProcessingActionFK.ToString());
                if (BiometricFaceProcessings.Count== 0) throw new Exception("Previous Action: " + BiometricFaceProcessingAction.ProcessingActionProcessingActionFK.ProcessingActionName);
            }

            ICollection<Models.BiometricFaceProcessingException> biometricFaceProcessingExceptions= await biometricFaceProcessing.BiometricFaceBiometricFaceFK.BiometricFaceProcessingExceptionBiometricFaceFKs("ApprovalStatusFK=8");
            // Any returned exception blocks the action, whatever its details.
            if (biometricFaceProcessingExceptions.Any()) throw new Exception("High Risk");

        }

        /// <summary>
        /// The summary mail lists the processing fields and two sections from database queries.
        /// When the second query finds rows, a separate possible-match mail goes out before the
        /// summary mail.
        /// </summary>
        public async static Task BiometricFaceProcessingProcessingActionSendEmailSms(
            BiometricFaceProcessing biometricFaceProcessing,
            MyCode.Utils.CrudAction crudAction,
            string Update = "",
             bool ko = false)
        {

            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string SmsMobileNumber = "";
            (EmailAddress, SmsMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(biometricFaceProcessing._TableName, biometricFaceProcessing.EntryID, EmailAddress, SmsMobileNumber);
            if (EmailAddress != "")
            {
                string Message = "Details of the Biometric Face Processing";
                Message += "<br/>Entry: " + biometricFaceProcessing.EntryID.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create) Message += "Action By: " + biometricFaceProcessing.CreatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Message += "Action By: " + biometricFaceProcessing.UpdatedBy.ToString() + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Message += "Action By: " + biometricFaceProcessing.UpdatedBy.ToString() + "<br/>";
                Message += "BiometricFaceFK: " + biometricFaceProcessing.BiometricFaceFK.ToString() + "<br/>";
                Message += "BiometricFaceProcessingActionFK: " + biometricFaceProcessing.BiometricFaceProcessingActionFK.ToString() + "<br/>";
                Message += "ActionBy: " + biometricFaceProcessing.ActionBy.ToString() + "<br/>";
                // The format gives a four-digit year, an abbreviated month name from the current
                // culture, a two-digit day and 24-hour time.
                Message += "DateStarted: " + biometricFaceProcessing.DateStarted.ToString("yyyy-MMM-dd HH:mm:ss") + "<br/>";
                // DateCompleted, Notes and SysRef are added only when present; the text fields are
                // HTML-encoded because they are free text.
                if (biometricFaceProcessing.DateCompleted.HasValue)
                    Message += "DateCompleted: " + biometricFaceProcessing.DateCompleted.Value.ToString("yyyy-MMM-dd HH:mm:ss") + "<br/>";
                if (biometricFaceProcessing.Notes!=null) Message += "Notes: " + HttpUtility.HtmlEncode(biometricFaceProcessing.Notes) + "<br/>";
                if (biometricFaceProcessing.SysRef != null) Message += "SysRef: " + HttpUtility.HtmlEncode(biometricFaceProcessing.SysRef) + "<br/>";

                // The query selects duplicate-flagged rows (_Duplicate='1', CreatedBy set) of the
                // BiometricFace table for this face, with lookups for database, type, names and
                // approval status. The face id is the only value placed in the query, and it comes
                // from ToString of the foreign key.
                string ResultMessage = "";
                ResultMessage += "SELECT "+
                "  `BiometricFaceFK` as `Source`, "+
                "  `BiometricDatabaseFK` as `Database`, "+
                "  (SELECT `BiometricDatabaseName` FROM `BiometricDatabases` WHERE `EntryID`=`BiometricFace`.`BiometricDatabaseFK`) as `Database`, "+
                "  (SELECT `BiometricFaceTypeName` FROM `BiometricFaceTypes` WHERE `EntryID`=`BiometricFace`.`BiometricFaceTypeFK`) as `Type`, "+
                "  `_DuplicateFromBiometricFaceFK` as `Duplicate`, "+
                "  (SELECT `Surname`+', '+`FirstName`+' '+`OtherName` FROM `BiometricFaces` where `EntryID`=`BiometricFace`.`BiometricFaceFK`) as `Enrolment`, "+
                "  (SELECT `Surname`+', '+`FirstName`+' '+`OtherName` FROM `BiometricFaces` where `EntryID`=`BiometricFace`.`_DuplicateFromBiometricFaceFK`) as `Duplicate` "+
                "  ,CONVERT(VARCHAR,`DateCreated`,13) AS `Date & Time`,(SELECT `ApprovalStatusName` FROM `ApprovalStatuses` WHERE EntryID=BiometricFace.ApprovalStatusFK) as `Classification` "+
                " FROM "+
                "  `BiometricFace` "+
                " WHERE "+
                "  `CreatedBy` IS NOT NULL "+
                "  AND `_Duplicate`='1' "+
                "  AND `BiometricFaceFK` = " +biometricFaceProcessing.BiometricFaceFK.ToString()+" "+
                "ORDER BY "+
                "  CONVERT(VARCHAR,`DateCreated`,13) DESC;";
                // A null result and an empty table are treated alike, and both give the "no
                // duplicate" line.
                var dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(ResultMessage, false);
                if (dt == null || dt.Rows.Count == 0)
                {
                    Message += "<b>No duplicate enrolment was found for this biometric profile.</b><br/>";
                }
                else
                {
                    Message += "<b>The following duplicate enrolments were found for this biometric profile.</b><br/>";
                    Message += MyCode.Utils.HtmlTableFromDataTable(dt, "table", "width: 100%; max-width: 100%; margin-bottom: 20px;");
                }

                // The same query is reused, with the filter moved to rows whose
                // _DuplicateFromBiometricFaceFK is this face. The Replace changes only the WHERE
                // clause, because the other mentions of `BiometricFaceFK` are not followed by " =
                // ". Any edit to the query must keep that true.
                dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync(ResultMessage.Replace("`BiometricFaceFK` = ", "`_DuplicateFromBiometricFaceFK` = "), false);
                if (dt == null || dt.Rows.Count == 0)
                {
                    Message += "<b>The previous criminal records stored in the central database were searched and no possible match was found.</b><br/>";
                }
                else
                {
                    Message += "<b>The previous criminal records stored in the central database were searched and a biometric profile that is a possible match was found.</b><br/>";
                    Message += MyCode.Utils.HtmlTableFromDataTable(dt, "table", "padding: 5px; vertical-align: top; border-top: 1px solid #ddd;");
                    // The form holds the source id and the first row's Duplicate and Type values.
                    // Both are HTML-encoded, and a database null gives empty text through
                    // ToString.
                    string Select = "";
                    Select += "<FORM ACTION='webHome.aspx?view=system/pages/uno/biometric/manager/face/processing' METHOD='POST'>";
                    Select = Select + "Source: " + biometricFaceProcessing.BiometricFaceFK.ToString() + "<br/>";
                    Select = Select + "Duplicate: " + HttpUtility.HtmlEncode(dt.Rows[0]["Duplicate"]?.ToString()) + "<br/>";
                    Select = Select + "Type: " + HttpUtility.HtmlEncode(dt.Rows[0]["Type"]?.ToString()) + "<br/>";
                    Select += "</FORM>";

                    // A null or empty Database value gives "" from ToString, so "Central Database"
                    // is used in its place.
                    var sFromEmail = dt.Rows[0]["Database"].ToString() == "" ? "Central Database" : dt.Rows[0]["Database"].ToString();
                    var sCcEmail = await CommonBusinessLogic.GetUserEmail();
                    // Only the first row, in the query's ORDER BY order, feeds the classification
                    // and subject, even when several matches are returned.
                    var sUpdate = dt.Rows[0]["Classification"].ToString();
                    var sDirectEmail = "";
                    var sInputMessage = Select;
                    var sSubject = "Notification: " + ClientName.ToUpper() + ": Possible Match: " + (dt.Rows[0]["Type"] ?.ToString());
                    // This mail is sent only in the possible-match branch and before the summary
                    // mail. A failure here stops the summary mail from being sent.
                    await MyCode.Utils.SendMail(
                        sFromEmail,
                        sCcEmail,
                        sUpdate,
                        sDirectEmail,
                        sInputMessage,
                        sSubject,
                        true,
                        null,
                        null);

                    sFromEmail = null;
                    sCcEmail = null;
                    Select = null;
                }

                // The summary mail is sent whatever the two queries returned, and includes their
                // tables or their "not found" lines.
                var FromEmail = EmailAddress;
                var CcEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(
                    FromEmail,
                    CcEmail,
                    "",
                    "",
                    Message,
                    "Notification: " + ClientName.ToUpper() + ": A Biometric Face Processing was changed",
                    true
                    );

                FromEmail = null;
                CcEmail = null;
                Message = null;
                ResultMessage = null;
                dt = null;
            }

            // The SMS is independent of the email branch and uses the fixed wording with the
            // client name.
            if (SmsMobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsMobileNumber,
                        "A biometric face processing has been " + "added recently to " + ClientName + ". The details are as follows:",
                        "", "Notification", "", "");
            }

        }

        /// <summary>
        /// Every branch is empty, so a call completes with no effect for any action.
        /// </summary>
        public async static Task BiometricFaceProcessingActionProcessingAction(
            BiometricFaceProcessingAction biometricFaceProcessingAction,
            MyCode.Utils.CrudAction crudAction)
        {
            if (crudAction == MyCode.Utils.CrudAction.Create)
            {
            }
            else if (crudAction == MyCode.Utils.CrudAction.Edit)
            {
            }
            else if (crudAction == MyCode.Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// The subject suffix depends on the action: added, updated or deleted. Any other action
        /// gives an empty suffix. Update is added to the end of the subject and is also passed as
        /// SendMail's fourth argument.
        /// </summary>
        public async static Task BiometricFaceProcessingActionProcessingActionSendEmailSms(
            BiometricFaceProcessingAction biometricFaceProcessingAction,
            MyCode.Utils.CrudAction crudAction,
            string Update = "",
             bool ko = false)
        {

            string ClientName = MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string SmsMobileNumber = "";
            (EmailAddress, SmsMobileNumber) = await MyCode.Utils.GetEmailSmsAddress(biometricFaceProcessingAction._TableName, biometricFaceProcessingAction.EntryID, EmailAddress, SmsMobileNumber);
            if (EmailAddress != "")
            {
                string Subject = "";
                if (crudAction == MyCode.Utils.CrudAction.Create) Subject = ": A Biometric Face Processing was added";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Subject = ": A Biometric Face Processing was updated";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Subject = ": A Biometric Face Processing was deleted";

                // The body is only a fixed heading; no field of the processing action is included.
                string Message = "Details of the Biometric Face Processing";

                var FromEmail = EmailAddress;
                var CcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    FromEmail,
                    CcEmail,
                    "",
                    Update,
                    Message,
                    "Notification: " + ClientName.ToUpper() + Subject + Update
                    );

                FromEmail = null;
                CcEmail = null;
                Message = null;
            }

            // The SMS text is fixed apart from the client name, and "Biometric Face Processing" is
            // passed as SendSMS's fourth argument.
            if (SmsMobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(SmsMobileNumber,
                        "Notification: " + ClientName + " A Training Category Question has been " + "added.",
                        "", "Biometric Face Processing", "", "");
            }

        }
        #endregion DataAnnotation

    }
}
