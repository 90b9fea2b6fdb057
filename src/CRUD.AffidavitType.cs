/*
 * Create, update, delete and lookup methods for affidavit types, using helpers imported statically
 * from Utils. Every change first passes BusinessLogic.ValidateBeforePost with its CrudAction.
 * Updates and deletes then run CheckBeforeChange, which reloads the stored row, compares
 * SysRowVersion and decides whether the user may change another user's record. Command pieces are
 * built with a leading separator that is cut off just before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Security.Cryptography;
using System.Security;
using System.Security.Policy;
using DocumentFormat.OpenXml;
using System.Xml.Serialization;
using System.CodeDom;
using System.Data.Common;
using System.Web.UI.HtmlControls;
using static ErpWeb.Services.MyCode.Utils;
using System.Globalization;
using DocumentFormat.OpenXml.Drawing;
using System.Web.Services.Description;
using System.Web.WebSockets;
using System.Web.Http;
using System.Web.Hosting;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        /// <summary>
        /// Create a new AffidavitType
        /// </summary>
        public static async Task<List<AffidavitType>> Post(AffidavitType ent)
        {
            await BusinessLogic.ValidateBeforePost(ent, CrudAction.Create);
            // where holds the match conditions, which cover only the name and ParentFK. fields and
            // values line up by position, and updates pairs each column with the same value.
            string fields = "";
            string where = "";
            string val = "";
            string values = "";
            string updates = "";

            val = valNull(ent.AffidavitTypeName);
            where = where + " and AffidavitTypeName=" + val;
            values = values + ", " + val;
            fields += ", AffidavitTypeName";
            updates = updates + ", AffidavitTypeName=" + val;

            val = valNull(ent.ParentFK.ToString(), true);
            where = where + " and ParentFK=" + val;
            values = values + ", " + val;
            fields += ", ParentFK";
            updates = updates + ", ParentFK=" + val;

            val = valNull(ent.CreatedBy.ToString(), true);
            values = values + ", " + val;
            fields += ", CreatedBy";
            updates = updates + ", CreatedBy=" + val;

            val = valNull(ToDateString(ent.CreatedOn));
            values = values + ", " + val;
            fields += ", CreatedOn";
            updates = updates + ", CreatedOn=" + val;

            // A new type always starts with UpdatedBy and UpdatedOn null and IsDeleted 0, whatever
            // the caller sent.
            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedBy";
            updates = updates + ", UpdatedBy=" + val;

            val = "null";
            values = values + ", " + val;
            fields += ", UpdatedOn";
            updates = updates + ", UpdatedOn=" + val;

            val = "0";
            values = values + ", " + val;
            fields += ", IsDeleted";
            updates = updates + ", IsDeleted=" + val;

            // Substring(2) drops the leading ", " and Substring(5) the leading " and ". Because =
            // null is never true in SQL, text such as ParentFK=null is rewritten to ParentFK is
            // null.
            SqlDataReader dr = await I("AffidavitType", fields.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.AffidavitType(dr);
        }

        /// <summary>
        /// Update an existing AffidavitType, only the changed columns are written
        /// </summary>
        public static async Task<List<AffidavitType>> Put(AffidavitType ent)
        {
            await BusinessLogic.ValidateBeforePost(ent, CrudAction.Edit);
            string updates = "";
            string where = "";
            string newVal = "";
            string oldVal = "";
            // The stored row returned here is the baseline for every comparison below.
            AffidavitType old = await CheckBeforeChange(ent);

            newVal = valNull(ent.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " and EntryID=" + newVal;

            // Columns are compared in their valNull text form and written only when they differ.
            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            newVal = valNull(ent.AffidavitTypeName);
            oldVal = valNull(old.AffidavitTypeName);
            if (newVal != oldVal) updates = updates + ", AffidavitTypeName=" + newVal;

            newVal = valNull(ent.ParentFK.ToString(), true);
            oldVal = valNull(old.ParentFK.ToString(), true);
            if (newVal != oldVal) updates = updates + ", ParentFK=" + newVal;

            newVal = valNull(ent.UpdatedBy.ToString(), true);
            oldVal = valNull(old.UpdatedBy.ToString(), true);
            if (newVal != oldVal) updates = updates + ", UpdatedBy=" + newVal;

            newVal = valNull(ToDateString(ent.UpdatedOn));
            oldVal = valNull(ToDateString(old.UpdatedOn));
            if (newVal != oldVal) updates = updates + ", UpdatedOn=" + newVal;

            newVal = valNull(ent.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oldVal = valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (newVal != oldVal) updates = updates + ", IsDeleted=" + newVal;

            // When nothing differs, null is returned and no command is sent.
            if (updates == "")
            {
                return null;
            }

            SqlDataReader dr = await K("AffidavitType", updates.Substring(2), where.Substring(5).Replace("=null", " is null"));
            return DTO.AffidavitType(dr);
        }

        /// <summary>
        /// Delete an AffidavitType
        /// </summary>
        public static async Task<int> Delete(AffidavitType ent)
        {
            await BusinessLogic.ValidateBeforePost(ent, CrudAction.Delete);
            string where = "";
            string val = "";
            // Called so that a stale or forbidden delete throws before M runs.
            await CheckBeforeChange(ent);

            val = ent.EntryID.ToString(CultureInfo.InvariantCulture);
            where = where + " and EntryID=" + val;

            return await M("AffidavitType", where.Substring(5).Replace("=null", " is null"));
        }

        /// <summary>
        /// Loads the stored record and checks that it was not changed meanwhile
        /// and that the user may change a record created by someone else
        /// </summary>
        private static async Task<AffidavitType> CheckBeforeChange(AffidavitType ent)
        {
            // No rows and several rows both throw "Record not found".
            List<AffidavitType> list = await AffidavitType(ent.EntryID);
            if (list == null || list.Count != 1)
            {
                throw new Exception("Record not found");
            }

            AffidavitType current = list[0];
            if (current.SysRowVersion != ent.SysRowVersion)
            {
                throw new Exception("Record has been changed by another user, please reload it");
            }

            // A Config row with key SuperUser and the updater's ID returns the stored row at once.
            // Otherwise the creator is searched with the session's IDs. Only if the creator is
            // found, active and not deleted must dbo.CanEditRecordOf return something other than
            // 0; no rows also refuses. Example: updater 5 and creator 9, no SuperUser row, active
            // creator, and a result of 0 throws.
            if (ent.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != ent.UpdatedBy.Value)
            {
                List<Config> configs = await DTO.Config("And ConfigKey='SuperUser' And ConfigValue='" + ent.UpdatedBy.Value.ToString() + "'");
                if (configs != null && configs.Count > 0)
                {
                    return current;
                }

                List<UserData> users = await DTO.UserData("exec UserDataSearch @RequestedBy=" + GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID='" + GetSessionValue(Sessions.SessionID, "null") + "', @EntryID=" + current.CreatedBy.Value.ToString() + ", @PageNo=1, @PageSize=1");
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await GetDTAsync("Select dbo.CanEditRecordOf(" + ent.UpdatedBy.Value.ToString() + ", " + current.CreatedBy.Value.ToString() + ")", false, "", "");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("You are not allowed to change a record created by another user");
                    }
                }
            }

            return current;
        }

        /// <summary>
        /// Get AffidavitType by PK
        /// </summary>
        public static async Task<List<AffidavitType>> AffidavitType(int EntryID)
        {
            // "1=1" lets the key condition start with And.
            SqlDataReader dr = await V("Select * from AffidavitType Where 1=1 And EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AffidavitType(dr);
        }
        /// <summary>
        /// First page of records
        /// </summary>
        public static async Task<List<AffidavitType>> QuickScreenList()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.AffidavitType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AffidavitType(dr);
        }

        /// <summary>
        /// Search by name, or all records when EntryID is -1
        /// </summary>
        public static async Task<List<AffidavitType>> QuickScreenListSearch(string SearchTerm, string EntryID)
        {
            // Both values go into the statement, so EntryID must be null or an integer. The word
            // null skips the 150-character limit.
            if (SearchTerm.ToLower() != "null" && SearchTerm.Length > 150)
            {
                throw new Exception("SearchTerm length should be less than 150");
            }
            if (EntryID.ToLower() != "null" && int.TryParse(EntryID, out _) == false)
            {
                throw new Exception("EntryID should be number");
            }
            // At most 25 rows. EntryID "-1" makes "-1=-1" true and returns any rows. "5" or null
            // give no true result, so only rows whose name matches come back.
            SqlDataReader dr = await V("Select Top 25 * from AffidavitType Where ((AffidavitTypeName   like " + SingleQuotesExceptNull(SearchTerm) + ") or " + EntryID + "=-1) ");
            return DTO.AffidavitType(dr);
        }

        public static async Task<List<AffidavitType>> QuickScreenListWithPagination(string SearchTerm, int RequestedPageNo, int Seed)
        {
            // Seed lands in ALL's page size position.
            SqlDataReader dr = await V(ErpWeb.Services.Models.AffidavitType.ALL(SearchTerm, RequestedPageNo, Seed));
            return DTO.AffidavitType(dr);
        }
    }

}
