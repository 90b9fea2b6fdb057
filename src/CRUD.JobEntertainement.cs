/*
 * Reads, edits and deletes entertainment job rows; Utils is imported statically, so V, K, M,
 * GetDTAsync and GetSessionValue are called unqualified and valNull and ToDateString appear as
 * extension calls. Reads build SQL text for V and convert the result with DTO. Edit and delete
 * both run BusinessLogic.ValidateBeforePost and then JobEntertainement_Validate, which reloads the
 * stored row and enforces the row version and the edit permission. The edit sends only changed
 * columns to K, while the delete sends the entry id to M. The text 布 marks an absent value
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<JobEntertainement>> JobEntertainement()
        {
            return DTO.JobEntertainement(await V(ErpWeb.Services.Models.JobEntertainement.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault)));
        }

        public static async Task<List<JobEntertainement>> JobEntertainement(int id)
        {
            // The id is appended directly to the SQLFiles query text.
            return DTO.JobEntertainement(await V(SQLFiles.JobEntertainement_GetDataQB + id));
        }

        public static async Task<List<JobEntertainement>> JobEntertainement(string orderBy, int pageNumber, int pageSize)
        {
            return DTO.JobEntertainement(await V(ErpWeb.Services.Models.JobEntertainement.ALL(orderBy, pageNumber, pageSize)));
        }

        public static async Task<List<JobEntertainement>> JobEntertainement(string orderBy, string field, int value, int pageNumber, int pageSize)
        {
            // The column name is bracketed with any ] doubled so it can't close the identifier
            // early, and a null field gives []. Example: a]b becomes [a]]b].
            return DTO.JobEntertainement(await V(ErpWeb.Services.Models.JobEntertainement.ALL(orderBy, pageNumber, pageSize) + " AND [" + (field ?? "").Replace("]", "]]") + "] = " + value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async Task<List<JobEntertainement>> JobEntertainement(string jobFK, string noncorporateFK, string currencyFK, string transDate, string costAllocation, string itemCount)
        {
            int number;
            DateTime date;

            // An argument equal to 布 after lowercasing skips its check and is passed on as is;
            // anything else must parse or the call throws before the procedure runs.
            if (jobFK.ToLower() != "布" && !int.TryParse(jobFK, out number)) throw new Exception("Invalid job.");
            if (noncorporateFK.ToLower() != "布" && !int.TryParse(noncorporateFK, out number)) throw new Exception("Invalid noncorporate.");
            if (currencyFK.ToLower() != "布" && !int.TryParse(currencyFK, out number)) throw new Exception("Invalid currency.");
            if (transDate.ToLower() != "布" && !DateTime.TryParse(transDate, out date)) throw new Exception("Invalid transaction date.");
            if (costAllocation.ToLower() != "布" && !int.TryParse(costAllocation, out number)) throw new Exception("Invalid cost allocation.");
            if (itemCount.ToLower() != "布" && !int.TryParse(itemCount, out number)) throw new Exception("Invalid item count.");

            // Only transDate is quoted, with its single quotes doubled; the other values go in
            // bare, and the checks above limit them to ints or 布.
            return DTO.JobEntertainement(await V("EXEC [JobEntertainement_Filter] @JobFK = " + jobFK
                + ", @NoncorporateFK = " + noncorporateFK
                + ", @CurrencyFK = " + currencyFK
                + ", @TransDate = '" + transDate.Replace("'", "''")
                + "', @CostAllocation = " + costAllocation
                + ", @ItemCount = " + itemCount + ";"));
        }

        public static async Task<JobEntertainement> JobEntertainement_Validate(JobEntertainement x)
        {
            List<JobEntertainement> list = await CRUD.JobEntertainement(x.EntryID);
            // Zero or several matches both count as not found.
            if (list == null || list.Count != 1) throw new Exception("The record was not found.");

            JobEntertainement y = list[0];
            // A different SysRowVersion means another save came first, so this one is refused.
            if (!(y.SysRowVersion == x.SysRowVersion)) throw new Exception("The record was changed by another user.");

            if (x.UpdatedBy.HasValue && y.CreatedBy.HasValue && y.CreatedBy.Value != x.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("WHERE [UserFK] = " + x.UpdatedBy.Value.ToString() + " AND [EditOthers] = 1");
                // An editor with EditOthers set gets the stored row back at once, without the
                // creator lookup.
                if (configs != null && configs.Count > 0) return y;

                // Session values fall back to 布 when missing; the creator is fetched as page 1 of
                // size 1.
                List<UserData> users = await DTO.UserData("EXEC [UserData_Get] @CurrentUserID = " + GetSessionValue(Sessions.UserEntryID, "布")
                    + ", @SessionID = '" + GetSessionValue(Sessions.SessionID, "布")
                    + "', @UserID = " + y.CreatedBy.Value.ToString()
                    + ", @PageNumber = " + 1.ToString()
                    + ", @PageSize = " + 1.ToString());

                // The CanEditUser test applies only when the creator is active and not deleted;
                // otherwise the row is returned without it.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("SELECT dbo.CanEditUser(" + x.UpdatedBy.Value.ToString() + ", " + y.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("You are not allowed to change this record.");
                }
            }

            return y;
        }

        public static async Task<List<JobEntertainement>> JobEntertainement(JobEntertainement x)
        {
             
            // Edit validation must pass before the stored row is even loaded.
            await BusinessLogic.ValidateBeforePost(x, Services.MyCode.Utils.CrudAction.Edit);
            
            string _value = "", _field = "", x1 = "", x2 = "";

            JobEntertainement y = await CRUD.JobEntertainement_Validate(x);

            // _value carries only the entry id; Substring(3) later removes its leading three
            // characters.
            x1 = x.EntryID.ToString().valNull(true); _value += ", '" + x1;

            // Each column joins _field only when its new text differs from the stored text, so
            // unchanged columns are left out. Example: if only Notes differs, _field holds just
            // the Notes entry.
            x1 = x.JobFK.ToString().valNull(true); x2 = y.JobFK.ToString().valNull(true); if (x1 != x2) _field += ",[JobFK] = '" + x1;
            x1 = x.NoncorporateFK.ToString().valNull(true); x2 = y.NoncorporateFK.ToString().valNull(true); if (x1 != x2) _field += ",[NoncorporateFK] = '" + x1;
            x1 = x.Amount.ToString(CultureInfo.InvariantCulture).valNull(true); x2 = y.Amount.ToString(CultureInfo.InvariantCulture).valNull(true); if (x1 != x2) _field += ",[Amount] = '" + x1;
            x1 = x.CurrencyFK.ToString().valNull(true); x2 = y.CurrencyFK.ToString().valNull(true); if (x1 != x2) _field += ",[CurrencyFK] = '" + x1;
            x1 = x.TransDate.ToDateString().valNull(); x2 = y.TransDate.ToDateString().valNull(); if (x1 != x2) _field += ",[TransDate] = " + x1;
            x1 = x.Reference.valNull(); x2 = y.Reference.valNull(); if (x1 != x2) _field += ",[Reference] = N'" + x1;
            x1 = x.Notes.valNull(); x2 = y.Notes.valNull(); if (x1 != x2) _field += ",[Notes] = N'" + x1;
            x1 = x.UpdatedBy.ToString().valNull(true); x2 = y.UpdatedBy.ToString().valNull(true); if (x1 != x2) _field += ",[UpdatedBy] = '" + x1;
            x1 = x.UpdatedOn.ToDateString().valNull(); x2 = y.UpdatedOn.ToDateString().valNull(); if (x1 != x2) _field += ",[UpdatedOn] = " + x1;
            x1 = x.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); x2 = y.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true); if (x1 != x2) _field += ",[IsDeleted] = '" + x1;

            // CreatedBy, CreatedOn and SysRowVersion are never compared, so this path never sends
            // them.
            x1 = x.CostAllocation.ToString().valNull(true); x2 = y.CostAllocation.ToString().valNull(true); if (x1 != x2) _field += ",[CostAllocation] = '" + x1;
            x1 = x.ItemCount.ToString().valNull(true); x2 = y.ItemCount.ToString().valNull(true); if (x1 != x2) _field += ",[ItemCount] = '" + x1;

            // When nothing changed, no statement is sent and null is returned.
            if (_field.ToString() == "") return null;
            // Substring(1) drops the leading comma of _field before K receives the table name, the
            // changes and the key.
            return DTO.JobEntertainement(await K("GarvolioJobEntertainement", _field.Substring(1), _value.Substring(3).Replace("'布'", "null")));
        }

        public static async Task<int> JobEntertainement_Deleted(JobEntertainement x)
        {
              
            await BusinessLogic.ValidateBeforePost(x, Services.MyCode.Utils.CrudAction.Delete);
            
            string _value = "", x1 = "";
            JobEntertainement y = await CRUD.JobEntertainement_Validate(x);
            // The id is written with the invariant culture, and an empty text falls back to 布.
            x1 = x.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(x1)) x1 = "布";
            _value += ", '" + x1;
            // The integer from M is returned to the caller unchanged.
            return await M("GarvolioJobEntertainement", _value.Substring(3).Replace("'布'", "null"));
        }
    }
}
