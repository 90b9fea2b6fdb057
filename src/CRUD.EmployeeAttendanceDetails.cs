/*
 * Provides the attendance-detail operations of the CRUD class: an edit that sends only changed
 * fields, a delete by EntryID, a pre-write check, and several read overloads. Edit and delete both
 * run BusinessLogic.ValidateBeforePost first and then EmployeeAttendanceDetails_Check. That check
 * reloads the stored row and throws on a missing row, a row-version mismatch or a failed
 * permission lookup, so no write text is built for a record that fails them. The reads assemble a
 * command or filter string, pass it to Utils.V and map the result through
 * DTO.EmployeeAttendanceDetails.
 */
using System;
using System. Collections;
using System. Collections. Generic;
using System. Linq;
using System. Data;
using System. Data. SqlClient;
using System. Text;
 using System.Threading.Tasks;
using System. Web;
using System. Web. Mvc;
using System. Text. RegularExpressions;
using System. Configuration;
using System. Net;
using System. Net. Http;
using Newtonsoft. Json;
using Newtonsoft. Json. Linq;
using System. Reflection;
using System. Runtime;
using System. IO;
using System. Net. Mail;
using System. Drawing;
using System. Drawing. Imaging;
using System. Security. Cryptography;
using System. Globalization;
using ErpWeb. Services. MyCode;
namespace ErpWeb. Services. Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Compares each editable field of the incoming object with the stored copy returned by the
        /// check, both formatted as invariant-culture or date strings. For each field that differs
        /// it appends the field name plus the incoming value. If no field differs it returns null
        /// without calling Utils.K, so callers must treat a null list as "nothing changed".
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(EmployeeAttendanceDetails @this)
        {
            await BusinessLogic.ValidateBeforePost(@this, Utils.CrudAction.Edit);
            var sCONTR = "";
            var sATTR = "";
            string strNewValue;
            string strOldValue;
            EmployeeAttendanceDetails ODJ;
            // Runs before any field is read: the check throws for a missing, stale or unauthorized
            // record, and its result supplies the stored values compared below.
            ODJ = await EmployeeAttendanceDetails_Check(@this);
            // The key pair is added to sATTR unconditionally, so whenever an update is sent it is
            // addressed by EntryID, even when only other fields changed.
            strOldValue = Utils.valNull(@this.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            sATTR = sATTR + "," + "EntryID=" + strOldValue;
            strOldValue = Utils.valNull(@this.EmployeeAttendanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNewValue = Utils.valNull(ODJ.EmployeeAttendanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "EmployeeAttendanceFK" + strOldValue;
            strOldValue = Utils.valNull(@this.AttendedPersonFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNewValue = Utils.valNull(ODJ.AttendedPersonFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "AttendedPersonFK" + strOldValue;
            strOldValue = Utils.valNull(@this.Notes);
            strNewValue = Utils.valNull(ODJ.Notes);
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "Notes" + strOldValue;
            strOldValue = Utils.valNull(@this.UpdatedBy.ToString(), true);
            strNewValue = Utils.valNull(ODJ.UpdatedBy.ToString(), true);
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "UpdatedBy" + strOldValue;
            // Dates are compared as their ToDateString forms, so two values that format to the
            // same text count as unchanged.
            strOldValue = Utils.valNull(Utils.ToDateString(@this.UpdatedOn));
            strNewValue = Utils.valNull(Utils.ToDateString(ODJ.UpdatedOn));
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "UpdatedOn" + strOldValue;
            strOldValue = Utils.valNull(@this.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            strNewValue = Utils.valNull(ODJ.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (strOldValue != strNewValue)
                sCONTR = sCONTR + "IsDeleted" + strOldValue;
            if (sCONTR == "")
                return null;
            List<EmployeeAttendanceDetails> functionReturnValue = default;
            // sATTR begins with the comma added before EntryID, which Substring(1) removes; single
            // quotes in the key text are doubled before it is sent.
            var ODR = await Utils.K("SP_ERP_EmployeeAttendanceDetailsUpdate", sCONTR.Substring(2), sATTR.Substring(1).Replace("\'", "''"));
            functionReturnValue = DTO.EmployeeAttendanceDetails(ODR);
            return functionReturnValue;
        }

        /// <summary>
        /// Deletes by EntryID only: after validation with the Delete action and the record check,
        /// it builds the key text and returns the integer from Utils.GetExecAsync as is.
        /// </summary>
        public static async Task<int> EmployeeAttendanceDetails_Deleted(EmployeeAttendanceDetails @this)
        {
            await BusinessLogic.ValidateBeforePost(@this, Utils.CrudAction.Delete);
            var sCONTR = "";
            var sATTR = "";
            // Awaited so that its exceptions for a missing, stale or unauthorized record stop the
            // delete before any command text is built.
            await EmployeeAttendanceDetails_Check(@this);
            sATTR = @this.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sATTR))
                sATTR = "undefined";
            sCONTR = sCONTR + "," + "EntryID=" + sATTR;
            int functionReturnValue = default;
            functionReturnValue = await Utils.GetExecAsync("SP_ERP_EmployeeAttendanceDetailsUpdate", sCONTR.Substring(5).Replace("\'", "''"));
            return functionReturnValue;
        }

        /// <summary>
        /// Reloads the stored row and enforces three conditions before an edit or delete. Exactly
        /// one row must come back; none or several throw. Its SysRowVersion must equal the
        /// caller's, otherwise another write happened since the caller read it. When UpdatedBy and
        /// the stored CreatedBy are both set and differ, the permission chain below must pass; if
        /// either is null or they are equal, no permission lookup runs.
        /// </summary>
        public static async Task<EmployeeAttendanceDetails> EmployeeAttendanceDetails_Check(EmployeeAttendanceDetails @this)
        {
            List<EmployeeAttendanceDetails> ODL;
            ODL = await EmployeeAttendanceDetails(@this.EntryID);
            if (ODL is null || !(ODL.Count == 1))
                throw new Exception("This Entry Is Not Exist In Database.");
            var ODF = ODL[0];
            if (ODF.SysRowVersion != @this.SysRowVersion)
                throw new Exception("This Entry Was Updated From '#UpName#'. Please Refresh Data And Try Again.");
            if (@this.UpdatedBy.HasValue && ODF.CreatedBy.HasValue && ODF.CreatedBy.Value != @this.UpdatedBy.Value)
            {
                // A non-empty result from this Config lookup for the updater ends the checks with
                // success; only an empty result leads on to the user and AuthorizedAccounts
                // lookups.
                var objUser = await DTO.Config("select * from Config where EntryID=" + @this.UpdatedBy.Value + " AND IsActive=1 And IsDeleted=0");
                if (objUser is null || objUser.Count == 0)
                {
                    var lst = await DTO.UserData("select * from Users " + "JOIN Config on Users.InitialCompanyFK=Config.EntryID " + "JOIN Permission on Users.EntryID=Permission.UserFK" + " where Users.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "undefined") + " And Config.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "undefined") + "' And Permission.FormFK=" + ODF.CreatedBy.Value + " And Permission.UpdateData=" + 1 + " And Permission.IsActive=" + 1);
                    // The AuthorizedAccounts test runs only when the session user comes back
                    // active and not deleted. If this lookup returns nothing, or an inactive or
                    // deleted row, the method returns the stored row without throwing.
                    if (lst != null && lst.Count > 0 && lst[0].IsActive && !lst[0].IsDeleted)
                    {
                        var DTUsers = await Utils.GetDTAsync("select Count(*) As 'C' from AuthorizedAccounts Where UserFK =" + @this.UpdatedBy.Value + " And AccountantFK=" + ODF.CreatedBy.Value + "", false, "", "");
                        // A null table, no rows or a count of "0" all throw; any other count, such
                        // as "1" or "2", lets the edit continue.
                        if (DTUsers is null || DTUsers.Rows.Count == 0 || DTUsers.Rows[0][0].ToString() == "0")
                            throw new Exception("You Are Not Authorized To Edit This Entry.");
                    }
                }
            }

            return ODF;
        }

        /// <summary>
        /// Each filter argument must be the text "undefined" in any letter case or parse as an int,
        /// so ("undefined","4") and ("12","3") pass while "abc" throws. A null argument fails at
        /// ToLower with a NullReferenceException. Accepted values are joined with commas after the
        /// command name.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(string FilterValue, string FilterColumn)
        {
            int iFC;
            if (FilterValue.ToLower() != "undefined" && !int.TryParse(FilterValue, out iFC))
                throw new Exception("Filter value error.");
            if (FilterColumn.ToLower() != "undefined" && !int.TryParse(FilterColumn, out iFC))
                throw new Exception("Filter column error.");
            var ODR = await Utils.V("GetEmployeeAttendanceDetailsColumn" + "," + FilterValue + "," + FilterColumn);
            return DTO.EmployeeAttendanceDetails(ODR);
        }

        /// <summary>
        /// Parameters arrive as page size then page number, but ALL takes the page number first, so
        /// the order is swapped in the call.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(string txtFilter, int iPageSize, int iPageNo)
        {
            var ODR = await Utils.V(ErpWeb.Services.Models.EmployeeAttendanceDetails.ALL(txtFilter, iPageNo, iPageSize));
            return DTO.EmployeeAttendanceDetails(ODR);
        }

        /// <summary>
        /// Uses an empty filter with the default page number and page size from MyCode.Utils.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails_ALL()
        {
            var ODR = await Utils.V(ErpWeb.Services.Models.EmployeeAttendanceDetails.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.EmployeeAttendanceDetails(ODR);
        }

        /// <summary>
        /// The key is appended to the command name after a single space and formatted with the
        /// invariant culture.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(int EmployeeAttendanceFK)
        {
            var ODR = await Utils.V("GetEmployeeAttendanceDetailsEmployeeAttendanceFK " + EmployeeAttendanceFK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.EmployeeAttendanceDetails(ODR);
        }

        /// <summary>
        /// Appends the column name and the invariant-formatted value, comma-separated, after the
        /// paged ALL text; size and page are swapped into ALL's order as in the other paged
        /// overloads.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(string txtFilter, string ColumnName, int ColumnValue, int iPageSize, int iPageNo)
        {
            var ODR = await Utils.V(ErpWeb.Services.Models.EmployeeAttendanceDetails.ALL(txtFilter, iPageNo, iPageSize) + "," + ColumnName + "," + ColumnValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.EmployeeAttendanceDetails(ODR);
        }

        /// <summary>
        /// IsFilterCondition must accept sOrderBy, otherwise an exception is thrown before Utils.V
        /// runs; the accepted text is concatenated directly after the paged ALL text.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(string txtFilter, int iPageSize, int iPageNo, string sOrderBy)
        {
            if (!IsFilterCondition(sOrderBy)) throw new Exception("Invalid filter");
            var ODR = await Utils.V(ErpWeb.Services.Models.EmployeeAttendanceDetails.ALL(txtFilter, iPageNo, iPageSize) + sOrderBy);
            return DTO.EmployeeAttendanceDetails(ODR);
        }
    }
}
