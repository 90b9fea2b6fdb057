/*
 * Sends email and SMS notices after a create, edit or delete on five record kinds: capital
 * allotment call-ups, allotment forfeitures, capital change discounts, returns financial lines and
 * returns types. Each method follows the same path. It asks Utils.GetEmailSmsAddress for the
 * recipients registered against the record's table name and EntryID. If an email target comes
 * back, it builds an HTML body of "Label = value<br>" lines after Constants.ClientEmailHeader and
 * mails it. Separately, if an SMS target comes back, it texts only the notice title. The methods
 * share no state and need no call order.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CacCapitalAllotmentCallUp Emailing
        /// <summary>
        /// Notifies recipients about a capital allotment call-up record. The CrudAction picks the
        /// audit line: Create shows CreatedBy, Edit shows UpdatedBy, and Delete shows UpdatedBy
        /// under the label DeletedBy. Any other action adds no audit line at all.
        /// </summary>
        public async Task AfterCacCapitalAllotmentCallUpActions(CacCapitalAllotmentCallUp _CacCapitalAllotmentCallUp, MyCode.Utils.CrudAction _CrudAction, string _Remarks, bool _SendNotification)
        {
            // The client name appears in both titles. The email title upper-cases it, while the
            // SMS title uses it as returned.
            string _ClientName = Utils.GetClientName();
            // Both targets start empty and are passed in as the lookup's starting values. The
            // tuple the lookup returns then replaces both of them.
            string targetEmail = "";
            string targetSMS = "";
            (targetEmail, targetSMS) = await Utils.GetEmailSmsAddress(_CacCapitalAllotmentCallUp._TableName, _CacCapitalAllotmentCallUp.EntryID, targetEmail, targetSMS);

            // An empty email target skips the whole email step, including the GetUserEmail lookup,
            // but the SMS step below still runs on its own.
            if (targetEmail != "")
            {
                string _MsgSubject = Constants.ClientEmailHeader;
                // Although named as a subject, this string is the body argument handed to
                // SendMail. Each field becomes one line ended by an HTML break.
                _MsgSubject = _MsgSubject + "EntryID = " + _CacCapitalAllotmentCallUp.EntryID.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) _MsgSubject = _MsgSubject + "CreatedBy = " + _CacCapitalAllotmentCallUp.CreatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) _MsgSubject = _MsgSubject + "UpdatedBy = " + _CacCapitalAllotmentCallUp.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) _MsgSubject = _MsgSubject + "DeletedBy = " + _CacCapitalAllotmentCallUp.UpdatedBy.ToString() + "<br>";
                _MsgSubject = _MsgSubject + "CacCapitalAllotmentFK = " + _CacCapitalAllotmentCallUp.CacCapitalAllotmentFK.ToString() + "<br>";
                // The format gives an abbreviated month name, the day without zero padding and a
                // four-digit year, joined by hyphens. Month names follow the current culture.
                _MsgSubject = _MsgSubject + "DateCallUp = " + _CacCapitalAllotmentCallUp.DateCalledUp.ToString("MMM-d-yyyy") + "<br>";
                _MsgSubject = _MsgSubject + "QuantityCallUp = " + _CacCapitalAllotmentCallUp.QuantityCalledUp.ToString() + "<br>";
                // SysRef is optional, so its line is left out entirely when null rather than
                // printed with a blank value.
                if (_CacCapitalAllotmentCallUp.SysRef != null) _MsgSubject = _MsgSubject + "SysRef = " + _CacCapitalAllotmentCallUp.SysRef + "<br>";

                string _To = targetEmail;
                // Whatever address CommonBusinessLogic.GetUserEmail returns goes into the Cc field
                // of this mail.
                string _Cc = await CommonBusinessLogic.GetUserEmail();

                // The empty strings after Cc, the empty string after the flag and the empty array
                // fill SendMail's remaining parameters with fixed values. The title string follows
                // the body.
                await Utils.SendMail(_To, _Cc, "", "", _MsgSubject, "" + _ClientName.ToUpper() + " GATEWAY CAPITALALLOTMENTCALLUP NOTIFICATION", true, "", new string[] { });
                _To = null;
                _Cc = null;
                _MsgSubject = null;
            }

            // The SMS carries only the title and none of the record's fields, so a text recipient
            // learns that a change happened but not what it was.
            if (targetSMS != "")
            {
                await Utils.SendSMS(targetSMS, "" + _ClientName + " GATEWAY CAPITALALLOTMENTCALLUP NOTIFICATION", "", "", "", "");
            }
        }
        #endregion

        #region CacCapitalAllotmentForfeiture Emailing
        /// <summary>
        /// Same flow as the call-up notice, for a forfeiture record. The body links back to its
        /// call-up through CacCapitalAllotmentCallUpFK and adds the forfeiture type key.
        /// </summary>
        public async Task AfterCacCapitalAllotmentForfeitureActions(CacCapitalAllotmentForfeiture _CacCapitalAllotmentForfeiture, MyCode.Utils.CrudAction _CrudAction, string _Remarks, bool _SendNotification)
        {
            string _ClientName = Utils.GetClientName();
            string targetEmail = "";
            string targetSMS = "";
            (targetEmail, targetSMS) = await Utils.GetEmailSmsAddress(_CacCapitalAllotmentForfeiture._TableName, _CacCapitalAllotmentForfeiture.EntryID, targetEmail, targetSMS);

            // As with the call-up, the email and SMS branches are independent: either, both or
            // neither may run, depending on the two targets returned.
            if (targetEmail != "")
            {
                string _MsgSubject = Constants.ClientEmailHeader;
                _MsgSubject = _MsgSubject + "EntryID = " + _CacCapitalAllotmentForfeiture.EntryID.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) _MsgSubject = _MsgSubject + "CreatedBy = " + _CacCapitalAllotmentForfeiture.CreatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) _MsgSubject = _MsgSubject + "UpdatedBy = " + _CacCapitalAllotmentForfeiture.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) _MsgSubject = _MsgSubject + "DeletedBy = " + _CacCapitalAllotmentForfeiture.UpdatedBy.ToString() + "<br>";
                _MsgSubject = _MsgSubject + "CacCapitalAllotmentCallUpFK = " + _CacCapitalAllotmentForfeiture.CacCapitalAllotmentCallUpFK.ToString() + "<br>";
                // Same date format as the call-up notice: abbreviated month, unpadded day and
                // four-digit year.
                _MsgSubject = _MsgSubject + "DateSharesForfeited = " + _CacCapitalAllotmentForfeiture.DateSharesForfeited.ToString("MMM-d-yyyy") + "<br>";
                _MsgSubject = _MsgSubject + "QuantityForfeited = " + _CacCapitalAllotmentForfeiture.QuantityForfeited.ToString() + "<br>";
                _MsgSubject = _MsgSubject + "SharesForfeitureTypeFK = " + _CacCapitalAllotmentForfeiture.SharesForfeitureTypeFK.ToString() + "<br>";
                // Notes and SysRef are each optional. A null value drops its line, but an empty
                // string still prints the label with nothing after it.
                if (_CacCapitalAllotmentForfeiture.Notes != null) _MsgSubject = _MsgSubject + "Notes = " + _CacCapitalAllotmentForfeiture.Notes + "<br>";
                if (_CacCapitalAllotmentForfeiture.SysRef != null) _MsgSubject = _MsgSubject + "SysRef = " + _CacCapitalAllotmentForfeiture.SysRef + "<br>";

                string _To = targetEmail;
                string _Cc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_To, _Cc, "", "", _MsgSubject, "" + _ClientName.ToUpper() + " GATEWAY CAPITALALLOTMENTFORFEITURE NOTIFICATION", true, "", new string[] { });
                _To = null;
                _Cc = null;
                _MsgSubject = null;
            }

            if (targetSMS != "")
            {
                await Utils.SendSMS(targetSMS, "" + _ClientName + " GATEWAY CAPITALALLOTMENTFORFEITURE NOTIFICATION", "", "", "", "");
            }
        }
        #endregion

        #region CacCapitalChangeDiscount Emailing
        /// <summary>
        /// Notifies recipients about a capital change discount record. Unlike the other notices,
        /// its body carries no foreign key, only the approval date, notes and reference.
        /// </summary>
        public async Task AfterCacCapitalChangeDiscountActions(CacCapitalChangeDiscount _CacCapitalChangeDiscount, MyCode.Utils.CrudAction _CrudAction, string _Remarks, bool _SendNotification)
        {
            string _ClientName = Utils.GetClientName();
            string targetEmail = "";
            string targetSMS = "";
            (targetEmail, targetSMS) = await Utils.GetEmailSmsAddress(_CacCapitalChangeDiscount._TableName, _CacCapitalChangeDiscount.EntryID, targetEmail, targetSMS);

            if (targetEmail != "")
            {
                string _MsgSubject = Constants.ClientEmailHeader;
                _MsgSubject = _MsgSubject + "EntryID = " + _CacCapitalChangeDiscount.EntryID.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) _MsgSubject = _MsgSubject + "CreatedBy = " + _CacCapitalChangeDiscount.CreatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) _MsgSubject = _MsgSubject + "UpdatedBy = " + _CacCapitalChangeDiscount.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) _MsgSubject = _MsgSubject + "DeletedBy = " + _CacCapitalChangeDiscount.UpdatedBy.ToString() + "<br>";
                // DateApproved is nullable. With no value, the null-conditional yields null, which
                // string concatenation treats as empty, so the line reads "DateApproved = " with
                // nothing after it. Unlike Notes and SysRef, this line is always present.
                _MsgSubject = _MsgSubject + "DateApproved = " + _CacCapitalChangeDiscount.DateApproved?.ToString("MMM-d-yyyy") + "<br>";
                if (_CacCapitalChangeDiscount.Notes != null) _MsgSubject = _MsgSubject + "Notes = " + _CacCapitalChangeDiscount.Notes + "<br>";
                if (_CacCapitalChangeDiscount.SysRef != null) _MsgSubject = _MsgSubject + "SysRef = " + _CacCapitalChangeDiscount.SysRef + "<br>";

                string _To = targetEmail;
                string _Cc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_To, _Cc, "", "", _MsgSubject, "" + _ClientName.ToUpper() + " GATEWAY CAPITALCHANGEDISCOUNT NOTIFICATION", true, "", new string[] { });
                _To = null;
                _Cc = null;
                _MsgSubject = null;
            }

            if (targetSMS != "")
            {
                await Utils.SendSMS(targetSMS, "" + _ClientName + " GATEWAY CAPITALCHANGEDISCOUNT NOTIFICATION", "", "", "", "");
            }
        }
        #endregion

        #region CacReturnsFinancials Emailing
        /// <summary>
        /// Notifies recipients about one financial line of a return. The body holds both keys, the
        /// parent return and the financial item, followed by the amount.
        /// </summary>
        public async Task AfterCacReturnsFinancialsActions(CacReturnsFinancials _CacReturnsFinancials, MyCode.Utils.CrudAction _CrudAction, string _Remarks, bool _SendNotification)
        {
            string _ClientName = Utils.GetClientName();
            string targetEmail = "";
            string targetSMS = "";
            (targetEmail, targetSMS) = await Utils.GetEmailSmsAddress(_CacReturnsFinancials._TableName, _CacReturnsFinancials.EntryID, targetEmail, targetSMS);

            if (targetEmail != "")
            {
                string _MsgSubject = Constants.ClientEmailHeader;
                _MsgSubject = _MsgSubject + "EntryID = " + _CacReturnsFinancials.EntryID.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) _MsgSubject = _MsgSubject + "CreatedBy = " + _CacReturnsFinancials.CreatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) _MsgSubject = _MsgSubject + "UpdatedBy = " + _CacReturnsFinancials.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) _MsgSubject = _MsgSubject + "DeletedBy = " + _CacReturnsFinancials.UpdatedBy.ToString() + "<br>";
                _MsgSubject = _MsgSubject + "CacReturnsFK = " + _CacReturnsFinancials.CacReturnsFK.ToString() + "<br>";
                _MsgSubject = _MsgSubject + "FinancialItemFK = " + _CacReturnsFinancials.FinancialItemFK.ToString() + "<br>";
                // Amount gets thousands grouping and exactly two decimals. For example, 1234567.5
                // becomes 1,234,567.50 and 0 becomes 0.00, with separators taken from the current
                // culture.
                _MsgSubject = _MsgSubject + "Amount = " + _CacReturnsFinancials.Amount.ToString("#,##0.00") + "<br>";
                if (_CacReturnsFinancials.SysRef != null) _MsgSubject = _MsgSubject + "SysRef = " + _CacReturnsFinancials.SysRef + "<br>";

                string _To = targetEmail;
                string _Cc = await CommonBusinessLogic.GetUserEmail();

                // The title here reads CACRETURNS, not CACRETURNSFINANCIALS, and the SMS below
                // uses the same wording.
                await Utils.SendMail(_To, _Cc, "", "", _MsgSubject, "" + _ClientName.ToUpper() + " GATEWAY CACRETURNS NOTIFICATION", true, "", new string[] { });
                _To = null;
                _Cc = null;
                _MsgSubject = null;
            }

            if (targetSMS != "")
            {
                await Utils.SendSMS(targetSMS, "" + _ClientName + " GATEWAY CACRETURNS NOTIFICATION", "", "", "", "");
            }
        }
        #endregion

        #region ReturnsType Emailing
        /// <summary>
        /// The smallest of the five notices. Besides EntryID and the audit line, the body holds
        /// only ReturnsTypeName.
        /// </summary>
        public async Task AfterReturnsTypeActions(ReturnsType _ReturnsType, MyCode.Utils.CrudAction _CrudAction, string _Remarks, bool _SendNotification)
        {
            string _ClientName = Utils.GetClientName();
            string targetEmail = "";
            string targetSMS = "";
            (targetEmail, targetSMS) = await Utils.GetEmailSmsAddress(_ReturnsType._TableName, _ReturnsType.EntryID, targetEmail, targetSMS);

            if (targetEmail != "")
            {
                string _MsgSubject = Constants.ClientEmailHeader;
                _MsgSubject = _MsgSubject + "EntryID = " + _ReturnsType.EntryID.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Create) _MsgSubject = _MsgSubject + "CreatedBy = " + _ReturnsType.CreatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Edit) _MsgSubject = _MsgSubject + "UpdatedBy = " + _ReturnsType.UpdatedBy.ToString() + "<br>";
                if (_CrudAction == MyCode.Utils.CrudAction.Delete) _MsgSubject = _MsgSubject + "DeletedBy = " + _ReturnsType.UpdatedBy.ToString() + "<br>";
                // ReturnsTypeName has no null check, so its line is always written. A null or
                // empty name prints the label with nothing after it.
                _MsgSubject = _MsgSubject + "ReturnsTypeName = " + _ReturnsType.ReturnsTypeName + "<br>";

                string _To = targetEmail;
                string _Cc = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_To, _Cc, "", "", _MsgSubject, "" + _ClientName.ToUpper() + " GATEWAY RETURNSTYPE NOTIFICATION", true, "", new string[] { });
                _To = null;
                _Cc = null;
                _MsgSubject = null;
            }

            if (targetSMS != "")
            {
                // As in every method here, the SMS title keeps the client name in its original
                // case, unlike the email title.
                await Utils.SendSMS(targetSMS, "" + _ClientName + " GATEWAY RETURNSTYPE NOTIFICATION", "", "", "", "");
            }
        }
        #endregion

    }
}
