/*
 * Updates, deletes and reads MedicalHospitalFee rows by building SQL text. Update and delete first
 * run BusinessLogic.ValidateBeforePost. They then call MedicalHospitalFeeCheckVersion, which
 * reloads the stored row by EntryID, compares SysRowVersion and, when another user created the
 * row, checks edit rights. Update compares each column's formatted new value with the stored one
 * and passes only the changed columns, keyed by EntryID, to Utils.K. Delete passes only the
 * EntryID condition to Utils.M. The read overloads build a query string, hand it to Utils.V and
 * turn the reader into a list through DTO.MedicalHospitalFee.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null and sends no update when no column differs, so callers must treat null as
        /// nothing changed rather than as a failure. SysRowVersion is compared, never written.
        /// </summary>
        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFeeUpdate(MedicalHospitalFee objMedicalHospitalFee)
        {
            // Validation runs before the stored row is read, so a rejected record never reaches
            // the version or rights queries.
            await BusinessLogic.ValidateBeforePost(objMedicalHospitalFee, Utils.CrudAction.Edit);
            string strSet = "";
            string strWhere = "";
            string strNew = "";
            string strOld = "";
            // Throws when the row is missing, its SysRowVersion differs or the updating user lacks
            // rights; objOriginal supplies the old value for every comparison below.
            MedicalHospitalFee objOriginal = await MedicalHospitalFeeCheckVersion(objMedicalHospitalFee);

            // EntryID goes only into the WHERE condition and is never compared or updated; the '
            // AND ' prefix is cut off before use.
            strNew = Utils.valNull(objMedicalHospitalFee.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND EntryID = " + strNew;

            // Both sides pass through the same valNull formatting, so the comparison is on the
            // text that would be written; a difference appends ', Column = value' to strSet.
            strNew = Utils.valNull(objMedicalHospitalFee.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(objOriginal.MedicalHospitalFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strSet = strSet + ", MedicalHospitalFK = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(objOriginal.InvoiceItemFK.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strSet = strSet + ", InvoiceItemFK = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.CareGiver.ToString(), true);
            strOld = Utils.valNull(objOriginal.CareGiver.ToString(), true);
            if (strNew != strOld) strSet = strSet + ", CareGiver = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.Amount.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(objOriginal.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strSet = strSet + ", Amount = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.FrequencyFK.ToString(), true);
            strOld = Utils.valNull(objOriginal.FrequencyFK.ToString(), true);
            if (strNew != strOld) strSet = strSet + ", FrequencyFK = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.CurrencyFK.ToString(), true);
            strOld = Utils.valNull(objOriginal.CurrencyFK.ToString(), true);
            if (strNew != strOld) strSet = strSet + ", CurrencyFK = " + strNew;

            // Dates are compared after Utils.ToDateString, so two values that format to the same
            // text count as unchanged.
            strNew = Utils.valNull(Utils.ToDateString(objMedicalHospitalFee.DateStarted));
            strOld = Utils.valNull(Utils.ToDateString(objOriginal.DateStarted));
            if (strNew != strOld) strSet = strSet + ", DateStarted = " + strNew;

            strNew = Utils.valNull(Utils.ToDateString(objMedicalHospitalFee.DateStopped));
            strOld = Utils.valNull(Utils.ToDateString(objOriginal.DateStopped));
            if (strNew != strOld) strSet = strSet + ", DateStopped = " + strNew;

            // UpdatedBy and UpdatedOn are written only when they differ from the stored values,
            // like every other column.
            strNew = Utils.valNull(objMedicalHospitalFee.UpdatedBy.ToString(), true);
            strOld = Utils.valNull(objOriginal.UpdatedBy.ToString(), true);
            if (strNew != strOld) strSet = strSet + ", UpdatedBy = " + strNew;

            strNew = Utils.valNull(Utils.ToDateString(objMedicalHospitalFee.UpdatedOn));
            strOld = Utils.valNull(Utils.ToDateString(objOriginal.UpdatedOn));
            if (strNew != strOld) strSet = strSet + ", UpdatedOn = " + strNew;

            strNew = Utils.valNull(objMedicalHospitalFee.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strOld = Utils.valNull(objOriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strNew != strOld) strSet = strSet + ", IsDeleted = " + strNew;

            if (strSet == "") return null;

            // Substring(2) drops the leading ', ' and Substring(5) the leading ' AND '. With
            // Amount changed to 12.5 and EntryID 7, ', Amount = 12.5' becomes 'Amount = 12.5' and
            // ' AND EntryID = 7' becomes 'EntryID = 7'; any '= NULL' in the condition is rewritten
            // as 'IS NULL'.
            SqlDataReader DR = await Utils.K("MedicalHospitalFee", strSet.Substring(2), strWhere.Substring(5).Replace("= NULL", "IS NULL"));
            return DTO.MedicalHospitalFee(DR);
        }

        /// <summary>
        /// Returns the integer from Utils.M. The version and rights check still runs first, so a
        /// stale SysRowVersion stops the delete.
        /// </summary>
        public async static Task<int> MedicalHospitalFeeDelete(MedicalHospitalFee objMedicalHospitalFee)
        {
            await BusinessLogic.ValidateBeforePost(objMedicalHospitalFee, Utils.CrudAction.Delete);
            string strWhere = "";
            string strEntryID = "";
            MedicalHospitalFee objOriginal = await MedicalHospitalFeeCheckVersion(objMedicalHospitalFee);

            strEntryID = objMedicalHospitalFee.EntryID.ToString(CultureInfo.InvariantCulture);
            // The condition uses EntryID alone; for EntryID 7 it becomes 'EntryID = 7' after
            // Substring(5).
            strWhere = strWhere + " AND EntryID = " + strEntryID;

            int intResult = await Utils.M("MedicalHospitalFee", strWhere.Substring(5).Replace("= NULL", "IS NULL"));
            return intResult;
        }

        /// <summary>
        /// Enforces optimistic concurrency: the caller's SysRowVersion must equal the stored one.
        /// Rights are checked only when UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        private async static Task<MedicalHospitalFee> MedicalHospitalFeeCheckVersion(MedicalHospitalFee objMedicalHospitalFee)
        {
            List<MedicalHospitalFee> lstExisting = await MedicalHospitalFee(objMedicalHospitalFee.EntryID);
            // Zero rows and more than one row both count as not found.
            if (lstExisting == null || lstExisting.Count != 1) throw new Exception("Record not found");

            MedicalHospitalFee objOriginal = lstExisting[0];
            if (objOriginal.SysRowVersion != objMedicalHospitalFee.SysRowVersion) throw new Exception("Record has been changed by another user");

            if (objMedicalHospitalFee.UpdatedBy.HasValue && objOriginal.CreatedBy.HasValue && objOriginal.CreatedBy.Value != objMedicalHospitalFee.UpdatedBy.Value)
            {
                // Any non-deleted SQL_Config row for the updating user ends the check and allows
                // the change.
                List<Config> lstConfig = await DTO.Config("SQL_Config WHERE UserFK = " + objMedicalHospitalFee.UpdatedBy.Value.ToString() + " AND IsDeleted = 0");
                if (lstConfig != null && lstConfig.Count > 0) return objOriginal;

                string strUserEntryID = Utils.GetSessionValue(Sessions.UserEntryID, "");
                // A session UserEntryID that does not parse as an integer aborts the update or
                // delete.
                if (!int.TryParse(strUserEntryID, out int intUserEntryID)) throw new Exception("parsing error UserEntryID");
                // Single quotes in the session ID are doubled so it stays one quoted literal; a
                // null session value becomes an empty string.
                string strSessionID = (Utils.GetSessionValue(Sessions.SessionID, "") ?? "").Replace("'", "''");
                List<UserData> lstUser = await DTO.UserData("EXEC sp_UserData @UserEntryID = " + intUserEntryID.ToString(CultureInfo.InvariantCulture) + ", @SessionID = '" + strSessionID + "', @EntryID = " + objOriginal.CreatedBy.Value.ToString() + ", @Top = " + 1.ToString() + ", @RowCount = " + 1.ToString());
                // The rights function is queried only when the creator's user row comes back
                // active and not deleted; otherwise the original is returned without that query.
                if (lstUser != null && lstUser.Count > 0 && lstUser[0].IsActive && !lstUser[0].IsDeleted)
                {
                    DataTable dtRights = await Utils.GetDTAsync("SELECT dbo.fn_CanEditUserData(" + objMedicalHospitalFee.UpdatedBy.Value.ToString() + ", " + objOriginal.CreatedBy.Value.ToString() + ")", false, "", "");
                    // No table, no row or a first cell of '0' all count as denied.
                    if (dtRights == null || dtRights.Rows.Count == 0 || dtRights.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record");
                    }
                }
            }

            return objOriginal;
        }

        /// <summary>
        /// Uses an empty filter with the default page number and page size from Utils.
        /// </summary>
        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFee()
        {
            SqlDataReader DR = await Utils.V(Models.MedicalHospitalFee.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MedicalHospitalFee(DR);
        }

        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFee(int intAll)
        {
            // Matches on EntryID with no IsDeleted condition, so the version check also finds
            // deleted rows.
            SqlDataReader DR = await Utils.V("SQL_MedicalHospitalFee WHERE EntryID = " + intAll.ToString(CultureInfo.InvariantCulture));
            return DTO.MedicalHospitalFee(DR);
        }

        /// <summary>
        /// Each argument is either empty or must parse: the first three as integers for
        /// MedicalHospitalFK, InvoiceItemFK and CurrencyFK, the last as a DateTime for DateStarted.
        /// </summary>
        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFee(string strOperator, string strValue, string strCaseSensitive, string strConditionTwo)
        {
            if (strOperator.ToLower() != "") if (!int.TryParse(strOperator, out _)) throw new Exception("parsing error strOperator");
            if (strValue.ToLower() != "") if (!int.TryParse(strValue, out _)) throw new Exception("parsing error strValue");
            if (strCaseSensitive.ToLower() != "") if (!int.TryParse(strCaseSensitive, out _)) throw new Exception("parsing error strCaseSensitive");
            if (strConditionTwo.ToLower() != "") if (!DateTime.TryParse(strConditionTwo, out _)) throw new Exception("parsing error strConditionTwo");

            // Only non-deleted rows match. '= null' in the three key conditions becomes 'IS NULL'
            // before the date clause is added; the DateStarted clause is appended even when
            // strConditionTwo is empty, giving DateStarted >= ''.
            SqlDataReader DR = await Utils.V(("SQL_MedicalHospitalFee WHERE IsDeleted = 0 AND MedicalHospitalFK = " + Utils.valNull(strOperator, true) + " AND InvoiceItemFK = " + Utils.valNull(strValue, true) + " AND CurrencyFK = " + Utils.valNull(strCaseSensitive, true)).Replace("= null", "IS NULL") + " AND DateStarted >= '" + strConditionTwo.Replace("'", "''") + "'");
            return DTO.MedicalHospitalFee(DR);
        }

        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFee(string strAll, int intTop, int intRowCount)
        {
            SqlDataReader DR = await Utils.V(Models.MedicalHospitalFee.ALL(strAll, intTop, intRowCount));
            return DTO.MedicalHospitalFee(DR);
        }


        public async static Task<List<MedicalHospitalFee>> MedicalHospitalFee(string strAll, string strLang, int intParentID, int intTop, int intRowCount)
        {
            // The language and parent conditions are appended directly to the text ALL returns;
            // the language name has its single quotes doubled, and intParentID filters on
            // MedicalHospitalFK.
            SqlDataReader DR = await Utils.V(Models.MedicalHospitalFee.ALL(strAll, intTop, intRowCount) + " LANGUAGE_NAME = '" + (strLang ?? "").Replace("'", "''") + "' AND MedicalHospitalFK = " + intParentID.ToString(CultureInfo.InvariantCulture));
            return DTO.MedicalHospitalFee(DR);
        }
    }
}
