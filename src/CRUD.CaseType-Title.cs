/*
 * Builds and runs the create, edit and delete statements for CaseType rows, and reads CaseType
 * rows back through `GetCaseType` or `CaseType.ALL`. Each write first runs
 * BusinessLogic.ValidateBeforePost. Create, Edit and Delete render every column to a SQL literal
 * with valNull and append it to comma- or " and "-prefixed fragments, then strip the leading
 * separator before handing the fragments to I, K or M. Edit and Delete call ValidateConcurrency
 * first; it reloads the row by EntryID, checks the row version and checks who may change a record
 * created by someone else. Every reader result is mapped to a list by DTO.CaseType.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Builds four parallel fragments from one pass over the columns: Field is the column list,
        /// valsRaw the matching value list, vals a "col = value" list, and cols an " and "-joined
        /// match clause.
        /// </summary>
        public static async Task<List<CaseType>> Create(CaseType caseType)
        {
            await BusinessLogic.ValidateBeforePost(caseType, MyCode.Utils.CrudAction.Create);
            string CaseTypeName;
            string cols = "", vals = "", valsRaw = "", Field = "", SimpleVal = "";
            CaseTypeName = MyCode.Utils.valNull(caseType.CaseTypeName);
            // Only CaseTypeName and ParentFK go into cols, so only those two columns make up the
            // match clause passed last to I.
            cols = cols + " and CaseTypeName = " + CaseTypeName;
            vals = vals + ", CaseTypeName = " + CaseTypeName;
            valsRaw = valsRaw + ", " + CaseTypeName;
            Field = Field + ", CaseTypeName";
            SimpleVal = MyCode.Utils.valNull(caseType.ParentFK.ToString(), true);
            cols = cols + " and ParentFK = " + SimpleVal;
            vals = vals + ", ParentFK = " + SimpleVal;
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", ParentFK";
            // The audit columns are written but never matched: CreatedBy and CreatedOn come from
            // the caller, UpdatedBy and UpdatedOn are always null and IsDeleted is always 0 on
            // create.
            SimpleVal = MyCode.Utils.valNull(caseType.CreatedBy.ToString(), true);
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", CreatedBy";
            vals = vals + ", CreatedBy = " + SimpleVal;
            SimpleVal = MyCode.Utils.valNull(MyCode.Utils.ToDateString(caseType.CreatedOn));
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", CreatedOn";
            vals = vals + ", CreatedOn = " + SimpleVal;
            SimpleVal = "null";
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", UpdatedBy";
            vals = vals + ", UpdatedBy = " + SimpleVal;
            SimpleVal = "null";
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", UpdatedOn";
            vals = vals + ", UpdatedOn = " + SimpleVal;
            SimpleVal = "0";
            valsRaw = valsRaw + ", " + SimpleVal;
            Field = Field + ", IsDeleted";
            vals = vals + ", IsDeleted = " + SimpleVal;
            // Substring(2) drops the leading ", " and Substring(5) drops the leading " and "; for
            // example " and CaseTypeName = A and ParentFK = B" becomes "CaseTypeName = A and
            // ParentFK = B".
            SqlDataReader dataReader = await MyCode.Utils.I("CaseType", Field.Substring(2), valsRaw.Substring(2), vals.Substring(2), cols.Substring(5).Replace(",LogOn", ""));
            return DTO.CaseType(dataReader);
        }
        public static async Task<List<CaseType>> Edit(CaseType caseType)
        {
            await BusinessLogic.ValidateBeforePost(caseType, MyCode.Utils.CrudAction.Edit);
            string cols = "";
            var keyWhere = "";
            // Runs after validation and before any SQL is built; it throws on a missing row, a
            // row-version mismatch or a refused ownership check, so nothing is sent to K in those
            // cases.
            CaseType caseType_ = await ValidateConcurrency(caseType);
            var keyValue = MyCode.Utils.valNull(caseType.EntryID.ToString(CultureInfo.InvariantCulture), true);
            keyWhere = keyWhere + " and EntryID = " + keyValue;
            {
                var column = MyCode.Utils.valNull(caseType.CaseTypeName);
                var columnServer = MyCode.Utils.valNull(caseType_.CaseTypeName);
                // Both sides go through the same valNull rendering, so a column lands in the SET
                // list only when its rendered text differs from the stored row's.
                if (column != columnServer) cols = cols + ", CaseTypeName = " + column;
            }
            {
                var column = MyCode.Utils.valNull(caseType.ParentFK.ToString(), true);
                var columnServer = MyCode.Utils.valNull(caseType_.ParentFK.ToString(), true);
                if (column != columnServer) cols = cols + ", ParentFK = " + column;
            }
            {
                var column = MyCode.Utils.valNull(caseType.UpdatedBy.ToString(), true);
                var columnServer = MyCode.Utils.valNull(caseType_.UpdatedBy.ToString(), true);
                if (column != columnServer) cols = cols + ", UpdatedBy = " + column;
            }
            {
                var column = MyCode.Utils.valNull(MyCode.Utils.ToDateString(caseType.UpdatedOn));
                var columnServer = MyCode.Utils.valNull(MyCode.Utils.ToDateString(caseType_.UpdatedOn));
                if (column != columnServer) cols = cols + ", UpdatedOn = " + column;
            }
            {
                var column = MyCode.Utils.valNull(caseType.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                var columnServer = MyCode.Utils.valNull(caseType_.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (column != columnServer) cols = cols + ", IsDeleted = " + column;
            }
            // When no column differs, the method returns null rather than an empty list, and K is
            // never called.
            if (cols == "") return null;
            SqlDataReader dataReader = await MyCode.Utils.K("CaseType", cols.Substring(2), keyWhere.Substring(5).Replace(",LogOn", ""));
            return DTO.CaseType(dataReader);
        }
        public static async Task<int> Delete(CaseType caseType)
        {
            await BusinessLogic.ValidateBeforePost(caseType, MyCode.Utils.CrudAction.Delete);
            string cols = "";
            // The concurrency check runs for its exceptions; the returned row is not used further
            // here.
            var caseType_ = await ValidateConcurrency(caseType);
            var keyValue = caseType.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(keyValue)) keyValue = "NULL";
            cols = cols + " and EntryID = " + keyValue;
            return await MyCode.Utils.M("CaseType", cols.Substring(5).Replace(",LogOn", ""));
        }
        /// <summary>
        /// Returns the stored copy of the row, or throws when there is not exactly one row for the
        /// EntryID or when SysRowVersion differs from the caller's copy.
        /// </summary>
        private static async Task<CaseType> ValidateConcurrency(CaseType caseType)
        {
            var ds = await CaseType(caseType.EntryID);
            if (ds == null || ds.Count != 1) throw new Exception("Concurrency error.");
            var caseType_ = ds[0];

            if (caseType.SysRowVersion != caseType_.SysRowVersion) throw new Exception("This record has changed after you got the values. No action has been taken after you got the values. Please try again");

            // The ownership check applies only when both UpdatedBy and the stored CreatedBy are
            // set and they differ; editing your own record skips it.
            if (caseType.UpdatedBy.HasValue && caseType_.CreatedBy.HasValue && caseType_.CreatedBy.Value != caseType.UpdatedBy.Value)
            {
                var Config = await DTO.Config("select * from Config where OwnerRef = " + caseType.UpdatedBy.Value + " and Name = 'LogActivity' and Value = '1'");
                // A Config row for the updater with Name 'LogActivity' and Value '1' allows the
                // change without further checks.
                if (Config != null && Config.Count > 0) return caseType_;
                var UserData = await DTO.UserData("exec GetUserData @SessionID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "")
                    + ", @LoginLogID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "")
                    + ", @OwnerRef = " + caseType_.CreatedBy.Value + ", @RowStatus = " + 1 + ", @IsCompanyLevel = " + 1);
                // The grant lookup runs only when the creator's user data is found, active and not
                // deleted; otherwise the change passes.
                if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                {
                    var dt = await MyCode.Utils.GetDTAsync("select top 1 Value from Config where OwnerRef = " + caseType.UpdatedBy.Value + " and Name = 'LogActivityOnCreatedBy' and GETDATE() between FromDate and ToDate and Value = " + caseType_.CreatedBy.Value + " and IsPublic = 1 Order By EntryID DESC", false, "", "");
                    // The change is refused when no current, public 'LogActivityOnCreatedBy' row
                    // names the creator, or when the newest matching row's Value reads "0".
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0") throw new Exception("Value change on record not owned.");
                }
            }

            return caseType_;
        }
        public static async Task<List<CaseType>> CaseType()
        {
            // Reads the first page with the default page number and size and no extra filter.
            SqlDataReader dataReader = await MyCode.Utils.V(ErpWeb.Services.Models.CaseType.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.CaseType(dataReader);
        }
        public static async Task<List<CaseType>> CaseType(string Title, string Value)
        {
            // Title and Value must not be null, since ToLower is called on them; the literal
            // "null" in any case skips each check, otherwise Title is capped at 250 characters and
            // Value must parse as an int.
            if (Title.ToLower() != "null" && Title.Length > 250) throw new Exception("Title can not exceed 250 char");
            if (Value.ToLower() != "null" && !int.TryParse(Value, out _)) throw new Exception("Value must be of number type");
            SqlDataReader dataReader = await MyCode.Utils.V("exec GetCaseType @strWhere = N'and " + MyCode.Utils.SingleQuotesExceptNull(Title) + " in (select top 100 " + Value + " from CaseType)', @FinMode = 0");
            return DTO.CaseType(dataReader);
        }
        public static async Task<List<CaseType>> CaseType(string SuffixWhere, int pageindex, int pagesize)
        {
            SqlDataReader dataReader = await MyCode.Utils.V(ErpWeb.Services.Models.CaseType.ALL(SuffixWhere, pageindex, pagesize));
            return DTO.CaseType(dataReader);
        }
        /// <summary>
        /// Single-row lookup used by ValidateConcurrency, which expects exactly one row back.
        /// </summary>
        public static async Task<List<CaseType>> CaseType(int EntryID)
        {
            SqlDataReader dataReader = await MyCode.Utils.V("exec GetCaseType @strWhere = N'and EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture) + "'");
            return DTO.CaseType(dataReader);
        }
    }
}
