/*
 * These partial BusinessLogic members handle biometric finger processing records, attachment types
 * and attachments. One method validates a processing record by throwing an Exception at the first
 * failed rule. The two after-post handlers first look up an email address and an SMS target for
 * the saved record, then use each channel separately when its value is non-empty. The other two
 * methods have empty bodies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The checks run in a fixed order and the first failure throws. The actor must be neither
        /// the finger's creator nor its last updater, the profile's department must match the
        /// action's department, every action returned for the sort order needs a processing row,
        /// and no processing exceptions may exist. Returning normally means every check passed.
        /// </summary>
        public async Task BiometricFingerProcessingUpdateWhereClause(BiometricFingerProcessing _DataRecord, MyCode.Utils.CrudAction _PostAction)
        {
            BiometricFinger _BiometricFinger = _DataRecord.BiometricFingerBiometricFingerFK;
            string _CreatedByEmail = "";
            string _UpdatedByEmail = "";
            // The actor's email comes through two navigation properties, so both must be loaded or
            // this line fails before any check runs.
            string _ActionByEmail = _DataRecord.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;
            // When CreatedBy or UpdatedBy has no value, no user lookup is made and the matching
            // email keeps its initial value for the comparison below.
            if (_BiometricFinger.CreatedBy.HasValue)
            {
                UserData _CreatedByUser = await CommonBusinessLogic.GetUserFromId(_BiometricFinger.CreatedBy.Value);
                _CreatedByEmail = _CreatedByUser.Email;
            }
            if (_BiometricFinger.UpdatedBy.HasValue)
            {
                UserData _UpdatedByUser = await CommonBusinessLogic.GetUserFromId(_BiometricFinger.UpdatedBy.Value);
                _UpdatedByEmail = _UpdatedByUser.Email;
            }
            // This keeps one person from both entering or editing the finger record and acting on
            // its processing.
            if (_ActionByEmail == _CreatedByEmail || _ActionByEmail == _UpdatedByEmail)
            {
                throw new Exception("");
            }

            EmployeeProfile _EmployeeProfile = await CommonBusinessLogic.GetProfileForEmployee(-1);
            string _DepartmentName = _DataRecord.BiometricFingerProcessingActionBiometricFingerProcessingActionFK.DepartmentActionBy.DepartmentName;
            // C# string == is ordinal and case-sensitive, so names differing only in letter case
            // are rejected.
            if (_EmployeeProfile.Department.DepartmentName != _DepartmentName)
            {
                throw new Exception("");
            }

            string _SortOrder = _DataRecord.BiometricFingerProcessingActionBiometricFingerProcessingActionFK.SortOrder;
            List<BiometricFingerProcessingAction> _PreviousActions = await DTO.BiometricFingerProcessingAction("" + _SortOrder);
            // Each action returned for this sort order must already have a processing row for this
            // finger. The loop stops at the first action with none and puts that action's name in
            // the exception message.
            foreach (BiometricFingerProcessingAction _Action in _PreviousActions)
            {
                List<BiometricFingerProcessing> _Processings = await DTO.BiometricFingerProcessing("" + _DataRecord.BiometricFingerFK.ToString() + "" + _Action.SortOrder + "" + _Action.ProcessingActionFK.ToString());
                if (_Processings.Count == 0)
                {
                    throw new Exception("" + _Action.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }

            // A single exception row for the finger is enough to block the record.
            ICollection<BiometricFingerProcessingException> _Exceptions = await _DataRecord.BiometricFingerBiometricFingerFK.BiometricFingerProcessingExceptionBiometricFingerFKs("");
            if (_Exceptions.Any())
            {
                throw new Exception("");
            }
        }
        /// <summary>
        /// The email body is HTML and is built only when an address was found. Its actor line
        /// depends on the post action: Create uses CreatedBy, Edit and Delete use UpdatedBy, and
        /// any other action adds no actor line. For example, Create with EntryID 5 adds "Session:
        /// 5&lt;br /&gt;" and then an "Entered by:" line.
        /// </summary>
        public async Task BiometricFingerAttachmentType_AfterPost(BiometricFingerAttachmentType _DataRecord, MyCode.Utils.CrudAction _PostAction, string _HostName, bool _SendInvite)
        {
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmployeeEmail = "";
            string _TextSMS = "";
            (_EmployeeEmail, _TextSMS) = await MyCode.Utils.GetEmailSmsAddress(_DataRecord._TableName, _DataRecord.EntryID, _EmployeeEmail, _TextSMS);
            if (_EmployeeEmail != "")
            {
                string _EmailBody = "Hello from HR group, ";
                _EmailBody += ":<br /><br />You can see record details bellow:<br />Session: " + _DataRecord.EntryID.ToString() + "<br />";
                if (_PostAction == MyCode.Utils.CrudAction.Create) _EmailBody += "Entered by: " + _DataRecord.CreatedBy.ToString() + "<br />";
                if (_PostAction == MyCode.Utils.CrudAction.Edit) _EmailBody += "Modified by: " + _DataRecord.UpdatedBy.ToString() + "<br />";
                if (_PostAction == MyCode.Utils.CrudAction.Delete) _EmailBody += "Deleted by: " + _DataRecord.UpdatedBy.ToString() + "<br />";
                _EmailBody += "<strong>BiometricFingerAttachmentType</strong>: " + _DataRecord.BiometricFingerAttachmentTypeName + "<br />";
                _EmailBody += "<strong>IsRequired</strong>: " + _DataRecord.IsRequired.ToString() + "<br />";
                string _MailTo = _EmployeeEmail;
                // Replies go to the current user's email, while the subject carries the client
                // name in upper case.
                string _MailReply = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(_MailTo, _MailReply, "", "", _EmailBody, "Message from HR team, " + _ClientName.ToUpper() + "");
            }
            if (_TextSMS != "")
            {
                await MyCode.Utils.SendSMS(_TextSMS, "Hello from HR group, " + _ClientName + ",\nI would like to inform you that mail is waiting for you.\nSincerely,\nHR team");
            }
        }

        public async Task BiometricFingerAttachmentTypeUpdateWhereClause(BiometricFingerAttachmentType _DataRecord, MyCode.Utils.CrudAction _PostAction)
        {
        }
        /// <summary>
        /// The email step does not write its own message. It passes the parent biometric finger to
        /// NotifyAfterPost, and only when an email address exists and BiometricFingerFK is
        /// positive. The SMS text matches the attachment-type handler.
        /// </summary>
        public async Task BiometricFingerAttachment_AfterPost(BiometricFingerAttachment _DataRecord, MyCode.Utils.CrudAction _PostAction, string _HostName, bool _SendInvite)
        {
            //******************************
            //PREPARE EMAIL & SMS ADDRESSES:
            //******************************
            string _ClientName = MyCode.Utils.GetClientName();
            string _EmployeeEmail = "";
            string _TextSMS = "";
            (_EmployeeEmail, _TextSMS) = await MyCode.Utils.GetEmailSmsAddress(_DataRecord._TableName, _DataRecord.EntryID, _EmployeeEmail, _TextSMS);


            //*****************
            //SEND EMAIL ALERTS:
            //*****************
            if (_EmployeeEmail != "")
            {
                // A foreign key of zero or less skips the notification even when an email address
                // was found.
                if (_DataRecord.BiometricFingerFK > 0)
                {
                    await NotifyAfterPost(_DataRecord.BiometricFingerBiometricFingerFK, _PostAction, _HostName, _SendInvite);
                }
            }

            //**************
            //SEND SMS (if needed):
            //**************
            if (_TextSMS != "")
            {
                await MyCode.Utils.SendSMS(_TextSMS, "Hello from HR group, " + _ClientName + ",\nI would like to inform you that mail is waiting for you.\nSincerely,\nHR team");
            }
        }

        /// <summary>
        /// With an empty body, awaiting this method completes at once and applies no checks.
        /// </summary>
        public async Task BiometricFingerAttachmentUpdateWhereClause(BiometricFingerAttachment _DataRecord, MyCode.Utils.CrudAction _PostAction)
        {
        }
    }
}
