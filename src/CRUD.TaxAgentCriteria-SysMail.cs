/*
 * Creates, edits and deletes TaxAgentCriteria rows and reads SysMail rows by building SQL text,
 * handing it to Utils helpers and mapping each returned reader through DTO. Create and edit first
 * run BusinessLogic.ValidateBeforePost. Edit and TaxAgentCriteriaDeleteAsync then call
 * CheckTaxAgentCriteria, which must succeed before any write text is sent, and they use the stored
 * record it returns as the old values. SysMailFindAsync applies the same checks to SysMail
 * records: the record must be found once, its row version must match, and the creator rules must
 * pass. The SysMail readers differ only in how they build query text from their arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /**********************************
         * TaxAgentCriteria
         **********************************/

        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteriaCreateAsync(TaxAgentCriteria p)
        {
            // Validation runs before any SQL text is built, so if it throws, nothing below runs.
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Create);

            // Four strings grow in step, and each fragment starts with a separator: the column
            // list, the value list, "column=value" pairs and an " AND column=value" condition.
            // Substring(1) and Substring(5) cut off the leading separators when the call is made.
            string sqlFields = "";
            string sqlValues = "";
            string ssqlFields = "";
            string stmt = "";
            string val = "";

            val = ErpWeb.Services.MyCode.Utils.valNull(p.CriteriaName);
            // Only CriteriaName enters the condition string, so it holds exactly one " AND
            // CriteriaName=" term, and Substring(5) leaves "CriteriaName=" followed by the value.
            ssqlFields = ssqlFields + " AND CriteriaName=" + val;
            sqlFields = sqlFields + ",CriteriaName";
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",CriteriaName=" + val;

            sqlFields = sqlFields + ",CreatedBy";
            val = ErpWeb.Services.MyCode.Utils.valNull(p.CreatedBy.ToString(), true);
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",CreatedBy=" + val;

            sqlFields = sqlFields + ",CreatedOn";
            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.CreatedOn));
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",CreatedOn=" + val;

            sqlFields = sqlFields + ",UpdatedBy";
            // A new row always starts with UpdatedBy and UpdatedOn as the literal null and
            // IsDeleted as 0, whatever the caller set on p.
            val = "null";
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",UpdatedBy=" + val;

            sqlFields = sqlFields + ",UpdatedOn";
            val = "null";
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",UpdatedOn=" + val;

            val = "0";
            sqlFields = sqlFields + ",IsDeleted";
            sqlValues = sqlValues + "," + val;
            stmt = stmt + ",IsDeleted=" + val;

            // Every string above has received at least one fragment, so none of the Substring
            // calls runs past the end.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.I("TaxAgentCriteria"
                , sqlFields.Substring(1)
                , sqlValues.Substring(1)
                , stmt.Substring(1)
                , ssqlFields.Substring(5).Replace("[Action]", "[Action2]"));

            return DTO.TaxAgentCriteria(r);
        }

        ///////////////////////////////////////////////////////
        public static async Task<List<TaxAgentCriteria>> TaxAgentCriteriaEditAsync(TaxAgentCriteria p)
        {
            await BusinessLogic.ValidateBeforePost(p, ErpWeb.Services.MyCode.Utils.CrudAction.Edit);

            string sqlFields = "";
            string ssqlFields = "";
            string val = "";
            string val1 = "";

            TaxAgentCriteria o;
            // CheckTaxAgentCriteria throws unless exactly one stored row has this EntryID and its
            // SysRowVersion matches p's, so the comparisons below run against the stored values.
            o = await CheckTaxAgentCriteria(p);
            TaxAgentCriteria oldData = o;
            // The key becomes the condition. For EntryID 7 this is " AND EntryID=" plus the
            // valNull text for "7", and Substring(5) makes it start at "EntryID=". Edit never
            // writes EntryID, CreatedBy or CreatedOn.
            val = ErpWeb.Services.MyCode.Utils.valNull(p.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ssqlFields = ssqlFields + " AND EntryID=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(p.CriteriaName);
            val1 = ErpWeb.Services.MyCode.Utils.valNull(oldData.CriteriaName);
            // A column joins the SET list only when its formatted new text differs from the
            // formatted stored text. Renaming "A" to "B" adds ",CriteriaName=" plus the new value,
            // while an unchanged name adds nothing.
            if (val != val1) sqlFields = sqlFields + ",CriteriaName=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(p.UpdatedBy.ToString(), true);
            val1 = ErpWeb.Services.MyCode.Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (val != val1) sqlFields = sqlFields + ",UpdatedBy=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(p.UpdatedOn));
            val1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(oldData.UpdatedOn));
            if (val != val1) sqlFields = sqlFields + ",UpdatedOn=" + val;

            val = ErpWeb.Services.MyCode.Utils.valNull(p.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            val1 = ErpWeb.Services.MyCode.Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (val != val1) sqlFields = sqlFields + ",IsDeleted=" + val;

            // When no column differs there is nothing to write, so the method returns null instead
            // of a list, and callers must check for null.
            if (sqlFields == "") return null;

            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.K("TaxAgentCriteria"
                , sqlFields.Substring(1)
                , ssqlFields.Substring(5).Replace("[Action]", "[Action2]"));

            return DTO.TaxAgentCriteria(r);
        }

        ///////////////////////////////////////////////////////
        public static async Task<int> TaxAgentCriteriaDeleteAsync(TaxAgentCriteria p)
        {
            TaxAgentCriteria o;
            // The lookup throws on a missing row, a stale SysRowVersion or a refused ownership
            // check, so D is reached only after all three pass.
            o = await CheckTaxAgentCriteria(p);
            if (o != null)
            {
                // The stored UpdatedOn replaces the caller's value, so D receives the timestamp
                // read from the database along with the caller's EntryID and UpdatedBy.
                p.UpdatedOn = o.UpdatedOn;
            }

            return await ErpWeb.Services.MyCode.Utils.D("TaxAgentCriteria", p.EntryID, p.UpdatedBy, p.UpdatedOn);
        }

        /**********************************
         * SysMail
         **********************************/

        private static async Task<SysMail> SysMailFindAsync(SysMail p)
        {
            // Uses the parameterized SysMail(int) lookup; zero matches and several matches both
            // count as not found.
            List<SysMail> list = await CRUD.SysMail(p.EntryID);
            if (list == null || list.Count != 1) throw new Exception("Record not found");

            SysMail o = list[0];
            // A record whose SysRowVersion has moved since the caller read it is rejected.
            if (o.SysRowVersion != p.SysRowVersion) throw new Exception("Record has been changed by another user");

            // The ownership path runs only when UpdatedBy and CreatedBy are both set and differ;
            // otherwise the record is returned at once.
            if (p.UpdatedBy.HasValue && o.CreatedBy.HasValue && o.CreatedBy.Value != p.UpdatedBy.Value)
            {
                List<Config> config = await DTO.Config("SELECT * FROM Config WHERE UserID=" + p.UpdatedBy.Value.ToString() + " AND IsDeleted=0");
                // Any Config row returned for the updating user lets the change through without
                // the later checks.
                if (config != null && config.Count > 0) return o;

                // The creator is loaded through GetUserData with the session's UserEntryID and
                // SessionID, with "null" passed as the fallback, asking for page 1 with a page
                // size of 1.
                List<UserData> users = await DTO.UserData("exec GetUserData @UserEntryID="
                    + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                    + ", @SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")
                    + "', @EntryID=" + o.CreatedBy.Value.ToString()
                    + ", @Page=" + 1.ToString()
                    + ", @PageSize=" + 1.ToString());

                // Only an active, non-deleted creator leads to the permission function; if the
                // creator is not returned, or is inactive or deleted, the record is returned
                // unchecked.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT dbo.CanEditUserData("
                        + p.UpdatedBy.Value.ToString() + "," + o.CreatedBy.Value.ToString() + ")", false, "", "");
                    // A missing row, or a first value of "0" from dbo.CanEditUserData(updater,
                    // creator), refuses the change; any other value allows it.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw new Exception("Not Allowed");
                }
            }

            return o;
        }

        public static async Task<List<SysMail>> SysMailFG001Async(int p1)
        {
            // Reads the default page at the default page size with an empty filter.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SysMail.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMailFG002Async(int p1)
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM SysMail WHERE " + p1.ToString(System.Globalization.CultureInfo.InvariantCulture));

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMailFG003Async(string p1, string p2)
        {
            // no p . hack SQL injection
            if (p1.ToLower() != "null" && p1.Length > 150) throw new Exception("Not Allowed");
            // p1 may be "null" in any letter case or at most 150 characters long, and p2 must be
            // "null" or parse as an int. A null p1 or p2 throws on ToLower before either check.
            if (p2.ToLower() != "null" && !int.TryParse(p2, out int _)) throw new Exception("Not Allowed");

            // For p1 "ab" and p2 "1", the text becomes Name like '%' +
            // SingleQuotesExceptNull("ab") + '%' AND IsDeleted=1. A p2 of "NULL" gives IsDeleted
            // IS NULL instead.
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V("select [Id], [Name] from SysMail where Name like '%"
                + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(p1) + "%' AND IsDeleted" + (p2.ToLower() == "null" ? " IS NULL" : "=" + p2));

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMailGetAsync(string p1, int p2, int p3)
        {
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SysMail.ALL(p1, p2, p3));

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMailGetAsync(string p1, int p2, int p3, string p4)
        {
            // p4 is appended directly after the ALL text, so it is used only when
            // IsFilterCondition accepts it.
            if (!IsFilterCondition(p4)) throw new Exception("Invalid filter");
            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SysMail.ALL(p1, p2, p3) + p4);

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMailGetAsync(string p1, string p2, int p3, int p4, int p5)
        {
            // A p2 that does not parse as an int is written as the literal null. For example, p2
            // "12" with p3 500 appends " and CreatedBy=12 and EntryID<500" to the paged query from
            // ALL(p1, p4, p5).
            string createdBy = int.TryParse(p2, out int createdById) ? createdById.ToString(System.Globalization.CultureInfo.InvariantCulture) : "null";

            SqlDataReader r = await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.SysMail.ALL(p1, p4, p5)
                + " and CreatedBy=" + createdBy + " and EntryID<" + p3.ToString(System.Globalization.CultureInfo.InvariantCulture));

            //return the result
            return DTO.SysMail(r);
        }

        public static async Task<List<SysMail>> SysMail(int EntryID)
        {
            // EntryID is passed as a SqlParameter rather than written into the statement text.
            return DTO.SysMail(await Utils.V("SELECT * FROM tbSysMail WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
