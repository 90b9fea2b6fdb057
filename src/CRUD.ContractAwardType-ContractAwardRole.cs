/*
 * Creates, edits and deletes ContractAwardType rows, reads them by id, by filter or by default
 * page, and reads ContractAwardRole rows by filter or by a single field. Every write starts with
 * BusinessLogic.ValidateBeforePost, and Edit and Delete then call GetOriginalContractAwardType.
 * That method reloads the stored row, enforces SysRowVersion and checks ownership through admin,
 * creator and supervisor lookups. Writes are assembled as SQL text fragments that each begin with
 * a separator, which Substring removes before they are passed to Utils.I, Utils.K or Utils.M. Edit
 * sends only the columns whose valNull text differs from the stored row.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<ContractAwardType>> ContractAwardType(int EntryID)
        {
            // Fetches one type from View_ContractAwardType, with the constant ERP_CR_Total column
            // set to 0 for this lookup.
            SqlDataReader DR = await Utils.V(@"SELECT 0 AS ERP_CR_Total, * FROM [View_ContractAwardType] WHERE [EntryID] = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.ContractAwardType(DR);
        }
        public static async Task<List<ContractAwardType>> ContractAwardType(string WhereClauses)
        {
            // The caller's filter is appended to the query text only after IsFilterCondition
            // accepts it.
            if (!IsFilterCondition(WhereClauses)) throw new Exception("Invalid filter");
            // ALL is called with an empty keyword, -1 and 1. The using block disposes the reader
            // once DTO.ContractAwardType has built the list.
            using (SqlDataReader DR = await Utils.V(Models.ContractAwardType.ALL("", -1, 1) + WhereClauses))
            {
                    return DTO.ContractAwardType(DR);
            }
        }
        public static async Task<List<ContractAwardType>> ContractAwardType()
        {
            SqlDataReader DR = await Utils.V(Models.ContractAwardType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ContractAwardType(DR);
        }

        public static async Task<List<ContractAwardType>> ContractAwardTypeCreate(ContractAwardType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // Five strings are built in step: ParamNames lists columns, XX lists values, xxNext
            // lists "column = value" pairs, and xx holds the match condition. Every entry starts
            // with ", " or " and ", so a single Substring trims the first separator.
            var ParamNames = "";
            var ParamValues = "";
            var xx = "";
            var XX = "";
            var xxNext = "";

            ParamValues = Utils.valNull(C.ContractAwardTypeName);
            // Only the name is part of the match condition. With valNull's text V it reads " and
            // [ContractAwardTypeName] = V", and Substring(5) turns it into
            // "[ContractAwardTypeName] = V".
            xx += " and [ContractAwardTypeName] = " + ParamValues;
            ParamNames += ", ContractAwardTypeName";
            XX += ", " + ParamValues;
            xxNext += ", ContractAwardTypeName = " + ParamValues;

            ParamValues = Utils.valNull(C.CreatedBy.ToString(), true);
            ParamNames += ", CreatedBy";
            XX += ", " + ParamValues;
            xxNext += ", CreatedBy = " + ParamValues;

            ParamValues = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            ParamNames += ", CreatedOn";
            XX += ", " + ParamValues;
            xxNext += ", CreatedOn = " + ParamValues;

            // UpdatedBy and UpdatedOn are written as null and IsDeleted as 0 whatever the posted
            // object holds, so a new type starts unmodified and not deleted.
            ParamValues = "null";
            ParamNames += ", UpdatedBy";
            XX += ", " + ParamValues;
            xxNext += ", UpdatedBy = " + ParamValues;

            ParamValues = "null";
            ParamNames += ", UpdatedOn";
            XX += ", " + ParamValues;
            xxNext += ", UpdatedOn = " + ParamValues;

            ParamValues = "0";
            ParamNames += ", IsDeleted";
            XX += ", " + ParamValues;
            xxNext += ", IsDeleted = " + ParamValues;

            // Passes the table name, columns, values, assignments and condition to Utils.I in that
            // order, then maps its reader back to a list.
            SqlDataReader DR = await Utils.I("ContractAwardType",
                 ParamNames.Substring(2), XX.Substring(2), xxNext.Substring(2), xx.Substring(5).Replace(", [IsDeleted]", "")
                );
            return DTO.ContractAwardType(DR);
        }// InsertContractAwardType
        public static async Task<int> ContractAwardTypeDelete(ContractAwardType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            var ParamValues = "";
            var xx = "";

            ContractAwardType cx;
            // Called for its tests: a missing row, a changed SysRowVersion or an ownership failure
            // throws before the key is built.
            cx = await CRUD.GetOriginalContractAwardType(C);

            ParamValues = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (ParamValues == "") ParamValues = "null";
            // For EntryID 7 the key is " and [EntryID] = 7", which reaches Utils.M as "[EntryID] =
            // 7".
            xx += " and [EntryID] = " + ParamValues;


            return await Utils.M("ContractAwardType",
                 xx.Substring(5).Replace(", [IsDeleted]", "")
                );
        }// DeleteContractAwardType
        public static async Task<List<ContractAwardType>> ContractAwardTypeEdit(ContractAwardType C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            var SET = "";
            var ParamValues = "";
            var xx = "";
            var xxOriginal = "";

            ContractAwardType COriginal = null;
            // The stored type is the comparison baseline, and the call also throws on a missing
            // row, a stale version or an ownership failure.
            COriginal = await CRUD.GetOriginalContractAwardType(C);

            ParamValues = Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            xx += " and [EntryID] = " + ParamValues;

            // Only name, UpdatedBy, UpdatedOn and IsDeleted are compared, so CreatedBy and
            // CreatedOn never reach the SET list.
            ParamValues = Utils.valNull(C.ContractAwardTypeName);
            xxOriginal = Utils.valNull(COriginal.ContractAwardTypeName);
            if (ParamValues != xxOriginal) SET += ", ContractAwardTypeName = " + ParamValues;
            ParamValues = Utils.valNull(C.UpdatedBy.ToString(), true);
            xxOriginal = Utils.valNull(COriginal.UpdatedBy.ToString(), true);
            if (ParamValues != xxOriginal) SET += ", UpdatedBy = " + ParamValues;

            ParamValues = Utils.valNull(Utils.ToDateString(C.UpdatedOn));
            xxOriginal = Utils.valNull(Utils.ToDateString(COriginal.UpdatedOn));
            if (ParamValues != xxOriginal) SET += ", UpdatedOn = " + ParamValues;

            ParamValues = Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            xxOriginal = Utils.valNull(COriginal.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (ParamValues != xxOriginal) SET += ", IsDeleted = " + ParamValues;

            // When nothing changed, null is returned without calling Utils.K.
            if (SET == "")
            {
                return null;
            }

            // The SET list loses its leading ", " and the key its leading " and ".
            SqlDataReader DR = await Utils.K("ContractAwardType",
                 SET.Substring(2) /*SET*/,  xx.Substring(5).Replace(", [IsDeleted]", "") /*XX*/
                );
            return DTO.ContractAwardType(DR);
        }// EditContractAwardType
        private static async Task<ContractAwardType> GetOriginalContractAwardType(ContractAwardType C)
        {
            List<ContractAwardType> Rows = await CRUD.ContractAwardType(C.EntryID);
            // Zero or several rows both count as not found.
            if (Rows == null || Rows.Count != 1) throw new Exception("The record could not be found.");

            ContractAwardType Original = Rows[0];
            // A posted SysRowVersion that differs from the stored one means another write happened
            // since the client read the row.
            if (!(Original.SysRowVersion == C.SysRowVersion)) throw new Exception("The record has been changed by another user.");

            // Ownership is checked only when UpdatedBy and the stored CreatedBy are both set and
            // differ.
            if (C.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != C.UpdatedBy.Value)
            {
                // A non-empty config result for the editor with IsAdmin = 1 returns the stored row
                // at once, skipping the supervisor test.
                List<Config> Configs = await DTO.Config(" and [UserEntryID] = " + C.UpdatedBy.Value.ToString() + " and [IsAdmin] = 1");
                if (Configs != null && Configs.Count > 0)
                {
                    return Original;
                }

                // Reads the creator with the session's user and session IDs, page index 1 and page
                // size 1. The session ID is quoted unless it is null.
                List<UserData> Users = await DTO.UserData("EXEC [UserData_Get] @SessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                    + ", @EntryID = " + Original.CreatedBy.Value.ToString()
                    + ", @PageIndex = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // A missing, inactive or deleted creator skips the supervisor test, so the write
                // proceeds.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync("SELECT dbo.fn_IsSupervisorOf(" + C.UpdatedBy.Value.ToString() + ", " + Original.CreatedBy.Value.ToString() + ")", false, "", "");
                    // fn_IsSupervisorOf is called with the editor first and the creator second,
                    // and no row or a first cell of "0" throws.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change this record.");
                    }
                }
            }

            return Original;
        }
        public static async Task<List<ContractAwardRole>> ContractAwardRole(string KeyWord, int PageIndex, int PageSize, string WhereClauses)
        {
            // The where text is appended only after IsFilterCondition accepts it.
            if (!IsFilterCondition(WhereClauses)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.ContractAwardRole.ALL(KeyWord, PageIndex, PageSize) + WhereClauses);
            return DTO.ContractAwardRole(DR);
        }




        public static async Task<List<ContractAwardRole>> ContractAwardRole(string KeyWord, string FieldName, int FieldValue, int PageIndex = -1, int PageSize = -1)
        {
            // FieldName is wrapped in brackets with every "]" doubled, following SQL Server's
            // identifier quoting, so the text stays one identifier, and a null name becomes empty
            // brackets. The default page values of -1 go to ALL unchanged.
            SqlDataReader DR = await Utils.V(Models.ContractAwardRole.ALL(KeyWord, PageIndex, PageSize) + " and [" + (FieldName ?? "").Replace("]", "]]") + "] = " + FieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.ContractAwardRole(DR);
        }
    }
}
