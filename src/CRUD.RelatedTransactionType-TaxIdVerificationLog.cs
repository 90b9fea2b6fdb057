/*
 * Reads and deletes RelatedTransactionType rows and creates TaxIdVerificationLog rows by composing
 * SQL text for the Utils helpers and mapping the readers through DTO. READ loads the stored row by
 * EntryID and checks its SysRowVersion. When the updater is not the creator, READ can also consult
 * Config, a help-desk creator lookup and the P_RelatedTransactionType_GET procedure before it
 * returns the row. DELETE runs ValidateBeforePost and then READ, so a failed check stops the
 * removal. The query overloads wrap the ALL text with filters or ordering. CREATE builds matching
 * column, value, SET and WHERE lists in one pass for Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<RelatedTransactionType> READ(RelatedTransactionType T)
        {
            try
            {
                var result = await CRUD.RelatedTransactionType(T.EntryID);
                // Anything other than exactly one row throws MSG0045; a stale SysRowVersion throws
                // MSG0174 on the next line.
                if (result == null || result.Count != 1) throw new Exception(Messages.MSG0045);
                RelatedTransactionType RelatedTransactionType = result[0];
                if (RelatedTransactionType.SysRowVersion != T.SysRowVersion) throw new Exception(Messages.MSG0174);
                if (T.UpdatedBy.HasValue && RelatedTransactionType.CreatedBy.HasValue && RelatedTransactionType.CreatedBy.Value != T.UpdatedBy.Value)
                {
                    // If this Config query returns any row, the creator checks below are skipped
                    // and the row is returned.
                    var UpdatingStaff = await DTO.Config("your input string" + T.UpdatedBy.Value + "here");
                    if (UpdatingStaff == null || UpdatingStaff.Count == 0)
                    {
                        // Finds the creator only if they hold an active HelpDesk role, and only if
                        // the session user id and session id match a UserData row. If nothing is
                        // found, no permission query runs and the update is allowed.
                        var CreatingStaff = await DTO.UserData("Select u.*, Case When Deleted = 0 AND IsActive = 1 AND (validuntil is null OR validuntil > Convert(Date,GetDate()))  Then 1 Else 0 End IsUserActive from UserData u " +
                            "Right Join UserRoles xx ON xx.UserFK = u.EntryID " +
                            "Where u.EntryID = " + RelatedTransactionType.CreatedBy.Value + " And " +
                            "xx.RoleFK = " + (int)UserRoleTypes.HelpDesk + " AND xx.RecordStatus = " + (int)DTO.RecordStatuses.Active +
                            " AND Exists (Select 1 From UserData s Where s.EntryID =" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND s.sessionid = '" +
                            Utils.GetSessionValue(Sessions.SessionID) + "')");

                        if (CreatingStaff?.Count > 0 && CreatingStaff[0].IsActive && !CreatingStaff[0].IsDeleted)
                        {
                            // The procedure gets the updater as @EntryID and the creator as
                            // @ReadRelatedTransactionType. A null result, no rows, or "0" in the
                            // first cell throws MSG0085.
                            var Result = await Utils.GetDTAsync("Exec P_RelatedTransactionType_GET " +
                            "@EntryID = " + T.UpdatedBy.Value + ",@ReadRelatedTransactionType = " + RelatedTransactionType.CreatedBy.Value, false);
                            if (Result == null || Result.Rows.Count == 0 || Result.Rows[0][0].ToString() == "0") throw new Exception(Messages.MSG0085);
                            Result = null;
                        }
                        CreatingStaff = null;
                    }
                    UpdatingStaff = null;

                }

                return RelatedTransactionType;
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        /// <summary>
        /// Method To DELETE Record in Database
        /// </summary>
        public static async Task<int> DELETE(RelatedTransactionType T)
        {
            try
            {
                // Business validation runs before READ, so its rules fail first. READ then throws
                // if the row is missing, stale or not editable by this user.
                await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Delete);

                string SQL = "", Val = "";
                var Res = await CRUD.READ(T);

                Val = T.EntryID.ToString(CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(Val)) Val = "null";
                // The leading " AND " is removed by Substring(5) below, which leaves "EntryID = n"
                // as the delete condition.
                SQL += " AND EntryID = " + Val;

                return await Utils.M("RelatedTransactionType", SQL.Substring(5).Replace("tt.EntryID", "EntryID"));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }


        #region SQL Methods
        public static async Task<List<RelatedTransactionType>> RelatedTransactionType()
        {
            try
            {
                // Returns only the first page, using the default page number and size.
                return DTO.RelatedTransactionType(await Utils.V(ErpWeb.Services.Models.RelatedTransactionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(int EntryID)
        {
            try
            {
                // Returns every row with that EntryID; READ requires the count to be exactly one.
                return DTO.RelatedTransactionType(await Utils.V("SELECT *  FROM RelatedTransactionType Where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
         

        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(string Module)
        {
            try
            {
                // Passing "null" in any letter case matches rows whose column IS NULL. Any other
                // value over 250 characters throws MSG0575; a shorter one is quoted by
                // SingleQuotesExceptNull and compared with the upper-cased column. Rows with
                // RorTStatus 5 are always excluded.
                if (Module.ToLower() != "null") if (Module.Length > 250) throw new Exception(Messages.MSG0575);
                return DTO.RelatedTransactionType(await Utils.V("Select * From RelatedTransactionType Where RorTStatus <> 5 AND Upper(RelatedTransactionTypeChar)" + (Module.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(Module))));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(string Module, int p, int n)
        {
            try
            {
                return DTO.RelatedTransactionType(await Utils.V(ErpWeb.Services.Models.RelatedTransactionType.ALL(Module, p, n)));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(string Module, string Filter, int Sort, int p, int n)
        {
            try
            {
                // Filter is appended as given, and Sort is a column position: Sort = 2 yields "
                // Order By 2", which orders by the second selected column.
                return DTO.RelatedTransactionType(await Utils.V(ErpWeb.Services.Models.RelatedTransactionType.ALL(Module, p, n) + " " + Filter + " Order By " + Sort.ToString(CultureInfo.InvariantCulture)));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        public static async Task<List<RelatedTransactionType>> RelatedTransactionType(string Module, int p, int n, string Sort)
        {
            // The check sits outside the try, so an invalid Sort throws before any query is built.
            if (!IsFilterCondition(Sort)) throw new Exception("Invalid filter");
            try
            {
                return DTO.RelatedTransactionType(await Utils.V(ErpWeb.Services.Models.RelatedTransactionType.ALL(Module, p, n) + Sort));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }

        /// <summary>
        /// CL holds the column names, VL the values, UP the "col = value" assignments and WH the
        /// conditions on the first three fields only. For example, with CustomerTaxAuthorityFK 3,
        /// VerifyingCustomerFK 8 and VerifiedBy 2, WH ends as "CustomerTaxAuthorityFK = 3 AND
        /// VerifyingCustomerFK = 8 AND VerifiedBy = 2".
        /// </summary>
        public static async Task<List<TaxIdVerificationLog>> CREATE(TaxIdVerificationLog T)
        {
            try
            {
                await BusinessLogic.ValidateBeforePost(T, Utils.CrudAction.Create);

                string CL = "", WH = "", Val = "", VL = "", UP = "";

                Val = Utils.valNull(T.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
                WH += " AND CustomerTaxAuthorityFK = " + Val;
                VL += ", " + Val;
                CL += ", CustomerTaxAuthorityFK";
                UP += ", CustomerTaxAuthorityFK = " + Val;

                Val = Utils.valNull(T.VerifyingCustomerFK.ToString(CultureInfo.InvariantCulture), true);
                WH += " AND VerifyingCustomerFK = " + Val;
                VL += ", " + Val;
                CL += ", VerifyingCustomerFK";
                UP += ", VerifyingCustomerFK = " + Val;

                Val = Utils.valNull(T.VerifiedBy.ToString(CultureInfo.InvariantCulture), true);
                WH += " AND VerifiedBy = " + Val;
                VL += ", " + Val;
                CL += ", VerifiedBy";
                UP += ", VerifiedBy = " + Val;

                // From here on, fields go only into the insert and update lists and not into WH.
                Val = Utils.valNull(Utils.ToDateString(T.VerificationDate));
                VL += ", " + Val;
                CL += ", VerificationDate";
                UP += ", VerificationDate = " + Val;

                Val = Utils.valNull(T.VerificationLocationFK.ToString(), true);
                VL += ", " + Val;
                CL += ", VerificationLocationFK";
                UP += ", VerificationLocationFK = " + Val;

                Val = Utils.valNull(T.RelatedTransactionTypeFK.ToString(), true);
                VL += ", " + Val;
                CL += ", RelatedTransactionTypeFK";
                UP += ", RelatedTransactionTypeFK = " + Val;

                // TransactionAmount may be null, in which case an empty string is passed to
                // valNull.
                Val = Utils.valNull(T.TransactionAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
                VL += ", " + Val;
                CL += ", TransactionAmount";
                UP += ", TransactionAmount = " + Val;

                Val = Utils.valNull(T.Notes);
                VL += ", " + Val;
                CL += ", Notes";
                UP += ", Notes = " + Val;

                Val = Utils.valNull(T.CreatedBy.ToString(), true);
                VL += ", " + Val;
                CL += ", CreatedBy";
                UP += ", CreatedBy = " + Val;

                Val = Utils.valNull(Utils.ToDateString(T.CreatedOn));
                VL += ", " + Val;
                CL += ", CreatedOn";
                UP += ", CreatedOn = " + Val;

                // On create, ModifiedBy and ModifiedOn are always written as null and
                // SysRowVersion as 0, whatever T holds.
                Val = "null";
                VL += ", " + Val;
                CL += ", ModifiedBy";
                UP += ", ModifiedBy = " + Val;

                Val = "null";
                VL += ", " + Val;
                CL += ", ModifiedOn";
                UP += ", ModifiedOn = " + Val;

                Val = "0";
                VL += ", " + Val;
                CL += ", SysRowVersion";
                UP += ", SysRowVersion = " + Val;

                // Utils.I receives the table, the columns, the values, the assignments and the
                // WHERE text, in that order, each with its leading separator removed.
                return DTO.TaxIdVerificationLog(await Utils.I("TaxIdVerificationLog", CL.Substring(2), VL.Substring(2), UP.Substring(2), WH.Substring(5).Replace("tt.EntryID", "EntryID")));
            }
            catch (Exception Ex)
            {
                throw;
            }
        }
        #endregion
    }
}
