/*
 * Handles writes and single-row reads for SuspensionType, and paged reads for
 * SupportAttachmentType. Create, Edit and Delete first run BusinessLogic.ValidateBeforePost, build
 * SQL text fragments from the model and pass them to the Utils helpers. Edit and Delete also call
 * VerifyBeforeChange first, which reloads the row by EntryID, compares SysRowVersion and applies
 * the creator permission checks. Edit sends only the columns whose formatted value differs from
 * the stored one. The SupportAttachmentType overloads append extra parameters to the query text
 * produced by SupportAttachmentType.ALL.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Each property adds one entry to the running Columns, ColumnValues and UpdateValues
        /// strings, each entry beginning with a separator that is cut off at the end. Only
        /// SuspensionTypeName goes into Conditions.
        /// </summary>
        public static async Task<List<SuspensionType>> Create(SuspensionType pModel)
        {
            await BusinessLogic.ValidateBeforePost(pModel, Utils.CrudAction.Create);

            //NOTE: Database will auto-assign EntryID. Do not get or assign EntryID here.
            var Columns = "";
            var Conditions = "";
            var V = "";
            var ColumnValues = "";
            var UpdateValues = "";

            V = Utils.valNull(pModel.SuspensionTypeName); Conditions = Conditions + " AND SuspensionTypeName=" + V; ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", SuspensionTypeName"; UpdateValues = UpdateValues + ", SuspensionTypeName=" + V;
            V = Utils.valNull(pModel.CreatedBy.ToString(), true); ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", CreatedBy"; UpdateValues = UpdateValues + ", CreatedBy=" + V;
            V = Utils.valNull(Utils.ToDateString(pModel.CreatedOn)); ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", CreatedOn"; UpdateValues = UpdateValues + ", CreatedOn=" + V;
            // New rows always get NULL for UpdatedBy and UpdatedOn and 0 for IsDeleted, regardless
            // of what the model holds.
            V = "NULL"; ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", UpdatedBy"; UpdateValues = UpdateValues + ", UpdatedBy=" + V;
            V = "NULL"; ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", UpdatedOn"; UpdateValues = UpdateValues + ", UpdatedOn=" + V;
            V = "0"; ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", IsDeleted"; UpdateValues = UpdateValues + ", IsDeleted=" + V;
            V = Utils.valNull(pModel.PayDeductionPercent.ToString(), true); ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", PayDeductionPercent"; UpdateValues = UpdateValues + ", PayDeductionPercent=" + V;
            V = Utils.valNull(pModel.IsNokRequired.ToString(), true); ColumnValues = ColumnValues + ", " + V; Columns = Columns + ", IsNokRequired"; UpdateValues = UpdateValues + ", IsNokRequired=" + V;

            // Conditions.Substring(5) drops the first " AND ", turning " AND SuspensionTypeName=x"
            // into "SuspensionTypeName=x". With only one condition, the Replace to " OR " finds
            // nothing to change.
            var DataReader = await Utils.I("dbo.SuspensionType", Columns.Substring(2), ColumnValues.Substring(2), UpdateValues.Substring(2), Conditions.Substring(5).Replace(" AND ", " OR "));
            var Data = DTO.SuspensionType(DataReader);
            return Data;
        }

        /// <summary>
        /// Returns null rather than a list when no compared column changed, so callers must check
        /// for null.
        /// </summary>
        public static async Task<List<SuspensionType>> Edit(SuspensionType pModel)
        {
            await BusinessLogic.ValidateBeforePost(pModel, Utils.CrudAction.Edit);

            var Columns = "";
            var ColumnValues = "";
            var vNew = "";
            var vOld = "";

            var SuspensionTypeInDB = await VerifyBeforeChange(pModel);

            // The EntryID condition is kept apart from Columns, and Substring(5) later removes its
            // leading " AND ".
            ColumnValues = ColumnValues + " AND EntryID=" + Utils.valNull(pModel.EntryID.ToString(), true);

            //NOTE: Need to check for value changes **after** calling the Utils.valNull function, to catch any potential differences due to use of column data type (e.g. - varchar - that may ignore whitespaces, etc.)...
            vNew = Utils.valNull(pModel.SuspensionTypeName); vOld = Utils.valNull(SuspensionTypeInDB.SuspensionTypeName); if (vNew != vOld) Columns = Columns + ", SuspensionTypeName=" + vNew;
            // CreatedBy and CreatedOn are not compared, so an edit always leaves them as stored.
            vNew = Utils.valNull(pModel.UpdatedBy.ToString(), true); vOld = Utils.valNull(SuspensionTypeInDB.UpdatedBy.ToString(), true); if (vNew != vOld) Columns = Columns + ", UpdatedBy=" + vNew;
            vNew = Utils.valNull(Utils.ToDateString(pModel.UpdatedOn)); vOld = Utils.valNull(Utils.ToDateString(SuspensionTypeInDB.UpdatedOn)); if (vNew != vOld) Columns = Columns + ", UpdatedOn=" + vNew;
            vNew = Utils.valNull(pModel.IsDeleted.ToString(), true); vOld = Utils.valNull(SuspensionTypeInDB.IsDeleted.ToString(), true); if (vNew != vOld) Columns = Columns + ", IsDeleted=" + vNew;
            vNew = Utils.valNull(pModel.PayDeductionPercent.ToString(), true); vOld = Utils.valNull(SuspensionTypeInDB.PayDeductionPercent.ToString(), true); if (vNew != vOld) Columns = Columns + ", PayDeductionPercent=" + vNew;
            vNew = Utils.valNull(pModel.IsNokRequired.ToString(), true); vOld = Utils.valNull(SuspensionTypeInDB.IsNokRequired.ToString(), true); if (vNew != vOld) Columns = Columns + ", IsNokRequired=" + vNew;

            // Columns stays empty when every compared value matches, as with a resubmitted
            // unchanged record, and then no update is sent.
            if (Columns == "") { return null; }

            var DataReader = await Utils.K("dbo.SuspensionType", Columns.Substring(2), ColumnValues.Substring(5).Replace(" AND ", " OR "));
            var Data = DTO.SuspensionType(DataReader);
            return Data;
        }

        /// <summary>
        /// Returns the integer from Utils.M after the validation and VerifyBeforeChange have both
        /// passed.
        /// </summary>
        public static async Task<int> Delete(SuspensionType pModel)
        {
            await BusinessLogic.ValidateBeforePost(pModel, Utils.CrudAction.Delete);

            var ColumnValues = "";
            // The returned row is discarded; the call only makes a stale SysRowVersion or a
            // refused permission throw before the delete is sent.
            await VerifyBeforeChange(pModel);

            var V = "";
            //NOTE: Physical Delete VS LogicalDelete: By default, here we do a physical data row deletion.
            V = pModel.EntryID.ToString(); if (V == null || V == "") { V = "NULL"; }
            ColumnValues = ColumnValues + " AND EntryID=" + V;
            return await Utils.M("dbo.SuspensionType", ColumnValues.Substring(5).Replace(" AND ", " OR "));
        }

        /// <summary>
        /// Throws when the EntryID lookup does not yield exactly one row, or when SysRowVersion
        /// differs from the caller's copy. The permission checks below run only when UpdatedBy and
        /// the stored CreatedBy are both set and differ.
        /// </summary>
        private static async Task<SuspensionType> VerifyBeforeChange(SuspensionType pModel)
        {
            var SuspensionTypes = await CRUD.SuspensionType(pModel.EntryID);
            if (SuspensionTypes == null || SuspensionTypes.Count != 1) throw new Exception("Expected data could not be found");

            var SuspensionTypeInDB = SuspensionTypes[0];
            if (SuspensionTypeInDB.SysRowVersion != pModel.SysRowVersion) throw new Exception("Data has been changed by another user. Please reload and try again.");

            if (pModel.UpdatedBy.HasValue && SuspensionTypeInDB.CreatedBy.HasValue && SuspensionTypeInDB.CreatedBy.Value != pModel.UpdatedBy.Value)
            {
                // Any non-deleted Config row for the updating user returns the stored row without
                // the remaining checks.
                var Configs = await DTO.Config(" AND UserEntryID=" + pModel.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                if (Configs != null && Configs.Count > 0)
                {
                    return SuspensionTypeInDB;
                }

                // The creator is fetched through spUserData using the session values, asking for
                // one row from index 1. A creator that is missing, inactive or deleted lets the
                // change through without calling fnCanEditData.
                var Users = await DTO.UserData("EXEC dbo.spUserData @pUserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @pSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) + ", @pEntryID=" + SuspensionTypeInDB.CreatedBy.Value.ToString() + ", @pStartIndex=" + 1.ToString() + ", @pPageSize=" + 1.ToString());
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    var DT = await Utils.GetDTAsync("SELECT dbo.fnCanEditData(" + pModel.UpdatedBy.Value.ToString() + ", " + SuspensionTypeInDB.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A null table, an empty table or a result of 0 refuses the change; any other
                    // value allows it.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change data created by another user.");
                    }
                }
            }

            return SuspensionTypeInDB;
        }

        /// <summary>
        /// Only the default page number and page size are read.
        /// </summary>
        public static async Task<List<SuspensionType>> SuspensionTypeALL()
        {
            var DataReader = await Utils.V(ErpWeb.Services.Models.SuspensionType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            var Data = DTO.SuspensionType(DataReader);
            return Data;
        }

        public static async Task<List<SuspensionType>> SuspensionType(int pEntryID)
        {
            // Reads the row straight from dbo.SuspensionType by EntryID. VerifyBeforeChange
            // expects exactly one row from this call.
            var DataReader = await Utils.V("SELECT * FROM dbo.SuspensionType WHERE EntryID=" + pEntryID.ToString());
            var Data = DTO.SuspensionType(DataReader);
            return Data;
        }

        public static async Task<List<SupportAttachmentType>> SupportAttachmentTypeALL(string pFilters, string pSortColumn, int pSortOrder, int Startdex, int pageSize)
        {
            // The sort column is quoted with embedded quotes doubled, and null becomes an empty
            // string; for example a'b becomes 'a''b'. The sort order is appended as a plain
            // integer.
            string Query = ErpWeb.Services.Models.SupportAttachmentType.ALL(pFilters, Startdex, pageSize) + ", @pSortColumn='" + (pSortColumn ?? "").Replace("'", "''") + "', @pSortOrder=" + pSortOrder.ToString();
            var DataReader = await Utils.V(Query);
            var Data = DTO.SupportAttachmentType(DataReader);
            return Data;
        }

        /// <summary>
        /// Notes: To call whole data form table use pFilters param and assign ""
        /// </summary>
        public static async Task<List<SupportAttachmentType>> SupportAttachmentTypeALL(string pFilters, int Startdex, int pageSize, string pExtraParameters)
        {
            // pExtraParameters is appended unchanged, with no separator added in front of it.
            string Query = ErpWeb.Services.Models.SupportAttachmentType.ALL(pFilters, Startdex, pageSize) + pExtraParameters;
            var DataReader = await Utils.V(Query);
            var Data = DTO.SupportAttachmentType(DataReader);
            return Data;
        }
    }
}
