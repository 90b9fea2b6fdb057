/*
 * Runs validation and notification hooks for five record kinds: vehicle insurance, insurance
 * payments, vehicle inspection, inspection payments and inspection types. Each kind has a Validate
 * method and a Save method, and both take the model, the CRUD action and an error list. Each Save
 * method builds an HTML table of the record's fields and mails it. The insurance, inspection and
 * inspection-type Save methods first look up mail and SMS targets for the record's table and entry
 * ID, and send each message only when its target is non-empty. The payment Save methods skip the
 * lookup and always mail fixed arguments.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Vehicle insurance
        /// <summary>
        /// The only check is CommonBusinessLogic.ValidateCustomer on CorporateInsuranceCompany, and
        /// it runs the same way for every Action. ErrorMessages, TruncateStrings, TrackError and
        /// RaiseException are not read, so any outcome reaches the caller only through what
        /// ValidateCustomer itself does.
        /// </summary>
        public static async Task VehicleInsuranceValidate(VehicleInsurance m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }
            // Both flags are passed as literal false. VehicleInspectionValidate instead forwards
            // its TrackError argument in the same position.
            await CommonBusinessLogic.ValidateCustomer(m.CorporateInsuranceCompany, false, false);
        }
        /// <summary>
        /// Sends notifications about the record and does nothing else. LoginEmpFK, Notify,
        /// LoginEmpName and the validation flags are not read.
        /// </summary>
        public static async Task VehicleInsuranceSave(VehicleInsurance m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, int LoginEmpFK = 0, bool Notify = false, string LoginEmpName = "", bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            var Caption = MyCode.Utils.GetClientName();
            var To = "";
            var Cel = "";
            (To, Cel) = await MyCode.Utils.GetEmailSmsAddress(m._TableName, m.EntryID, To, Cel);
            if (To != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create) { }
                else if (Action == MyCode.Utils.CrudAction.Create) { }
                else if (Action == MyCode.Utils.CrudAction.Create) { }

                // Every row pairs a label cell with a bold value cell. Dates use the pattern "dd
                // MMM, yyyy", which gives a two-digit day, an abbreviated month name, a comma and
                // a four-digit year.
                var body0 = "<table>";
                body0 = body0 + "<tr><td>EntryID :</td><td><strong>" + m.EntryID.ToString() + "</strong></td></tr>";
                // Only the row that matches Action is added. Create shows CreatedBy, while Edit
                // and Delete both show UpdatedBy. Any other Action adds no user row.
                if (Action == MyCode.Utils.CrudAction.Create) body0 = body0 + "<tr><td>CreatedBy :</td><td><strong>" + m.CreatedBy.ToString() + "</strong></td></tr>";
                if (Action == MyCode.Utils.CrudAction.Edit) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                if (Action == MyCode.Utils.CrudAction.Delete) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                body0 = body0 + "<tr><td>VehicleFK :</td><td><strong>" + m.VehicleFK.ToString() + "</strong></td></tr>";
                // Text values go through HtmlEncode, so characters such as < or & appear literally
                // and do not break the table markup. Numeric keys and formatted dates are inserted
                // without encoding.
                body0 = body0 + "<tr><td>InsuranceCompany :</td><td><strong>" + HttpUtility.HtmlEncode(m.InsuranceCompany.ToString()) + "</strong></td></tr>";
                body0 = body0 + "<tr><td>InsuranceTypeFK :</td><td><strong>" + m.InsuranceTypeFK.ToString() + "</strong></td></tr>";
                body0 = body0 + "<tr><td>CoverageStartDate :</td><td><strong>" + m.CoverageStartDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
                body0 = body0 + "<tr><td>CoverageExpiryDate :</td><td><strong>" + m.CoverageExpiryDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
                // Optional fields add a row only when they are non-null, so the number of rows
                // varies from record to record.
                if (m.InsuranceRef != null) body0 = body0 + "<tr><td>InsuranceRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.InsuranceRef) + "</strong></td></tr>";
                // N2 gives two decimals with culture-specific grouping, so 12 becomes "12.00" and
                // 1234.5 becomes "1,234.50" under an English culture. The inspection version of
                // this row uses N0 instead.
                if (m.BillDetailsFK != null) body0 = body0 + "<tr><td>BillDetailsFK :</td><td><strong>" + m.BillDetailsFK.Value.ToString("N2") + "</strong></td></tr>";
                body0 = body0 + "<tr><td>VehicleTypeFK :</td><td><strong>" + m.VehicleTypeFK.ToString() + "</strong></td></tr>";
                if (m.SysRef != null) body0 = body0 + "<tr><td>SysRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.SysRef) + "</strong></td></tr>";

                var From = To;
                // The looked-up address is passed as SendMail's first argument, the value from
                // CommonBusinessLogic.GetUserEmail as its second, and an empty string as its
                // third.
                var FromPassword = await CommonBusinessLogic.GetUserEmail();
                // The client name is uppercased in the subject, while the SMS text below uses it
                // as returned.
                await MyCode.Utils.SendMail(From, FromPassword, "", "", body0, "Brightmoor - " + Caption.ToUpper() + ": Vehicle insurance updated");
                From = null;
                FromPassword = null;
                body0 = null;
            }
            // The SMS is sent whenever Cel is non-empty, whether or not a mail was sent. Its text
            // is the same for every Action.
            if (Cel != "")
            {
                await MyCode.Utils.SendSMS(Cel, "Brightmoor - " + Caption + ": Vehicle insurance added", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Performs no checks and never adds to ErrorMessages, so every insurance payment passes
        /// validation.
        /// </summary>
        public static async Task VehicleInsurancePaymentsValidate(VehicleInsurancePayments m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }
        }
        /// <summary>
        /// No address lookup happens here. The mail is built and sent for every call, whatever the
        /// Action, using literal sender and recipient arguments.
        /// </summary>
        public static async Task VehicleInsurancePaymentsSave(VehicleInsurancePayments m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, int LoginEmpFK = 0, bool Notify = false, string LoginEmpName = "", bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }

            var body0 = "<table>";
            body0 = body0 + "<tr><td>EntryID :</td><td><strong>" + m.EntryID.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Create) body0 = body0 + "<tr><td>CreatedBy :</td><td><strong>" + m.CreatedBy.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Edit) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Delete) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
            body0 = body0 + "<tr><td>VehicleInsuranceFK :</td><td><strong>" + m.VehicleInsuranceFK.ToString() + "</strong></td></tr>";
            body0 = body0 + "<tr><td>TransDate :</td><td><strong>" + m.TransDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
            // ValueDate is nullable and read through .Value only after the null check. TransDate
            // always gets a row.
            if (m.ValueDate != null) body0 = body0 + "<tr><td>ValueDate :</td><td><strong>" + m.ValueDate.Value.ToString("dd MMM, yyyy") + "</strong></td></tr>";
            body0 = body0 + "<tr><td>BankAccountFK :</td><td><strong>" + m.BankAccountFK.ToString() + "</strong></td></tr>";
            // Amount is always shown with N2, so 1500 becomes "1,500.00" under an English culture.
            body0 = body0 + "<tr><td>Amount :</td><td><strong>" + m.Amount.ToString("N2") + "</strong></td></tr>";
            // PaymentRef has no null check, unlike ReceiptRef. HtmlEncode returns null for a null
            // string, and concatenating null adds nothing, so a missing reference leaves an empty
            // value cell rather than omitting the row.
            body0 = body0 + "<tr><td>PaymentRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.PaymentRef) + "</strong></td></tr>";
            if (m.ReceiptRef != null) body0 = body0 + "<tr><td>ReceiptRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.ReceiptRef) + "</strong></td></tr>";
            if (m.CurrencyFK != null) body0 = body0 + "<tr><td>CurrencyFK :</td><td><strong>" + m.CurrencyFK.ToString() + "</strong></td></tr>";
            // PaidBy is converted with ToString before encoding, so whatever its type prints is
            // what appears in the row.
            if (m.PaidBy != null) body0 = body0 + "<tr><td>PaidBy :</td><td><strong>" + HttpUtility.HtmlEncode(m.PaidBy.ToString()) + "</strong></td></tr>";
            if (m.SysRef != null) body0 = body0 + "<tr><td>SysRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.SysRef) + "</strong></td></tr>";

            // The client name is fetched only after the body is built, because it is used just for
            // the subject.
            var Caption = MyCode.Utils.GetClientName();
            var FromPassword = await CommonBusinessLogic.GetUserEmail();
            await MyCode.Utils.SendMail("sender@mail.example", FromPassword, "recipient@mail.example", "", body0, "Brightmoor - " + Caption.ToUpper() + ": Vehicle insurance payments updated");
            FromPassword = null;
        }
        #endregion
        #region Vehicle inspection
        /// <summary>
        /// Forwards TrackError to ValidateCustomer for InspectorCompany. Any failure is caught and
        /// rethrown by the handler below.
        /// </summary>
        public static async Task VehicleInspectionValidate(VehicleInspection m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            try
            {
                if (Action == MyCode.Utils.CrudAction.Create) { }
                else if (Action == MyCode.Utils.CrudAction.Edit) { }
                else if (Action == MyCode.Utils.CrudAction.Delete) { }
                await CommonBusinessLogic.ValidateCustomer(m.InspectorCompany, false, TrackError);

            }
            catch (Exception ex)
            {
                // The replacement is a plain Exception that carries only the message text. Callers
                // cannot catch by the original exception type, and the original is not attached as
                // an inner exception.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Follows the same lookup-then-notify flow as VehicleInsuranceSave. Any exception from the
        /// lookup, body building or sending is rewrapped by the catch below.
        /// </summary>
        public static async Task VehicleInspectionSave(VehicleInspection m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, int LoginEmpFK = 0, bool Notify = false, string LoginEmpName = "", bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            try
            {
                var Caption = MyCode.Utils.GetClientName();
                var To = "";
                var Cel = "";
                (To, Cel) = await MyCode.Utils.GetEmailSmsAddress(m._TableName, m.EntryID, To, Cel);
                if (To != "")
                {
                    if (Action == MyCode.Utils.CrudAction.Create) { }
                    else if (Action == MyCode.Utils.CrudAction.Create) { }
                    else if (Action == MyCode.Utils.CrudAction.Create) { }

                    var body0 = "<table>";
                    body0 = body0 + "<tr><td>EntryID :</td><td><strong>" + m.EntryID.ToString() + "</strong></td></tr>";
                    if (Action == MyCode.Utils.CrudAction.Create) body0 = body0 + "<tr><td>CreatedBy :</td><td><strong>" + m.CreatedBy.ToString() + "</strong></td></tr>";
                    if (Action == MyCode.Utils.CrudAction.Edit) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                    if (Action == MyCode.Utils.CrudAction.Delete) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                    body0 = body0 + "<tr><td>VehicleFK :</td><td><strong>" + m.VehicleFK.ToString() + "</strong></td></tr>";
                    // InspectorCompany is converted with ToString before encoding, which mirrors
                    // the InsuranceCompany row in the insurance Save.
                    body0 = body0 + "<tr><td>InspectorCompany :</td><td><strong>" + HttpUtility.HtmlEncode(m.InspectorCompany.ToString()) + "</strong></td></tr>";
                    body0 = body0 + "<tr><td>VehicleInspectionFK :</td><td><strong>" + m.VehicleInspectionFK.ToString() + "</strong></td></tr>";
                    body0 = body0 + "<tr><td>CoverageStartDate :</td><td><strong>" + m.CoverageStartDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
                    body0 = body0 + "<tr><td>CoverageExpiryDate :</td><td><strong>" + m.CoverageExpiryDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
                    if (m.RefNo != null) body0 = body0 + "<tr><td>RefNo :</td><td><strong>" + HttpUtility.HtmlEncode(m.RefNo) + "</strong></td></tr>";
                    // N0 drops decimals, so a BillDetailsFK of 12 shows as "12", where the
                    // insurance version would show "12.00".
                    if (m.BillDetailsFK != null) body0 = body0 + "<tr><td>BillDetailsFK :</td><td><strong>" + m.BillDetailsFK.Value.ToString("N0") + "</strong></td></tr>";
                    body0 = body0 + "<tr><td>VehicleTypeFK :</td><td><strong>" + m.VehicleTypeFK.ToString() + "</strong></td></tr>";
                    if (m.SysRef != null) body0 = body0 + "<tr><td>SysRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.SysRef) + "</strong></td></tr>";

                    var From = To;
                    var FromPassword = await CommonBusinessLogic.GetUserEmail();
                    await MyCode.Utils.SendMail(From, FromPassword, "", "", body0, "Brightmoor - " + Caption.ToUpper() + ": Vehicle inspection updated");
                    From = null;
                    FromPassword = null;
                    body0 = null;
                }
                if (Cel != "")
                {
                    // As in the insurance Save, the SMS depends only on Cel being non-empty and
                    // uses the same text for every Action.
                    await MyCode.Utils.SendSMS(Cel, "Brightmoor - " + Caption + ": Vehicle inspection added", "", "9421", "", "");
                }

            }
            catch (Exception ex)
            {
                // The same rewrapping as in VehicleInspectionValidate: only the message survives.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Performs no checks, so every inspection payment passes validation and ErrorMessages
        /// stays untouched.
        /// </summary>
        public static async Task VehicleInspectionPaymentsValidate(VehicleInspectionPayments m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }
        }
        /// <summary>
        /// Mirrors VehicleInsurancePaymentsSave field for field. The only differences are that it
        /// shows VehicleInspectionFK and uses its own subject. Mail is always sent with literal
        /// sender and recipient arguments.
        /// </summary>
        public static async Task VehicleInspectionPaymentsSave(VehicleInspectionPayments m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, int LoginEmpFK = 0, bool Notify = false, string LoginEmpName = "", bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }

            var body0 = "<table>";
            body0 = body0 + "<tr><td>EntryID :</td><td><strong>" + m.EntryID.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Create) body0 = body0 + "<tr><td>CreatedBy :</td><td><strong>" + m.CreatedBy.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Edit) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
            if (Action == MyCode.Utils.CrudAction.Delete) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
            body0 = body0 + "<tr><td>VehicleInspectionFK :</td><td><strong>" + m.VehicleInspectionFK.ToString() + "</strong></td></tr>";
            body0 = body0 + "<tr><td>TransDate :</td><td><strong>" + m.TransDate.ToString("dd MMM, yyyy") + "</strong></td></tr>";
            // ValueDate gets a row only when set. TransDate always does.
            if (m.ValueDate != null) body0 = body0 + "<tr><td>ValueDate :</td><td><strong>" + m.ValueDate.Value.ToString("dd MMM, yyyy") + "</strong></td></tr>";
            body0 = body0 + "<tr><td>BankAccountFK :</td><td><strong>" + m.BankAccountFK.ToString() + "</strong></td></tr>";
            body0 = body0 + "<tr><td>Amount :</td><td><strong>" + m.Amount.ToString("N2") + "</strong></td></tr>";
            // PaymentRef has no null check, so a null value yields an empty cell rather than no
            // row.
            body0 = body0 + "<tr><td>PaymentRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.PaymentRef) + "</strong></td></tr>";
            if (m.ReceiptRef != null) body0 = body0 + "<tr><td>ReceiptRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.ReceiptRef) + "</strong></td></tr>";
            if (m.CurrencyFK != null) body0 = body0 + "<tr><td>CurrencyFK :</td><td><strong>" + m.CurrencyFK.ToString() + "</strong></td></tr>";
            if (m.PaidBy != null) body0 = body0 + "<tr><td>PaidBy :</td><td><strong>" + HttpUtility.HtmlEncode(m.PaidBy.ToString()) + "</strong></td></tr>";
            if (m.SysRef != null) body0 = body0 + "<tr><td>SysRef :</td><td><strong>" + HttpUtility.HtmlEncode(m.SysRef) + "</strong></td></tr>";

            var Caption = MyCode.Utils.GetClientName();
            var FromPassword = await CommonBusinessLogic.GetUserEmail();
            // The subject uppercases the client name, as in the other mail subjects.
            await MyCode.Utils.SendMail("sender@mail.example", FromPassword, "recipient@mail.example", "", body0, "Brightmoor - " + Caption.ToUpper() + ": Vehicle inspection payments updated");
            FromPassword = null;
        }
        #endregion
        #region VehicleInspectionType
        /// <summary>
        /// Performs no checks, so every inspection type passes validation.
        /// </summary>
        public static async Task VehicleInspectionTypeValidate(VehicleInspectionType m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            if (Action == MyCode.Utils.CrudAction.Create) { }
            else if (Action == MyCode.Utils.CrudAction.Edit) { }
            else if (Action == MyCode.Utils.CrudAction.Delete) { }
        }
        /// <summary>
        /// Uses the same lookup and the same independent mail and SMS decisions as
        /// VehicleInsuranceSave. The body has just the entry ID, the user row and the type name.
        /// </summary>
        public static async Task VehicleInspectionTypeSave(VehicleInspectionType m, MyCode.Utils.CrudAction Action, List<ApiResponse> ErrorMessages, int LoginEmpFK = 0, bool Notify = false, string LoginEmpName = "", bool TruncateStrings = false, bool TrackError = true, bool RaiseException = false)
        {
            var Caption = MyCode.Utils.GetClientName();
            var To = "";
            var Cel = "";
            (To, Cel) = await MyCode.Utils.GetEmailSmsAddress(m._TableName, m.EntryID, To, Cel);
            if (To != "")
            {
                if (Action == MyCode.Utils.CrudAction.Create) { }
                else if (Action == MyCode.Utils.CrudAction.Create) { }
                else if (Action == MyCode.Utils.CrudAction.Create) { }

                var body0 = "<table>";
                body0 = body0 + "<tr><td>EntryID :</td><td><strong>" + m.EntryID.ToString() + "</strong></td></tr>";
                if (Action == MyCode.Utils.CrudAction.Create) body0 = body0 + "<tr><td>CreatedBy :</td><td><strong>" + m.CreatedBy.ToString() + "</strong></td></tr>";
                if (Action == MyCode.Utils.CrudAction.Edit) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                if (Action == MyCode.Utils.CrudAction.Delete) body0 = body0 + "<tr><td>UpdatedBy :</td><td><strong>" + m.UpdatedBy.ToString() + "</strong></td></tr>";
                // VehicleInspectionTypeName is encoded without a null check. A null name leaves
                // the value cell empty while the row is still added.
                body0 = body0 + "<tr><td>VehicleInspectionTypeName :</td><td><strong>" + HttpUtility.HtmlEncode(m.VehicleInspectionTypeName) + "</strong></td></tr>";

                var From = To;
                var FromPassword = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(From, FromPassword, "", "", body0, "Brightmoor - " + Caption.ToUpper() + ": Vehicle inspection Type updated");
                From = null;
                FromPassword = null;
                body0 = null;
            }
            if (Cel != "")
            {
                // The SMS is sent whenever Cel is non-empty, independent of whether a mail went
                // out.
                await MyCode.Utils.SendSMS(Cel, "Brightmoor - " + Caption + ": Vehicle inspection Type added", "", "9421", "", "");
            }
        }
        #endregion
    }
}
