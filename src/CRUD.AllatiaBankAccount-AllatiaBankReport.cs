/*
 * Reads AllatiaBankAccount rows by building SQL text from AllatiaBankAccount.ALL plus appended
 * clauses, running it with Utils.V and mapping the reader with DTO.AllatiaBankAccount. Edit
 * reloads one account by EntryID and rejects a stale SysRowVersion. When the updater is not the
 * creator, Edit also runs Config, UserData and stored-procedure checks before returning the stored
 * copy. CreateEdit validates a bank report, builds insert columns, values, update pairs and a
 * match condition, and hands them to Utils.I for the Allatia_BankReport table.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region AllatiaBankAccount
        /// <summary>
        /// Writes nothing and returns the stored account, so the caller works against the database
        /// copy. It throws a message key when the EntryID does not match exactly one row or when
        /// the SysRowVersion differs.
        /// </summary>
        public static async System.Threading.Tasks.Task<AllatiaBankAccount> Edit(AllatiaBankAccount M)
        {
            List<AllatiaBankAccount> lstM = await AllatiaBankAccount(M.EntryID);
            AllatiaBankAccount CurrentModel;
            if (lstM == null || lstM.Count != 1) throw new Exception("MM.AllatiaBankAccount.Edit.WrongEntryID");
            CurrentModel = lstM[0];
            if (CurrentModel.SysRowVersion != M.SysRowVersion) throw new Exception("MM.AllatiaBankAccount.Edit.SysRowVersion");

            System.Data.DataTable dtTemp;
            // The extra checks run only when both UpdatedBy and CreatedBy have values and differ.
            if (M.UpdatedBy != null && CurrentModel.CreatedBy != null && CurrentModel.CreatedBy.Value != M.UpdatedBy.Value)
            {
                // Any active, non-deleted IsAccountNotFromAFB config entry found for the updater
                // lets the edit through without the UserData and stored-procedure checks.
                List<Config> lstConfigAccountNotFromAFB = await DTO.Config("and EntryID in (select ConfigID from C_Config_Value where IsActive = 1 and IsDeleted = 0 and [Key] = 'IsAccountNotFromAFB' and dbo.fn_GetConfigPublicSectorId(" + M.UpdatedBy.Value.ToString() + ") = UserID)");
                if (lstConfigAccountNotFromAFB == null || lstConfigAccountNotFromAFB.Count == 0)
                {
                    // The UserData filter ties the current session's user ID and session ID to the
                    // creator's UserID and requires an active, non-deleted row; session values
                    // fall back to the text "null".
                    List<UserData> lstUserData = await DTO.UserData("and UserEntryID= " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + " and UserID=" + CurrentModel.CreatedBy.Value.ToString() + " and IsActive=" + 1 + " and IsDeleted=" + 0);
                    if (lstUserData != null && lstUserData.Count > 0 && lstUserData[0].IsActive == true && lstUserData[0].IsDeleted == false)
                    {
                        // The stored procedure gets the updater ID as @FundId and the creator ID
                        // as @FinanceYearId; no row, a database NULL in the first cell, or the
                        // text "null" there throws ConfigAccountNotFromAFB.
                        dtTemp = await ErpWeb.Services.MyCode.Utils.GetDTAsync("exec " + "[dbo].[sp_GetPublicSectorIdWhereFund]" + " @FundId=" + M.UpdatedBy.Value.ToString() + ",@FinanceYearId=" + CurrentModel.CreatedBy.Value.ToString());
                        if (dtTemp == null || dtTemp.Rows.Count == 0 || dtTemp.Rows[0].IsNull(0) || dtTemp.Rows[0][0].ToString() == "null") throw new Exception("MM.AllatiaBankAccount.Edit.ConfigAccountNotFromAFB");
                        dtTemp = null;
                    }
                    lstUserData = null;
                    lstConfigAccountNotFromAFB = null;
                }
            }
            return CurrentModel;
        }
        /// <summary>
        /// Returns the page at the default page number and size from Utils, not every row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount()
        {
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankAccount.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.AllatiaBankAccount(Reader);
        }

        /// <summary>
        /// ALL() without arguments is followed directly by a Where on EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount(int EntryID)
        {
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankAccount.ALL() + " Where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AllatiaBankAccount(Reader);
        }

        /// <summary>
        /// Each argument is either the text "null" in any case or a value to check: EntryID must
        /// parse as an integer, Name may hold at most 250 characters, IdentityNo 50 and IsActive 3,
        /// and AllatiaBankID must be an integer unless it is empty or "null".
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount(string EntryID, string Name, string AllatiaBankID, string IdentityNo, string IsActive)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int source)) throw new Exception("MM.AllatiaBankAccount.EntryID.Integer");
            if (Name.ToLower() != "null" && Name.Length > 250) throw new Exception("MM.AllatiaBankAccount.Name.Value");
            if (IdentityNo.ToLower() != "null" && IdentityNo.Length > 50) throw new Exception("MM.AllatiaBankAccount.IdentityNo.Value");
            if (IsActive.ToLower() != "null" && IsActive.Length > 3) throw new Exception("MM.AllatiaBankAccount.IsActive.3");
            if (!string.IsNullOrEmpty(AllatiaBankID) && AllatiaBankID.ToLower() != "null" && !int.TryParse(AllatiaBankID, out source)) throw new Exception("MM.AllatiaBankAccount.AllatiaBankID.Integer");

            // Name, IdentityNo and IsActive pass through SingleQuotesExceptNull before they are
            // appended after their column names.
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankAccount.ALL() + " Where EntryID" + EntryID + " and Name" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(Name) + " and AllatiaBankID" + AllatiaBankID + " and IdentityNo" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(IdentityNo) + " and IsActive" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(IsActive));
            return DTO.AllatiaBankAccount(Reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount(string FilterValue, int PageIndex, int PageSize)
        {
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.AllatiaBankAccount.ALL(FilterValue, PageIndex, PageSize));
            return DTO.AllatiaBankAccount(Reader);
        }

        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount(string FilterValue, string FieldName, int FieldValue, int PageIndex, int PageSize)
        {
            // FieldName is spliced into the SQL as a column name, so it must pass IsColumnName
            // first or an ArgumentException is thrown. With FieldName AllatiaBankID and FieldValue
            // 3 the suffix is " and AllatiaBankID=3".
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.AllatiaBankAccount.ALL(FilterValue, PageIndex, PageSize) +
                " and " + FieldName + "=" + FieldValue.ToString(CultureInfo.InvariantCulture)
                );
            return DTO.AllatiaBankAccount(Reader);
        }

        /// <summary>
        /// OrderBy is appended unchanged, so it must bring its own leading space and ORDER BY
        /// keyword.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankAccount>> AllatiaBankAccount(string FilterValue, int PageIndex, int PageSize, string OrderBy)
        {
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.V(
                ErpWeb.Services.Models.AllatiaBankAccount.ALL(FilterValue, PageIndex, PageSize) +
                OrderBy
                );
            return DTO.AllatiaBankAccount(Reader);
        }
        #endregion

        #region AllatiaBankReport
        /// <summary>
        /// Validates with the Create action, then fills four strings in step: InsertKeys with
        /// column names, InsertValues with values, Filed with "[column]= value" pairs, and Where
        /// with the terms that identify an existing row.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<AllatiaBankReport>> CreateEdit(AllatiaBankReport M)
        {
            await BusinessLogic.ValidateBeforePost(M, ErpWeb.Services.MyCode.Utils.CrudAction.Create);
            string Filed = "", InsertKeys = "", InsertValues = "", Where = "", value;
            value = "";
            value = ErpWeb.Services.MyCode.Utils.valNull(M.Id.ToString(CultureInfo.InvariantCulture), true);
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [Id]= " + value;
            InsertKeys = InsertKeys + ", [Id]";
            value = ErpWeb.Services.MyCode.Utils.valNull(M.AllatiaBankId.ToString(CultureInfo.InvariantCulture), true);
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [AllatiaBankId]= " + value;
            InsertKeys = InsertKeys + ", [AllatiaBankId]";
            // AllatiaBankFK and ReportingDate are the two columns added to Where, so an existing
            // report is matched on that pair; Where starts with " and [AllatiaBankFK]= ", and
            // Substring(5) leaves "[AllatiaBankFK]= <fk> and [ReportingDate]= <date>".
            value = ErpWeb.Services.MyCode.Utils.valNull(M.AllatiaBankFK.ToString(CultureInfo.InvariantCulture), true);
            Where = Where + " and [AllatiaBankFK]= " + value;
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [AllatiaBankFK]= " + value;
            InsertKeys = InsertKeys + ", [AllatiaBankFK]";
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.ReportingDate));
            Where = Where + " and [ReportingDate]= " + value;
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [ReportingDate]= " + value;
            InsertKeys = InsertKeys + ", [ReportingDate]";
            value = ErpWeb.Services.MyCode.Utils.valNull(M.CreatedBy.ToString(), true);
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [CreatedBy]= " + value;
            InsertKeys = InsertKeys + ", [CreatedBy]";
            value = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(M.CreatedOn));
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [CreatedOn]= " + value;
            InsertKeys = InsertKeys + ", [CreatedOn]";
            // UpdatedBy, UpdatedOn and SysStatus are always written as null on this path, whatever
            // M holds.
            value = "null";
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [UpdatedBy]= " + value;
            InsertKeys = InsertKeys + ", [UpdatedBy]";
            value = "null";
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [UpdatedOn]= " + value;
            InsertKeys = InsertKeys + ", [UpdatedOn]";
            value = "null";
            InsertValues = InsertValues + ", " + value;
            Filed = Filed + ", [SysStatus]= " + value;
            InsertKeys = InsertKeys + ", [SysStatus]";

            // Substring(2) removes the leading ", " of the three lists. The Replace swaps any
            // "[EntryID]" token for "@@Identity", while the Where built above holds only the
            // AllatiaBankFK and ReportingDate terms.
            SqlDataReader Reader = await ErpWeb.Services.MyCode.Utils.I("Allatia_BankReport",
                InsertKeys.Substring(2),
                InsertValues.Substring(2),
                Filed.Substring(2),
                Where.Substring(5).Replace("[EntryID]", "@@Identity"));
            return DTO.AllatiaBankReport(Reader);
        }
        #endregion
    }

}
