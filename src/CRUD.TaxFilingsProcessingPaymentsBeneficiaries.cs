/*
 * Reads, saves, updates and deletes TaxFilingsProcessingPaymentsBeneficiaries rows. Save builds
 * column, value, assignment and match strings, and only TaxFilingProcessingPaymentsFK and
 * Beneficiary enter the match condition. Update and Delete go through ValidateRecord, which
 * reloads the row by EntryID, enforces a single row and an unchanged SysRowVersion, and runs a
 * further user check when the editor is not the creator. Update sends only the changed columns and
 * returns null when none changed. The read overloads differ only in how they build the SELECT
 * text, and each passes its reader to DTO for conversion to a list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region TaxFilingsProcessingPaymentsBeneficiaries

        /// <summary>
        /// EntryID is formatted in invariant culture and inserted unquoted. ValidateRecord depends
        /// on this returning at most one row.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(int EntryID)
        {
            var dr = await Utils.V("Select * from TaxFilingsProcessingPaymentsBeneficiaries where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Uses page 1 with 25 rows and no filter, unlike the other files' parameterless readers,
        /// which use the Utils paging defaults.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries()
        {
            return await TaxFilingsProcessingPaymentsBeneficiaries("", 1, 25);
        }

        /// <summary>
        /// Both arguments go through ToSqlLiteral, so each is quoted and has its single quotes
        /// doubled before being inserted.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(string TaxFilingProcessingPaymentsFK, string Beneficiary)
        {
            var dr = await Utils.V("Select * from TaxFilingsProcessingPaymentsBeneficiaries where TaxFilingProcessingPaymentsFK=" + ToSqlLiteral(TaxFilingProcessingPaymentsFK) + " AND Beneficiary=" + ToSqlLiteral(Beneficiary));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Doubles embedded quotes and wraps the value, so O'Neil becomes 'O''Neil'. Null becomes
        /// the unquoted word NULL.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            if (value == null)
                return "NULL";
            return "'" + value.Replace("'", "''") + "'";
        }

        /// <summary>
        /// FilterString, PageNo and RecordsPerPage are handed straight to ALL, so paging and
        /// filtering follow that method's rules.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> TaxFilingsProcessingPaymentsBeneficiaries(string FilterString, int PageNo, int RecordsPerPage)
        {
            var dr = await Utils.V(Models.TaxFilingsProcessingPaymentsBeneficiaries.ALL(FilterString, PageNo, RecordsPerPage));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Builds the inputs for Utils.I. iColumns and vColumns stay aligned column by column.
        /// uColumns carries the same values as assignments, and wColumns holds the match condition.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> Save(TaxFilingsProcessingPaymentsBeneficiaries objNew)
        {
            var iColumns = "";
            var wColumns = "";
            var value = "";
            var vColumns = "";
            var uColumns = "";

            // The foreign key and Beneficiary are the only columns added to wColumns, so together
            // they form the match key.
            value = Utils.valNull(objNew.TaxFilingProcessingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            wColumns = wColumns + " AND TaxFilingProcessingPaymentsFK=" + value;
            vColumns = vColumns + ", " + value;
            iColumns += ", TaxFilingProcessingPaymentsFK";
            uColumns = uColumns + " , TaxFilingProcessingPaymentsFK=" + value;

            value = Utils.valNull(objNew.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            wColumns = wColumns + " AND Beneficiary=" + value;
            vColumns = vColumns + ", " + value;
            iColumns += ", Beneficiary";
            uColumns = uColumns + " , Beneficiary=" + value;

            // Amount and the audit columns below go into the insert and assignment lists but not
            // into the match condition.
            value = Utils.valNull(objNew.Amount.ToString(CultureInfo.InvariantCulture), true);
            vColumns = vColumns + ", " + value;
            iColumns += ", Amount";
            uColumns = uColumns + " , Amount=" + value;

            value = Utils.valNull(objNew.CreatedBy.ToString(), true);
            vColumns = vColumns + ", " + value;
            iColumns += ", CreatedBy";
            uColumns = uColumns + " , CreatedBy=" + value;

            value = Utils.valNull(Utils.ToDateString(objNew.CreatedOn));
            vColumns = vColumns + ", " + value;
            iColumns += ", CreatedOn";
            uColumns = uColumns + " , CreatedOn=" + value;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed values (null, null, 0), whatever the
            // object carries.
            value = "null";
            vColumns = vColumns + ", " + value;
            iColumns += ", UpdatedBy";
            uColumns = uColumns + " , UpdatedBy=" + value;

            value = "null";
            vColumns = vColumns + ", " + value;
            iColumns += ", UpdatedOn";
            uColumns = uColumns + " , UpdatedOn=" + value;

            value = "0";
            vColumns = vColumns + ", " + value;
            iColumns += ", IsDeleted";
            uColumns = uColumns + " , IsDeleted=" + value;

            // Substring(2) removes the leading ", " from the column and value lists. Substring(5)
            // removes " AND " from the match, leaving for example "TaxFilingProcessingPaymentsFK=7
            // AND Beneficiary=3".
            var dr = await Utils.I("TaxFilingsProcessingPaymentsBeneficiaries", iColumns.Substring(2), vColumns.Substring(2), uColumns.Substring(2), wColumns.Substring(5).Replace("AND EntryID = ", ""));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Compares each formatted column against the row ValidateRecord returns and collects
        /// assignments for the differences only, keyed by EntryID.
        /// </summary>
        public static async Task<List<TaxFilingsProcessingPaymentsBeneficiaries>> Update(TaxFilingsProcessingPaymentsBeneficiaries objNew)
        {
            var dColumns = "";
            var wColumns = "";
            var newValue = "";
            var oldValue = "";

            // Throws before anything is built when the row is missing, its version changed, or the
            // user check fails.
            var objOld = await ValidateRecord(objNew);

            newValue = Utils.valNull(objNew.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // wColumns receives " AND EntryID=" plus the key, and Substring(5) later leaves
            // "EntryID=n".
            wColumns = wColumns + " AND EntryID=" + newValue;

            newValue = Utils.valNull(objNew.TaxFilingProcessingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(objOld.TaxFilingProcessingPaymentsFK.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) dColumns = dColumns + " , TaxFilingProcessingPaymentsFK=" + newValue;

            newValue = Utils.valNull(objNew.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(objOld.Beneficiary.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) dColumns = dColumns + " , Beneficiary=" + newValue;

            newValue = Utils.valNull(objNew.Amount.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(objOld.Amount.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) dColumns = dColumns + " , Amount=" + newValue;

            newValue = Utils.valNull(objNew.UpdatedBy.ToString(), true);
            oldValue = Utils.valNull(objOld.UpdatedBy.ToString(), true);
            if (newValue != oldValue) dColumns = dColumns + " , UpdatedBy=" + newValue;

            newValue = Utils.valNull(Utils.ToDateString(objNew.UpdatedOn));
            oldValue = Utils.valNull(Utils.ToDateString(objOld.UpdatedOn));
            if (newValue != oldValue) dColumns = dColumns + " , UpdatedOn=" + newValue;

            newValue = Utils.valNull(objNew.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldValue = Utils.valNull(objOld.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newValue != oldValue) dColumns = dColumns + " , IsDeleted=" + newValue;

            // Returns null, with nothing written, when every compared column matches.
            if (dColumns == "")
                return null;

            var dr = await Utils.K("TaxFilingsProcessingPaymentsBeneficiaries", dColumns.Substring(2), wColumns.Substring(5).Replace("AND EntryID = ", ""));
            return DTO.TaxFilingsProcessingPaymentsBeneficiaries(dr);
        }

        /// <summary>
        /// Runs ValidateRecord for its exceptions, then passes a WHERE on EntryID alone to Utils.M
        /// and returns its integer.
        /// </summary>
        public static async Task<int> Delete(TaxFilingsProcessingPaymentsBeneficiaries objNew)
        {
            var wColumns = "";
            var entryID = "";

            var objOld = await ValidateRecord(objNew);

            entryID = objNew.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(entryID))
                entryID = "";
            wColumns = wColumns + " AND EntryID=" + entryID;

            int RowsAffected = await Utils.M("TaxFilingsProcessingPaymentsBeneficiaries", wColumns.Substring(5).Replace("AND EntryID = ", ""));
            return RowsAffected;
        }

        /// <summary>
        /// Shared by Update and Delete. It returns the stored row, or throws one of the UI_ message
        /// codes that callers can match on.
        /// </summary>
        private static async Task<TaxFilingsProcessingPaymentsBeneficiaries> ValidateRecord(TaxFilingsProcessingPaymentsBeneficiaries objNew)
        {
            var listOld = await TaxFilingsProcessingPaymentsBeneficiaries(objNew.EntryID);

            // The same code is thrown for updates and deletes, and for both zero and duplicate
            // rows.
            if (listOld == null || listOld.Count != 1)
                throw new System.Exception("UI_INVALID_DELETE_REQUEST");

            var objOld = listOld[0];

            // A mismatched SysRowVersion means the row changed since the caller read it.
            if (objOld.SysRowVersion != objNew.SysRowVersion)
                throw new System.Exception("UI_RECORD_CHANGED_BY_OTHER_USER");

            // The flag is set only when both IDs are present and differ, so a creator editing
            // their own row skips the block.
            bool IsDetailDataExistFromMainForm = false;
            if (objNew.UpdatedBy != null && objOld.CreatedBy != null)
                IsDetailDataExistFromMainForm = (objOld.CreatedBy.Value != objNew.UpdatedBy.Value);

            if (IsDetailDataExistFromMainForm)
            {
                var users = await DTO.UserData("" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "") + "&MethodName=UployUser&Rowid_UPL=" + objOld.CreatedBy.Value.ToString() + "&Action=Read&NoResponse=" + 1.ToString() + "&Validate=" + 1.ToString());
                // The further check runs only when the lookup returns an active, undeleted first
                // user.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    var dtDataExist = await Utils.GetDTAsync("Select top 1 * from UPLW_One_CS_Property_Data where CreatedBy=" + objNew.UpdatedBy.Value.ToString() + " AND CreatedOn>'" + objOld.CreatedBy.Value.ToString() + "'");
                    // A null table, no rows, or a first cell reading "False" all throw.
                    if (dtDataExist == null || dtDataExist.Rows.Count == 0 || dtDataExist.Rows[0][0].ToString() == "False")
                        throw new System.Exception("UI_ALREADY_EXIST_CHILD_RECORD");
                    dtDataExist = null;
                }
                users = null;
            }

            return objOld;
        }
        #endregion
    }
}
