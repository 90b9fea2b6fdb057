/*
 * Loads BillItemTax rows, gates edits to them, and creates BankTransactionDownload rows through
 * the shared CRUD partial class. BillItemTaxForUpdate reloads a record, checks its row version,
 * and then applies role, user and config checks when the updater differs from the creator. The
 * BillItemTax overloads each build SQL text, read it with Utils.V, and map it through
 * DTO.BillItemTax. BankTransactionDownload validates the model, builds four parallel SQL fragments
 * in one pass over the fields, and passes them to Utils.I.
 */
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns the stored record, never Record itself, so callers get the database copy after
        /// the checks pass. Exceptions come only from a failed load, a version mismatch, or a
        /// failed config check.
        /// </summary>
        public static async Task<BillItemTax> BillItemTaxForUpdate(BillItemTax Record)
        {
            List<BillItemTax> currentTransaction = await BillItemTax(Record.EntryID);

            // Zero rows and more than one row both raise CommError.
            if (currentTransaction == null || currentTransaction.Count != 1)
                throw new Exception(Messages.CommError);

            BillItemTax currentRecord = currentTransaction[0];

            //--20240304-Concurrency Check
            if (currentRecord.SysRowVersion != Record.SysRowVersion)
                throw new Exception("RecordChangedOtherUser");

            // HasValue on both IDs means the cross-user checks are skipped when either ID is
            // missing or when the updater is the creator.
            if (Record.UpdatedBy.HasValue && currentRecord.CreatedBy.HasValue && currentRecord.CreatedBy.Value != Record.UpdatedBy.Value)
            {
                // Any ParametersJSON row for the updating user's role lets the update through at
                // once.
                List<Config> C = await DTO.Config("SELECT ParametersJSON FROM [dbo].[Roles] WHERE [EntryID] = (SELECT [RolesFK] FROM [dbo].[UserData] WHERE [EntryID] = " + Record.UpdatedBy.Value.ToString() + " )");

                if (C != null && C.Count > 0)
                {
                    //--Config Exists
                    return currentRecord;
                }
                else
                {
                    // The RoleUsers step keeps the session user only if their role has RoleType 2,
                    // LineType 1 and is active. The CASE in the join decides which UserData rows
                    // pair with that user. The outer filter then keeps only the record creator's
                    // row, and only when it is active and not deleted.
                    List<UserData> UD = await DTO.UserData("WITH RoleUsers AS (SELECT UD.userid, UD.Creator FROM UserData AS UD INNER JOIN Roles AS R ON R.EntryID = UD.RolesFK Where UD.Userid = '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "' and UD.Sessionid = '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "' AND R.[RoleType] = 2 and R.[LineType] = 1 and R.[Inactive] = 0)						 SELECT distinct  UD.* FROM RoleUsers INNER JOIN UserData AS UD ON 	RoleUsers.Userid = CASE WHEN RoleUsers.Creator = UD.UserID THEN UD.UserID ELSE RoleUsers.Creator END WHERE UD.EntryID = " + currentRecord.CreatedBy.Value.ToString() + " AND UD.IsActive = " + 1 + " AND UD.IsDeleted <> " + 1);

                    // If the creator row is not found, or is inactive or deleted, no exception is
                    // raised and the record is returned.
                    if (UD != null && UD.Count > 0 && UD[0].IsActive && !UD[0].IsDeleted)
                    {
                        //--Sql Check
                        DataTable vCheckTable = await MyCode.Utils.GetDTAsync("Select EntryID from Config where ConfigType = 'RolesSmartViewUsage' and EntryType = " + Record.UpdatedBy.Value.ToString() + " and SourceID = " + currentRecord.CreatedBy.Value.ToString() + " and ContraType = 1", false, "", "");

                        // The update passes only when a matching RolesSmartViewUsage row exists
                        // and its first cell is not "0". For example, a returned EntryID of 57
                        // passes, while no rows or a value of 0 throws RecordOfTheUserCantUpdate.
                        if (vCheckTable != null && vCheckTable.Rows.Count > 0 && vCheckTable.Rows[0][0].ToString() != "0")
                        {
                            //--Pass
                        }
                        else
                            throw new Exception(Messages.RecordOfTheUserCantUpdate);

                        vCheckTable = null;
                    }

                    UD = null;
                }

                C = null;
            }

            return currentRecord;
        }

        public static async Task<List<BillItemTax>> BillItemTax()
        {
            SqlDataReader SR = await MyCode.Utils.V(Models.BillItemTax.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.BillItemTax(SR);
        }

        public static async Task<List<BillItemTax>> BillItemTax(int EntryID)
        {
            SqlDataReader SR = await MyCode.Utils.V("SELECT * FROM [dbo].[BillItemTax] WHERE [InActive] = 0 and [EntryID] = " + EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillItemTax(SR);
        }

        /// <summary>
        /// R and parameter are inclusive bounds on Srno, a ROW_NUMBER ordered by EntryID over rows
        /// where InActive is 0. For example, "1" and "10" select rows 1 to 10. Each bound must be
        /// "2" or parse as an int. The result carries only the EntryID and Srno columns.
        /// </summary>
        public static async Task<List<BillItemTax>> BillItemTax(string R, string parameter)
        {
            // The out variable val is declared here and reused by the second TryParse. Its value
            // is never read.
            if (R.ToLower() != "2" && !int.TryParse(R, out int val))
                throw new Exception("E#***");

            if (parameter.ToLower() != "2" && !int.TryParse(parameter, out val))
                throw new Exception("E#TL-3");

            SqlDataReader SR = await MyCode.Utils.V("WITH RowConstraint AS (SELECT [EntryID], ROW_NUMBER() OVER(ORDER BY [EntryID]) AS Srno FROM [dbo].[BillItemTax] WHERE [InActive] = 0 ) SELECT * FROM RowConstraint WHERE [Srno] >= " + R + " AND [Srno] <= " + parameter);
            return DTO.BillItemTax(SR);
        }

        public static async Task<List<BillItemTax>> BillItemTax(string R, string parameter, int FK, int PageNumber, int PageSize)
        {
            SqlDataReader SR = await MyCode.Utils.V(Models.BillItemTax.ALL(R, PageNumber, PageSize) + "-- SP-4-6" + parameter + "-- SP-4-8" + FK.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.BillItemTax(SR);
        }

        public static async Task<List<BillItemTax>> BillItemTax(string R, int PageNumber, int PageSize)
        {
            SqlDataReader SR = await MyCode.Utils.V(Models.BillItemTax.ALL(R, PageNumber, PageSize));
            return DTO.BillItemTax(SR);
        }

        public static async Task<List<BillItemTax>> BillItemTax(string R, int PageNumber, int PageSize, string parameter)
        {
            // The trailing text must pass IsFilterCondition before it is appended directly after
            // the paged base query.
            if (!IsFilterCondition(parameter)) throw new Exception("Invalid filter");
            SqlDataReader SR = await MyCode.Utils.V(Models.BillItemTax.ALL(R, PageNumber, PageSize) + parameter);
            return DTO.BillItemTax(SR);
        }

        /// <summary>
        /// QFields collects column names, QArguments the values, QEdits the column = value pairs,
        /// and QMasterArguments the match condition. Only fields marked as master fields go into
        /// QMasterArguments. ValueDate, DownloadDate, Notes, CreatedBy, CreatedOn and the fixed
        /// flags do not.
        /// </summary>
        public static async Task<List<BankTransactionDownload>> BankTransactionDownload(BankTransactionDownload T)
        {
            // This validation runs before any SQL text is built, so an exception from it stops the
            // insert.
            await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

            string QFields = "";
            string QMasterArguments = "";
            string DVal = "";
            string QArguments = "";
            string QEdits = "";

            #region "Master Fields"
            //--Master Field Check
            DVal = Utils.valNull(T.CustomerBankAccountFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            QFields += ", [CustomerBankAccountFK]";
            QEdits += ", [CustomerBankAccountFK] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [CustomerBankAccountFK] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(Utils.ToDateString(T.TransDate));
            QFields += ", [TransDate]";
            QEdits += ", [TransDate] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [TransDate] = " + DVal;
            DVal = Utils.valNull(Utils.ToDateString(T.ValueDate));
            QFields += ", [ValueDate]";
            QEdits += ", [ValueDate] = " + DVal;
            QArguments += ", " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.DebitAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            QFields += ", [DebitAmount]";
            QEdits += ", [DebitAmount] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [DebitAmount] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.CreditAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            QFields += ", [CreditAmount]";
            QEdits += ", [CreditAmount] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [CreditAmount] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.DebitBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            QFields += ", [DebitBalance]";
            QEdits += ", [DebitBalance] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [DebitBalance] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.CreditBalance?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            QFields += ", [CreditBalance]";
            QEdits += ", [CreditBalance] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [CreditBalance] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.BankNarration);
            QFields += ", [BankNarration]";
            QEdits += ", [BankNarration] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [BankNarration] = " + DVal;
            DVal = Utils.valNull(Utils.ToDateString(T.DownloadDate));
            QFields += ", [DownloadDate]";
            QEdits += ", [DownloadDate] = " + DVal;
            QArguments += ", " + DVal;
            DVal = Utils.valNull(T.Notes);
            QFields += ", [Notes]";
            QEdits += ", [Notes] = " + DVal;
            QArguments += ", " + DVal;
            DVal = Utils.valNull(T.CreatedBy.ToString(), true);
            QFields += ", [CreatedBy]";
            QEdits += ", [CreatedBy] = " + DVal;
            QArguments += ", " + DVal;
            DVal = Utils.valNull(Utils.ToDateString(T.CreatedOn));
            QFields += ", [CreatedOn]";
            QEdits += ", [CreatedOn] = " + DVal;
            QArguments += ", " + DVal;
            // IsDeleted, IsLocked and Status get fixed values (0, 0 and 'A') regardless of what T
            // carries.
            DVal = "0";
            QFields += ", [IsDeleted]";
            QEdits += ", [IsDeleted] = " + DVal;
            QArguments += ", " + DVal;
            DVal = "0";
            QFields += ", [IsLocked]";
            QEdits += ", [IsLocked] = " + DVal;
            QArguments += ", " + DVal;
            DVal = "'A'";
            QFields += ", [Status]";
            QEdits += ", [Status] = " + DVal;
            QArguments += ", " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.TransReference);
            QFields += ", [TransReference]";
            QEdits += ", [TransReference] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [TransReference] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.BankUniqueID);
            QFields += ", [BankUniqueID]";
            QEdits += ", [BankUniqueID] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [BankUniqueID] = " + DVal;
            //--Master Field Check
            DVal = Utils.valNull(T.TransPartyBankAccountFK.ToString(), true);
            QFields += ", [TransPartyBankAccountFK]";
            QEdits += ", [TransPartyBankAccountFK] = " + DVal;
            QArguments += ", " + DVal;
            QMasterArguments += " AND [TransPartyBankAccountFK] = " + DVal;
            #endregion

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND ". For
            // example, " AND [CustomerBankAccountFK] = 5 AND [TransDate] = ..." becomes
            // "[CustomerBankAccountFK] = 5 AND [TransDate] = ...".
            SqlDataReader SR = await MyCode.Utils.I("[dbo].[BankTransactionDownload]", QFields.Substring(2), QArguments.Substring(2), QEdits.Substring(2), QMasterArguments.Substring(5));

            return DTO.BankTransactionDownload(SR);
        }
    }
}
