/*
 * Reads, edits and deletes rows of the [BankChargesType] table by building SQL text and handing it
 * to Utils helpers, with DTO.BankChargesType building each returned list. Edit and delete both
 * await ValidateBeforePost first and then CheckBankChargesType. That check reloads the row by
 * EntryID, rejects a stale SysRowVersion and, when the updater is not the creator, runs further
 * user lookups that can throw. The edit writes only fields whose formatted new value differs from
 * the stored one, and returns null when none differ. The read overloads differ only in what they
 * append to the text from BankChargesType.ALL, or in passing a filter to the find procedure.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using System.Threading.Tasks;
using System.Data;
using System.Data.SqlClient;
using System.Web.Script.Serialization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region model
    public partial class CRUD
    {
        /// <summary>
        /// Each field is compared as the text Utils.valNull produces for the new and the stored
        /// value, so a change counts only when those texts differ. Fields not listed here, such as
        /// CreatedBy and CreatedOn, are never written by this method.
        /// </summary>
        public static async Task<List<BankChargesType>> UpdateBankChargesType(BankChargesType oBankChargesType)
        {
            await BusinessLogic.ValidateBeforePost(oBankChargesType, Utils.CrudAction.Edit);
            string sSetNew = "", sWhereNew = "", sValueNew = "", sValueOld = "";
            // This must run before the comparisons. It supplies the stored values and throws on a
            // missing row, a changed SysRowVersion or a refused cross-user edit, so nothing is
            // written in those cases.
            BankChargesType oBankChargesTypeOld = await CRUD.CheckBankChargesType(oBankChargesType);

            sValueNew = Utils.valNull(oBankChargesType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The key goes into the WHERE text, not the SET list. Its leading " AND " is five
            // characters long, which is why the text is later cut with Substring(5).
            sWhereNew += " AND EntryID = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.BankChargesTypeName);
            sValueOld = Utils.valNull(oBankChargesTypeOld.BankChargesTypeName);
            // Each changed field appends ", Column = value". For example, if only the name and
            // IsPenalty differ, sSetNew is ", BankChargesTypeName = <new name>, IsPenalty = <new
            // flag>", and Substring(2) later drops the first comma and space.
            if (sValueNew != sValueOld) sSetNew += ", BankChargesTypeName = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.IsTurnoverBased.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(oBankChargesTypeOld.IsTurnoverBased.ToString(CultureInfo.InvariantCulture), true);
            if (sValueNew != sValueOld) sSetNew += ", IsTurnoverBased = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.IsFixedCharge.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(oBankChargesTypeOld.IsFixedCharge.ToString(CultureInfo.InvariantCulture), true);
            if (sValueNew != sValueOld) sSetNew += ", IsFixedCharge = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.IsPenalty.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(oBankChargesTypeOld.IsPenalty.ToString(CultureInfo.InvariantCulture), true);
            if (sValueNew != sValueOld) sSetNew += ", IsPenalty = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.UpdatedBy.ToString(), true);
            sValueOld = Utils.valNull(oBankChargesTypeOld.UpdatedBy.ToString(), true);
            if (sValueNew != sValueOld) sSetNew += ", UpdatedBy = " + sValueNew;
            // Dates are compared after Utils.ToDateString, so two UpdatedOn values that format to
            // the same text count as unchanged.
            sValueNew = Utils.valNull(Utils.ToDateString(oBankChargesType.UpdatedOn));
            sValueOld = Utils.valNull(Utils.ToDateString(oBankChargesTypeOld.UpdatedOn));
            if (sValueNew != sValueOld) sSetNew += ", UpdatedOn = " + sValueNew;
            sValueNew = Utils.valNull(oBankChargesType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            sValueOld = Utils.valNull(oBankChargesTypeOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (sValueNew != sValueOld) sSetNew += ", IsDeleted = " + sValueNew;

            // Returning null rather than a list means nothing differed and no statement was sent.
            if (sSetNew == "") return null;
            return DTO.BankChargesType(await Utils.K("[BankChargesType]", sSetNew.Substring(2), sWhereNew.Substring(5).Replace(" SET", " WHERE")));

        }
        /// <summary>
        /// The row is deleted by EntryID only. CheckBankChargesType is awaited just for its checks,
        /// and the old record it returns is not used further.
        /// </summary>
        public static async Task<int> DeleteBankChargesType(BankChargesType oBankChargesType)
        {
            await BusinessLogic.ValidateBeforePost(oBankChargesType, Utils.CrudAction.Delete);
            string sWhere = "", sEntryID = "";
            BankChargesType oBankChargesTypeOld = await CRUD.CheckBankChargesType(oBankChargesType);

            sEntryID = oBankChargesType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sEntryID)) sEntryID = "";
            sWhere += " AND EntryID = " + sEntryID;
            return await Utils.M("[BankChargesType]", sWhere.Substring(5).Replace(" SET", " WHERE"));
        }

        /// <summary>
        /// This guard is shared by edit and delete. Exactly one row must exist for the EntryID, and
        /// its SysRowVersion must equal the caller's. The cross-user block runs only when UpdatedBy
        /// and the stored CreatedBy are both set and differ. Every path that does not throw returns
        /// the stored row.
        /// </summary>
        private static async Task<BankChargesType> CheckBankChargesType(BankChargesType oBankChargesType)
        {
            List<BankChargesType> oList = await CRUD.BankChargesType(oBankChargesType.EntryID);
            if (oList == null || oList.Count != 1) throw new Exception("Something went wrong. Please refresh and try again.");
            BankChargesType oBankChargesTypeOld = oList[0];
            if (oBankChargesType.SysRowVersion != oBankChargesTypeOld.SysRowVersion) throw new Exception("Meanwhile the record got updated by another user. Refresh and try again.");
            if (oBankChargesType.UpdatedBy.HasValue && oBankChargesTypeOld.CreatedBy.HasValue
                && oBankChargesTypeOld.CreatedBy.Value != oBankChargesType.UpdatedBy.Value)
            {
                // Any rows found here end the check at once through the early return. Only a null
                // or empty result leads on to the session-based lookup.
                List<Config> oConfigList = await DTO.Config("select PartnerEntryID,HospitalEntryID from Userdata where sysRowID = (select top 1 SysRowID from Userdata where EntryID = " + oBankChargesType.UpdatedBy.Value.ToString() + ")");
                if (oConfigList == null || oConfigList.Count == 0)
                {
                    // This lookup uses the current session's user ID and session ID. The further
                    // check runs only when the first returned row is active and not deleted;
                    // otherwise control falls through and the change is allowed.
                    List<UserData> oUserDataList = await DTO.UserData("EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID) + " AND S1EntryID=" + oBankChargesTypeOld.CreatedBy.Value.ToString() + " AND PartnerEntryID=" + 1.ToString() + " AND HospitalEntryID=" + 1.ToString());
                    if (oUserDataList != null && oUserDataList.Count > 0 && oUserDataList[0].IsActive && !oUserDataList[0].IsDeleted)
                    {
                        DataTable oDataTable = await Utils.GetDTAsync("select Message from Userdata where (PartnerEntryID = " + oBankChargesType.UpdatedBy.Value.ToString()
                            + " OR HospitalEntryID = " + oBankChargesTypeOld.CreatedBy.Value.ToString()
                            + ")");
                        // Throws when the Message query gives no rows or its first cell is exactly
                        // "OK". Any other first value lets the change go ahead.
                        if (oDataTable == null || oDataTable.Rows.Count == 0 || oDataTable.Rows[0][0].ToString() == "OK")
                        {
                            throw new Exception("You do not have permission to update others data");
                        }
                        else
                        {
                            oDataTable = null;
                        }
                    }
                    oUserDataList = null;
                }
                else
                {
                    return oBankChargesTypeOld;
                }
                oConfigList = null;
            }
            return oBankChargesTypeOld;
        }

        public static async Task<List<BankChargesType>> BankChargesType(int nEntryID)
        {
            // Fetches by primary key with no IsDeleted filter, and CheckBankChargesType relies on
            // this returning exactly one row.
            return DTO.BankChargesType(await Utils.V("select * from [BankChargesType] where EntryID = " + nEntryID.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<BankChargesType>> BankChargesType(string sFilter)
        {
            // sFilter must not be null. A filter longer than 150 characters is refused before the
            // find procedure runs. An accepted filter is passed through
            // Utils.SingleQuotesExceptNull as the procedure's argument.
            if (sFilter.ToLower() != "" && sFilter.Length > 150) { throw new Exception("Please enter Business Unit Code, Code, UOM Name, Type, Category, Category Line, Tax Object , TDS Section Code, HSN Object , Max Threshold Limit or Min Threshold Limit"); }
            return DTO.BankChargesType(await Utils.V("exec [BankChargesTypeFind] " + Utils.SingleQuotesExceptNull(sFilter)));
        }

        public static async Task<List<BankChargesType>> BankChargesType()
        {
            return DTO.BankChargesType(await Utils.V(Models.BankChargesType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        /// <summary>
        /// The arguments arrive as page size then page number, but ALL receives the page number
        /// before the page size. This is the same order the parameterless overload above uses.
        /// </summary>
        public static async Task<List<BankChargesType>> BankChargesType(string sOrderByFieldName, int pagesize, int pagenumber)
        {
            return DTO.BankChargesType(await Utils.V(Models.BankChargesType.ALL(sOrderByFieldName, pagenumber, pagesize)));
        }

        public static async Task<List<BankChargesType>> BankChargesType(string sOrderByFieldName, string sFieldName, int nFieldValue, int pagesize, int pagenumber)
        {
            // Only a name that IsColumnName accepts is appended, followed by " = " and the integer
            // in invariant culture, for example " AND <column> = 12".
            if (!IsColumnName(sFieldName)) throw new ArgumentException("Invalid column name.", nameof(sFieldName));
            return DTO.BankChargesType(await Utils.V(Models.BankChargesType.ALL(sOrderByFieldName, pagenumber, pagesize) + " AND " + sFieldName + " = " + nFieldValue.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<BankChargesType>> BankChargesType(string sOrderByFieldName, int pagesize, int pagenumber, string sWhere)
        {
            // Once IsFilterCondition accepts sWhere, the whole text is appended unchanged right
            // after the ALL text.
            if (!IsFilterCondition(sWhere)) throw new Exception("Invalid filter");
            return DTO.BankChargesType(await Utils.V(Models.BankChargesType.ALL(sOrderByFieldName, pagenumber, pagesize) + sWhere));
        }
    }
    #endregion
}
