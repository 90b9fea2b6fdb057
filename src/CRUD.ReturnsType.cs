/*
 * Another part of CRUD, covering dbo.ReturnsType. The object overload of ReturnsType inserts a
 * row, the other overloads read rows by id, by name, by filter and page, or the default page, S
 * updates and D deletes. Reads await Utils.V with SELECT text and map the reader through
 * DTO.ReturnsType. S and D call GetReturnsTypeForChange first, which reloads the row by EntryID
 * and checks SysRowVersion and creator permissions, so no statement is built for a stale or
 * forbidden change. Where conditions are written with "!" and turned into "=" once complete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ReturnsType>> ReturnsType(ReturnsType obj)
        {
            string dbColumns = ""; string whereCondition = ""; string valuesToInput = "", dbValues = "", valueToUpate = "";
            //**VALIDATION
            //  RETURN ERRORS IF ANY VALIDATION FAILS
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Create);

            dbColumns = ""; whereCondition = ""; valuesToInput = ""; dbValues = ""; valueToUpate = "";

            // ReturnsTypeName alone forms the where condition. If valNull returns 'Acme',
            // whereCondition becomes " AND ReturnsTypeName!'Acme'", which becomes
            // "ReturnsTypeName='Acme'" after Substring(5) and Replace.
            valuesToInput = Utils.valNull(obj.ReturnsTypeName); whereCondition = whereCondition + " AND ReturnsTypeName!" + valuesToInput;
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", ReturnsTypeName"; valueToUpate = valueToUpate + ", ReturnsTypeName=" + valuesToInput;

            // The true argument to valNull is used for the id and flag columns, but not for the
            // name and date columns.
            valuesToInput = Utils.valNull(obj.CreatedBy.ToString(), true);
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", CreatedBy"; valueToUpate = valueToUpate + ", CreatedBy=" + valuesToInput;

            valuesToInput = Utils.valNull(Utils.ToDateString(obj.CreatedOn));
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", CreatedOn"; valueToUpate = valueToUpate + ", CreatedOn=" + valuesToInput;

            // On create, UpdatedBy and UpdatedOn are always written as null and IsDeleted as 0,
            // whatever obj holds.
            valuesToInput = "null";
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", UpdatedBy"; valueToUpate = valueToUpate + ", UpdatedBy=" + valuesToInput;

            valuesToInput = "null";
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", UpdatedOn"; valueToUpate = valueToUpate + ", UpdatedOn=" + valuesToInput;

            valuesToInput = "0";
            dbValues = dbValues + ", " + valuesToInput; dbColumns += ", IsDeleted"; valueToUpate = valueToUpate + ", IsDeleted=" + valuesToInput;

            // Substring(2) removes the leading ", " from each list. For example, the columns
            // become "ReturnsTypeName, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted".
            SqlDataReader dr =
                await Utils.I("dbo.ReturnsType", dbColumns.Substring(2), dbValues.Substring(2), valueToUpate.Substring(2), whereCondition.Substring(5).Replace("!", "="));
            List<ReturnsType> List = DTO.ReturnsType(dr);
            return List;
        }

        /// <summary>
        /// Returns only the default page, using an empty filter and Utils' default page number and
        /// size.
        /// </summary>
        public static async Task<List<ReturnsType>> ReturnsType()
        {
            SqlDataReader dr =
            await
                Utils.V(Models.ReturnsType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ReturnsType(dr);
        }

        /// <summary>
        /// The result can hold zero rows, so GetReturnsTypeForChange checks the count.
        /// </summary>
        public static async Task<List<ReturnsType>> ReturnsType(int EntryID)
        {
            SqlDataReader dr =
            await
                Utils.V("SELECT * FROM dbo.ReturnsType WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ReturnsType(dr);
        }

        public static async Task<List<ReturnsType>> ReturnsType(string ReturnsTypeName)
        {
            // The word "null", in any letter case, skips the length check. Any other name longer
            // than 150 characters throws.
            if (ReturnsTypeName.ToLower() != "null" && ReturnsTypeName.Length > 150)
            {
                throw new Exception("Invalid Parameter ReturnsTypeName, maximum length is 150");
            }

            // The name "null" becomes IS NULL, so rows without a name are returned. Any other name
            // is quoted by SingleQuotesExceptNull and compared with "=".
            SqlDataReader dr =
            await
                Utils.V("SELECT * FROM dbo.ReturnsType WHERE ReturnsTypeName" + (ReturnsTypeName.ToLower() == "null" ? " IS NULL" : "=" + Utils.SingleQuotesExceptNull(ReturnsTypeName)));
            return DTO.ReturnsType(dr);
        }

        /// <summary>
        /// whereCondition and the paging values are passed unchanged to ReturnsType.ALL.
        /// </summary>
        public static async Task<List<ReturnsType>> ReturnsType(string whereCondition, int pageNo, int pageSize)
        {
            SqlDataReader dr =
            await
                Utils.V(Models.ReturnsType.ALL(whereCondition, pageNo, pageSize));
            return DTO.ReturnsType(dr);
        }

        /// <summary>
        /// Updates one row, identified by EntryID, and only the columns whose values differ from
        /// the stored row.
        /// </summary>
        public static async Task<List<ReturnsType>> S(ReturnsType obj)
        {
            string valueToUpate = ""; string whereCondition = ""; string valuesToInput = "", valuesToCompare = "";
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Edit);

            valueToUpate = ""; whereCondition = ""; valuesToInput = ""; valuesToCompare = "";
            // The stored row becomes the baseline for comparison. This call throws if the row is
            // missing, stale or not editable by obj.UpdatedBy.
            ReturnsType newobj = await GetReturnsTypeForChange(obj);

            valuesToInput = Utils.valNull(obj.EntryID.ToString(CultureInfo.InvariantCulture), true); whereCondition = whereCondition + " AND EntryID!" + valuesToInput;
            // Both sides use the same valNull formatting, so a set clause is added only when the
            // formatted values differ.
            valuesToInput = Utils.valNull(obj.ReturnsTypeName); valuesToCompare = Utils.valNull(newobj.ReturnsTypeName); if (valuesToInput != valuesToCompare) valueToUpate = valueToUpate + ", ReturnsTypeName=" + valuesToInput;
            valuesToInput = Utils.valNull(obj.UpdatedBy.ToString(), true); valuesToCompare = Utils.valNull(newobj.UpdatedBy.ToString(), true); if (valuesToInput != valuesToCompare) valueToUpate = valueToUpate + ", UpdatedBy=" + valuesToInput;
            valuesToInput = Utils.valNull(Utils.ToDateString(obj.UpdatedOn)); valuesToCompare = Utils.valNull(Utils.ToDateString(newobj.UpdatedOn)); if (valuesToInput != valuesToCompare) valueToUpate = valueToUpate + ", UpdatedOn=" + valuesToInput;
            valuesToInput = Utils.valNull(obj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); valuesToCompare = Utils.valNull(newobj.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (valuesToInput != valuesToCompare) valueToUpate = valueToUpate + ", IsDeleted=" + valuesToInput;
            // Returns null instead of an empty list when nothing changed, and no statement is
            // sent.
            if (valueToUpate == "")
            {
                return null;
            }
            // For EntryID 5, " AND EntryID!5" becomes "EntryID=5", and ", IsDeleted=..." loses its
            // leading ", ".
            SqlDataReader dr =
                await Utils.K("dbo.ReturnsType", valueToUpate.Substring(2), whereCondition.Substring(5).Replace("!", "="));
            return DTO.ReturnsType(dr);
        }

        /// <summary>
        /// Returns the integer awaited from Utils.M. The checks in GetReturnsTypeForChange run
        /// first and throw before anything is sent.
        /// </summary>
        public static async Task<int> D(ReturnsType obj)
        {
            string whereCondition = ""; string EntryID_val = "";
            await BusinessLogic.ValidateBeforePost(obj, Utils.CrudAction.Delete);

            whereCondition = ""; EntryID_val = "";

            //  RETURN ERRORS IF ANY VALIDATION FAILS
            await GetReturnsTypeForChange(obj);

            EntryID_val = obj.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID_val))
            {
                EntryID_val = "null";
            }
            // For EntryID 7, this builds " AND EntryID!7", which is sent as "EntryID=7".
            whereCondition = whereCondition + " AND EntryID!" + EntryID_val;

            int nRowsAffected = await Utils.M("dbo.ReturnsType", whereCondition.Substring(5).Replace("!", "="));
            return nRowsAffected;
        }

        /// <summary>
        /// Reloads obj's row by EntryID and checks that exactly one row came back and that
        /// SysRowVersion still matches. It then checks whether obj.UpdatedBy may change a row
        /// created by someone else. Returns the stored row on success and throws otherwise.
        /// </summary>
        private static async Task<ReturnsType> GetReturnsTypeForChange(ReturnsType obj)
        {
            List<ReturnsType> returnstype = await CRUD.ReturnsType(obj.EntryID);
            if (returnstype == null || returnstype.Count != 1) { throw new Exception("Unable to find specified record"); }
            ReturnsType newobj = returnstype[0];
            returnstype = null;

            if (!(newobj.SysRowVersion == obj.SysRowVersion)) { throw new Exception("The record has been modified by another user. Please reload and try again"); }

            // The check is skipped when either id is missing or when the updater is the creator.
            if (obj.UpdatedBy.HasValue && newobj.CreatedBy.HasValue && newobj.CreatedBy.Value != obj.UpdatedBy.Value)
            {
                // An active Config row for the updating user allows the change at once, skipping
                // the creator and permission checks.
                List<Config> config = await DTO.Config(" WHERE UserID=" + obj.UpdatedBy.Value.ToString() + " AND IsActive=1");
                if (config != null && config.Count > 0)
                {
                    return newobj;
                }

                // Session values fall back to the text "null". The session id is quoted by
                // SingleQuotesExceptNull, and one creator row is requested with page 1 and size 1.
                List<UserData> userData = await DTO.UserData("EXEC dbo.UserData_Get @CurrentUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                    ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
                    ", @UserID=" + newobj.CreatedBy.Value.ToString() +
                    ", @PageNo=" + 1.ToString() +
                    ", @PageSize=" + 1.ToString());
                // A creator who is missing, inactive or deleted leaves the change allowed without
                // calling the permission function.
                if (userData != null && userData.Count > 0 && userData[0].IsActive && !userData[0].IsDeleted)
                {
                    // The function receives the updater id first and the creator id second. A null
                    // table, no rows, or a first cell of "0" all mean refusal.
                    DataTable dt = await Utils.GetDTAsync("SELECT dbo.fn_CanEditRecordsOfUser(" + obj.UpdatedBy.Value.ToString() + ", " + newobj.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You do not have permission to change records created by another user");
                    }
                }
            }
            return newobj;
        }
    }
}
