/*
 * Data helpers for the topupgloTrans and Tag tables. TopupGloTrans reads build SQL text from the
 * model's ALL query or a direct SELECT, pass it to Utils.V and map the reader through
 * DTO.TopupGloTrans. UpdateTopupGloTrans writes nothing: it re-reads the stored row and checks row
 * version and edit rights, and DeleteTopupGloTrans calls it first so those checks gate the delete.
 * Tag inserts collect column, value and assignment lists like the other CRUD writers, while
 * UpdateTag composes a full UPDATE statement itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //topupgloTrans

        public static async Task<int> DeleteTopupGloTrans(TopupGloTrans P)
        {
            // Validation runs with the Delete action before the stored row is checked.
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Delete);
            string DataColumns = "";
            string EntryIDS = "";

            // Called for its checks: it throws when the row is missing, stale or created by
            // someone the user may not edit, which stops the delete.
            TopupGloTrans OldValue = await UpdateTopupGloTrans(P);
            EntryIDS = P.EntryID.ToString(CultureInfo.InvariantCulture); if (string.IsNullOrEmpty(EntryIDS)) { EntryIDS = 0.ToString(); }
            DataColumns += " AND EntryID=" + EntryIDS;
            // After Substring(5) removes " AND ", the condition is "EntryID=" plus the id, e.g.
            // "EntryID=42".
            return await Utils.M("topupgloTrans", DataColumns.Substring(5).Replace("IsActive=1,", ""));
        }

        public static async Task<TopupGloTrans> UpdateTopupGloTrans(TopupGloTrans P)
        {
            TopupGloTrans Ret;
            // Looks up by EntryID through the direct SELECT overload; anything other than exactly
            // one row is treated as not found.
            var lst = await CRUD.TopupGloTrans(P.EntryID);
            if (lst == null || lst.Count != 1)
                throw new Exception("Record not found !");

            TopupGloTrans OldValue = lst[0];

            // A differing SysRowVersion means the row was changed after the caller read it.
            if (OldValue.SysRowVersion != P.SysRowVersion)
                throw new Exception("Record already changed by another person !");

            //if someone try to edit entry which is not created by him/her.
            if (P.UpdatedBy != null && OldValue.CreatedBy != null && OldValue.CreatedBy != P.UpdatedBy)
            {
                //Check does the user updating the recordhave role to edit others entry
                List<Config> lstconfig = await DTO.Config("SELECT * FROM Config WHERE ConfigName = 'ALLOW_TO_EDIT_OTHER_ENTRY_RIGHTS_ROLE_IDS' AND ConfigValue = '" + P.UpdatedBy.Value.ToString() + "'");
                // A matching config row for the updating user lets the edit through at once.
                if (lstconfig != null && lstconfig.Count > 0)
                {
                    Ret = OldValue;
                    return Ret;
                }

                // Role rights are read for the session user and session, filtered on the creator's
                // id with IsAdd and IsEdit both 1; missing session values fall back to 0.
                List<UserData> usr = await DTO.UserData("SELECT * FROM RoleRight left join UserRole on RoleRight.RoleFK = UserRole.RoleFK WHERE IsAllowed = 1 AND UserRole.UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + " AND UserRole.SessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "0") + " AND RoleRight.RoleFK = '" + OldValue.CreatedBy.Value + "' AND IsAdd = " + 1 + " AND IsEdit = " + 1);

                // The manager test runs only when that lookup's first row is active and not
                // deleted; otherwise the edit is allowed.
                if (usr != null && usr.Count > 0 && usr[0].IsActive == true && usr[0].IsDeleted == false)
                {

                    // checking whether row created by is Manager
                    DataTable checkIfCreatedByIsManager = await Utils.GetDTAsync("SELECT entryID,PositionFK,dbo.IsManager(PositionFK) From Useraccount WHERE EntryID=" + P.UpdatedBy.Value + " or EntryID=" + OldValue.CreatedBy.Value + "", false, "", "");

                    // Rows[0][0] is entryID, the first selected column, of whichever row comes
                    // first; access is refused when it reads "1" or when the table is null or
                    // empty.
                    if (checkIfCreatedByIsManager == null || checkIfCreatedByIsManager.Rows.Count == 0 || checkIfCreatedByIsManager.Rows[0][0].ToString() == "1")
                    {
                        throw new Exception("Access Denied !");
                    }
                }

            }
       
            // Every path that does not throw returns the stored row.
            Ret = OldValue;
            return Ret;
        }

        /// <summary>
        /// Default-page list with no search text.
        /// </summary>
        public static async Task<List<TopupGloTrans>> TopupGloTrans() { return DTO.TopupGloTrans(await Utils.V(ErpWeb.Services.Models.TopupGloTrans.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); }
        /// <summary>
        /// Direct lookup by EntryID, with the id formatted in the invariant culture.
        /// </summary>
        public static async Task<List<TopupGloTrans>> TopupGloTrans(int EntryID) { return DTO.TopupGloTrans(await Utils.V("SELECT * FROM topupgloTrans WHERE topupgloTrans.EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture))); }

        public static async Task<List<TopupGloTrans>> TopupGloTransSearch(string Value1, string Value2, string Value3, string Value4)
        {
            // Each value must be "0" or parse as an int, otherwise the exception says which
            // parameter failed; a null value throws at ToLower.
            int Parsed;
            if (Value1.ToLower() != "0" && !int.TryParse(Value1, out Parsed))
                throw new Exception("Invalid value for the first parameter !");
            if (Value2.ToLower() != "0" && !int.TryParse(Value2, out Parsed))
                throw new Exception("Invalid value for the second parameter !");
            if (Value3.ToLower() != "0" && !int.TryParse(Value3, out Parsed))
                throw new Exception("Invalid value for the third parameter !");
            if (Value4.ToLower() != "0" && !int.TryParse(Value4, out Parsed))
                throw new Exception("Invalid value for the fourth parameter !");
            // The checked strings go into the EXEC text as written, e.g. "5", "0", "12", "0" give
            // "EXEC topupgloTrans_Search 5, 0, 12, 0".
            return DTO.TopupGloTrans(await Utils.V("EXEC topupgloTrans_Search " + Value1 + ", " + Value2 + ", " + Value3 + ", " + Value4 + ""));
        }

        public static async Task<List<TopupGloTrans>> TopupGloTrans(string Where, int PageIndex, int RecordsPerPage) { return DTO.TopupGloTrans(await Utils.V(ErpWeb.Services.Models.TopupGloTrans.ALL(Where, PageIndex, RecordsPerPage))); }
        /// <summary>
        /// IsManagerVar goes into the function call as written and PositionFKVar in invariant form,
        /// limiting rows to the EntryIDs returned by dbo.fnGetisManagerPositionFK.
        /// </summary>
        public static async Task<List<TopupGloTrans>> TopupGloTrans(string Where, string IsManagerVar, int PositionFKVar, int PageIndex, int RecordsPerPage) { return DTO.TopupGloTrans(await Utils.V(ErpWeb.Services.Models.TopupGloTrans.ALL(Where, PageIndex, RecordsPerPage) + " AND EntryID in (Select EntryID FROM dbo.fnGetisManagerPositionFK(" + IsManagerVar + "," + PositionFKVar.ToString(CultureInfo.InvariantCulture) + "))")); }
        /// <summary>
        /// ExtraSQL is appended only if IsFilterCondition accepts it; otherwise the throw
        /// expression fires before Utils.V receives the query.
        /// </summary>
        public static async Task<List<TopupGloTrans>> TopupGloTrans(string Where, int PageIndex, int RecordsPerPage, string ExtraSQL) { return DTO.TopupGloTrans(await Utils.V(ErpWeb.Services.Models.TopupGloTrans.ALL(Where, PageIndex, RecordsPerPage) + (IsFilterCondition(ExtraSQL) ? ExtraSQL : throw new Exception("Invalid filter")))); }

        public static async Task<List<Tag>> InsertTag(Tag P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Create);
            // columns and values are matching lists, updates holds "column=value" pairs and
            // conditions holds AND clauses; each piece starts with a separator that is cut off
            // later.
            string columns = "";
            string conditions = "";
            string Value1 = "";
            string values = "";
            string updates = "";
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.ChatUserFK.ToString(CultureInfo.InvariantCulture), true);
            // ChatUserFK and TagName are the only fields added to conditions, so together they
            // form the match condition handed to Utils.I.
            conditions += " AND ChatUserFK=" + Value1;
            values += ", " + Value1;
            columns += ", ChatUserFK";
            updates += ", ChatUserFK=" + Value1;

            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.TagName);
            conditions += " AND TagName=" + Value1;
            values += ", " + Value1;
            columns += ", TagName";
            updates += ", TagName=" + Value1;

            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.CreatedBy.ToString(), true);
            values += ", " + Value1;
            columns += ", CreatedBy";
            updates += ", CreatedBy=" + Value1;

            Value1 = ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(P.CreatedOn));
            values += ", " + Value1;
            columns += ", CreatedOn";
            updates += ", CreatedOn=" + Value1;

            // IsDeleted 0, SysRowVersion 0 and IsActive 1 are fixed for every new tag, whatever
            // the object holds.
            Value1 = "0";
            values += ", " + Value1;
            columns += ", IsDeleted";
            updates += ", IsDeleted=" + Value1;

            Value1 = "0";
            values += ", " + Value1;
            columns += ", SysRowVersion";
            updates += ", SysRowVersion=" + Value1;

            Value1 = "1";
            values += ", " + Value1;
            columns += ", IsActive";
            updates += ", IsActive=" + Value1;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND " before the
            // pieces go to Utils.I.
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.I("Tag", columns.Substring(2), values.Substring(2), updates.Substring(2), conditions.Substring(5).Replace("IsActive=1,", ""));
            return DTO.Tag(reader);
        }

        public static async Task<List<Tag>> UpdateTag(Tag P)
        {
            await BusinessLogic.ValidateBeforePost(P, CrudAction.Create);
            // reading current record
            var lstA = await CRUD.Tag(P.EntryID);
            // Only existence is checked; no row version or ownership test is made before the
            // update.
            if (lstA == null || lstA.Count != 1)
                throw new Exception("Record not found !");

            // Each assignment starts with a comma, which Substring(1) removes; ChatUserFK, TagName
            // and UpdatedBy are written every time, whether changed or not, and no other column is
            // set.
            string updatess = "";
            string Value1 = ""; 
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.ChatUserFK.ToString(), true);
            updatess += ",ChatUserFK=" + Value1 + "";
            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.TagName);
            updatess += ",TagName=" + Value1 + "";

            Value1 = ErpWeb.Services.MyCode.Utils.valNull(P.UpdatedBy.ToString(), true);
            updatess += ",UpdatedBy=" + Value1 + "";


            string EntryID = P.EntryID.ToString();
            // For EntryID 7 this builds "UPDATE Tag SET ChatUserFK=…,TagName=…,UpdatedBy=… WHERE
            // EntryID = 7", which is sent through Utils.V, and its reader is mapped like a read.
            string strSQL = "UPDATE " + "Tag" + " SET " + updatess.Substring(1) + " WHERE EntryID = " + EntryID + "";
            SqlDataReader reader = await ErpWeb.Services.MyCode.Utils.V(strSQL);
            return DTO.Tag(reader);
        }



        public static async Task<List<Tag>> Tag(int EntryID)
        {
            // The only query here that passes its value as a SqlParameter instead of concatenating
            // it into the SQL text.
            return DTO.Tag(await Utils.V("SELECT * FROM [dbo].[tbTag] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
