/*
 * Lists, searches, creates, updates and deletes VehicleAttachmentType rows by concatenating SQL
 * text and handing it to Utils.V, Utils.I, Utils.K or Utils.M, with DTO.VehicleAttachmentType
 * turning readers into lists. Create builds four parallel strings: a column list, a value list, a
 * column=value list, and a condition that holds only the type name. Update and Delete first call
 * GetForUpdate, which reloads the row by EntryID, rejects a changed SysRowVersion and checks
 * whether another user may change it. Update sends only the columns whose formatted values differ
 * and returns null when none do.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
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
        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType()
        {
            return DTO.VehicleAttachmentType(await Utils.V(Models.VehicleAttachmentType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType(int EntryID)
        {
            // The int EntryID is formatted with the invariant culture and appended to the fixed
            // query text.
            return DTO.VehicleAttachmentType(await Utils.V(Queries.VehicleAttachmentTypeByEntryID + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType(string SearchText)
        {
			// Comparing the lowered text with "" only tests for an empty string, so any search
			// text longer than 150 characters throws.
			if (SearchText.ToLower() != "" && SearchText.Length > 150)
			{
				throw new Exception(@"Search text too long.");
			}

			return DTO.VehicleAttachmentType(await Utils.V(Queries.VehicleAttachmentTypeSearch + Utils.SingleQuotesExceptNull(SearchText)));
        }

        public static async Task<List<VehicleAttachmentType>> VehicleAttachmentType(string SearchText, int Page, int PageSize)
        {
            return DTO.VehicleAttachmentType(await Utils.V(Models.VehicleAttachmentType.ALL(SearchText, Page, PageSize)));
        }

        public static async Task<List<VehicleAttachmentType>> Create(VehicleAttachmentType M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Create);
            // C collects column names, V values, S column=value pairs, and W the condition; F
            // holds the formatted value of the current column.
            string C = "", W = "", F = "", V = "", S = "";

            F = Utils.valNull(M.VehicleAttachmentTypeName);
            // Only the type name goes into the condition; the other columns add to the column,
            // value and pair lists only.
            W = W + " AND VehicleAttachmentTypeName=" + F;
            V = V + ", " + F;
            C += ", VehicleAttachmentTypeName";
            S = S + ", VehicleAttachmentTypeName=" + F;

            F = Utils.valNull(M.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            V = V + ", " + F;
            C += ", IsRequired";
            S = S + ", IsRequired=" + F;

            F = Utils.valNull(M.CreatedBy.ToString(), true);
            V = V + ", " + F;
            C += ", CreatedBy";
            S = S + ", CreatedBy=" + F;

            F = Utils.valNull(Utils.ToDateString(M.CreatedOn));
            V = V + ", " + F;
            C += ", CreatedOn";
            S = S + ", CreatedOn=" + F;

            // A new row always starts with UpdatedBy and UpdatedOn NULL and IsDeleted 0, whatever
            // M holds.
            F = "NULL";
            V = V + ", " + F;
            C += ", UpdatedBy";
            S = S + ", UpdatedBy=" + F;

            F = "NULL";
            V = V + ", " + F;
            C += ", UpdatedOn";
            S = S + ", UpdatedOn=" + F;

            F = "0";
            V = V + ", " + F;
            C += ", IsDeleted";
            S = S + ", IsDeleted=" + F;

            // Each list starts with ", " and the condition with " AND ", so Substring(2) and
            // Substring(5) drop exactly these; " AND VehicleAttachmentTypeName=F" becomes
            // "VehicleAttachmentTypeName=F".
            return DTO.VehicleAttachmentType(await Utils.I("VehicleAttachmentType", C.Substring(2), V.Substring(2), S.Substring(2), W.Substring(5).Replace("WHERE AND", "WHERE")));
        }
        public static async Task<List<VehicleAttachmentType>> Update(VehicleAttachmentType M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Edit);
            string X = "", W = "", C = "", D = "";
            VehicleAttachmentType N = await GetForUpdate(M);
            // The stored row is referenced as V for the comparisons below.
            VehicleAttachmentType V = N;
            N = null;

            D = Utils.valNull(M.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID only selects the row and is never compared or sent as a change.
            W = W + " AND EntryID=" + D;


            D = Utils.valNull(M.VehicleAttachmentTypeName);
            C = Utils.valNull(V.VehicleAttachmentTypeName);
            // CreatedBy and CreatedOn are not compared, so Update never changes them.
            if (D != C) X = X + ", VehicleAttachmentTypeName=" + D;

            D = Utils.valNull(M.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            C = Utils.valNull(V.IsRequired.ToString(CultureInfo.InvariantCulture), true);
            if (D != C) X = X + ", IsRequired=" + D + "";

            D = Utils.valNull(M.UpdatedBy.ToString(), true);
            C = Utils.valNull(V.UpdatedBy.ToString(), true);
            if (D != C) X = X + ", UpdatedBy=" + D + "";

            D = Utils.valNull(Utils.ToDateString(M.UpdatedOn));
            C = Utils.valNull(Utils.ToDateString(V.UpdatedOn));
            if (D != C) X = X + ", UpdatedOn=" + D;

            D = Utils.valNull(M.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            C = Utils.valNull(V.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (D != C) X = X + ", IsDeleted=" + D + "";

            // No differing column means no write and a null result, not an empty list.
            if (X == "") return null;

            return DTO.VehicleAttachmentType(await Utils.K("VehicleAttachmentType", X.Substring(2), W.Substring(5).Replace("WHERE AND", "WHERE")));
        }
        public static async Task<int> Delete(VehicleAttachmentType M)
        {
            await BusinessLogic.ValidateBeforePost(M, Utils.CrudAction.Delete);
            string X = "", Y = "";
            // The stored row is reloaded so that a missing row, a stale SysRowVersion or a refused
            // permission throws before anything is removed.
            VehicleAttachmentType D = await GetForUpdate(M);
            VehicleAttachmentType V = D;
            D = null;

            Y = M.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(Y)) Y = "NULL";

            X = X + " AND EntryID=" + Y + "";

            // " AND EntryID=5" becomes "EntryID=5" after the five-character cut.
            return await Utils.M("VehicleAttachmentType", X.Substring(5).Replace("WHERE AND", "WHERE"));
            
        }
        public static async Task<VehicleAttachmentType> GetForUpdate(VehicleAttachmentType M)
        {
            List<VehicleAttachmentType> D = await CRUD.VehicleAttachmentType(M.EntryID);
            // Zero rows and duplicates are both treated as a missing record.
            if (D == null || D.Count != 1) throw new Exception("Current record not found.");
            VehicleAttachmentType N = D[0];
            if (N.SysRowVersion != M.SysRowVersion) throw new Exception("This record has been modified since it was opened.");

			// The permission checks run only when an editor is given and differs from the creator.
			if (M.UpdatedBy.HasValue && N.CreatedBy.HasValue && N.CreatedBy.Value != M.UpdatedBy.Value)
			{
				// Any Config row named by the editor's ID or 'Admin' skips all further checks.
				List<Config> sa = await DTO.Config(@"SELECT * FROM Config WHERE ConfigName IN ('" + M.UpdatedBy.Value.ToString() + @"', 'Admin')");
				if (sa == null || sa.Count == 0)
				{
					List<UserData> udList = await DTO.UserData("SELECT * FROM UserData WHERE Entryid=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND LoginID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND SQLFuncName='VehicleAttachmentTypeUpdate' AND UserEntryID=" + N.CreatedBy.Value.ToString() + " AND HasPermission=" + 1.ToString() + " AND HasApply=" + 1.ToString());
					// If no active, non-deleted user row comes back, the change is allowed without
					// the DataOwnerLimitation check.
					if (udList != null && udList.Count > 0 && udList[0].IsActive && !udList[0].IsDeleted)
					{
						DataTable dataTable = await Utils.GetDTAsync(@"SELECT DataOwnerLimitation FROM UserData WHERE Entryid=" + M.UpdatedBy.Value.ToString() + " AND UserEntryID=" + N.CreatedBy.Value.ToString() + "", false, "", "");
						// The update is refused when no row is found or when DataOwnerLimitation
						// reads "2".
						if (dataTable == null || dataTable.Rows.Count == 0 || dataTable.Rows[0][0].ToString() == @"2")
						{

							throw new Exception("No permissions to update this record.");
						}

						dataTable = null;
					}
					sa = null;
					udList = null;
				}
			}
			return N;
        }

    }
}
