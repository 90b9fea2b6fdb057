/*
 * Reads, creates, updates and deletes VesselCrewRole rows by building SQL text and passing it to
 * the Utils helpers, with DTO.VesselCrewRole turning each reader into a list. Create assembles a
 * column list, a value list, column=value pairs and a match condition in parallel, then sends them
 * to Utils.I. Update and Delete first run BusinessLogic.ValidateBeforePost and then this file's
 * one-argument ValidateBeforePost. That method reloads the stored row, checks SysRowVersion and,
 * for an editor who is not the creator, applies config, session-user and permission lookups.
 * Update sends only the columns whose value differs from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        //READ
        //    All Records
        public static async Task<List<VesselCrewRole>> VesselCrewRole()
        {
            // The default page is ALL with an empty condition and the Utils default page number
            // and size.
            var dR = await Utils.V(ErpWeb.Services.Models.VesselCrewRole.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VesselCrewRole(dR);
        }

        //    Single Record
        //      Parameters
        //          int EntryID
        public static async Task<List<VesselCrewRole>> VesselCrewRole(int EntryID)
        {
            // The query keeps a 1=1 base, so the EntryID test is joined with AND like the other
            // conditions. It returns a list that ValidateBeforePost expects to hold exactly one
            // row.
            var dR = await Utils.V("SELECT * FROM dbo.VesselCrewRole cr WHERE 1=1 AND cr.EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselCrewRole(dR);
        }

        //      Parameters
        //          string CrewRoleName
        //              name of the crew role, at most 250 characters
        public static async Task<List<VesselCrewRole>> VesselCrewRole(string CrewRoleName)
        {
            // Names longer than 250 characters throw before any query is built.
            if (CrewRoleName.ToLower() != "" && CrewRoleName.Length > 250) throw new System.Exception("Input greater than 250 characters not allowed");
            var dR = await Utils.V("SELECT * FROM dbo.VesselCrewRole cr WHERE 1=1 AND cr.CrewRoleName = " + Utils.SingleQuotesExceptNull(CrewRoleName));
            return DTO.VesselCrewRole(dR);
        }

        //      Parameters
        //          string WhereClauseAND
        //              additional WHERE conditions, must start with " AND "
        //          int LowerLimit
        //              Returns records starting from LowerLimit row number
        //          int UpperLimit
        //              Returns records upto and including UpperLimit row number
        public static async Task<List<VesselCrewRole>> VesselCrewRole(string WhereClauseAND, int LowerLimit, int UpperLimit)
        {
            // WhereClauseAND is passed to ALL unchanged, so it must start with " AND " as the
            // comment above requires.
            var dR = await Utils.V(ErpWeb.Services.Models.VesselCrewRole.ALL(WhereClauseAND, LowerLimit, UpperLimit));
            return DTO.VesselCrewRole(dR);
        }

        //CREATE
        //    Parameters
        //        VesselCrewRole VesselCrewRole
        public static async Task<List<VesselCrewRole>> VesselCrewRole_Create(VesselCrewRole VesselCrewRole)
        {
            // Business validation runs before any SQL is assembled, so a rejected role never
            // reaches Utils.I.
            await BusinessLogic.ValidateBeforePost(VesselCrewRole, Utils.CrudAction.Create);

            var SQLInsFlds = "";
            var SQLWhere = "";
            var SQLInsVals = "";
            var SQLInsFldsAndVals = "";
            var DBRowEntry = "";

            // The converted name feeds all four strings, and it is the only value in the match
            // condition.
            DBRowEntry = Utils.valNull(VesselCrewRole.CrewRoleName);
            SQLWhere = SQLWhere + " AND CrewRoleName = " + DBRowEntry;
            SQLInsFlds = SQLInsFlds + ", CrewRoleName";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", CrewRoleName = " + DBRowEntry;

            // A CreatedBy with no value turns into an empty string here, which valNull receives
            // with the numeric flag true.
            DBRowEntry = Utils.valNull(VesselCrewRole.CreatedBy.ToString(),true);
            SQLInsFlds = SQLInsFlds + ", CreatedBy";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", CreatedBy = " + DBRowEntry;

            DBRowEntry = Utils.valNull(Utils.ToDateString(VesselCrewRole.CreatedOn));
            SQLInsFlds = SQLInsFlds + ", CreatedOn";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", CreatedOn = " + DBRowEntry;

            // New rows always start with no update information, whatever the input carries.
            DBRowEntry = "NULL";
            SQLInsFlds = SQLInsFlds + ", UpdatedBy";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", UpdatedBy = " + DBRowEntry;

            DBRowEntry = "NULL";
            SQLInsFlds = SQLInsFlds + ", UpdatedOn";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", UpdatedOn = " + DBRowEntry;

            // On create, IsDeleted is always the quoted literal 'N'.
            DBRowEntry = "'N'";
            SQLInsFlds = SQLInsFlds + ", IsDeleted";
            SQLInsVals = SQLInsVals + ", " + DBRowEntry;
            SQLInsFldsAndVals = SQLInsFldsAndVals + ", IsDeleted = " + DBRowEntry;

            // Substring(2) drops each list's leading ", " and Substring(5) drops the condition's
            // leading " AND ", so the condition sent is "CrewRoleName = <value>".
            return DTO.VesselCrewRole(await Utils.I("VesselCrewRole", SQLInsFlds.Substring(2), SQLInsVals.Substring(2), SQLInsFldsAndVals.Substring(2), SQLWhere.Substring(5).Replace(", '", ", ")));
        }

        //UPDATE
        //    Parameters
        //        VesselCrewRole VesselCrewRole
        public static async Task<List<VesselCrewRole>> VesselCrewRole_Update(VesselCrewRole VesselCrewRole)
        {
            await BusinessLogic.ValidateBeforePost(VesselCrewRole, Utils.CrudAction.Edit);
            var SQLWhere = "";
            var SQLUpd = "";
            var DBRowEntry_Orig = "";
            var DBRowEntry = "";

            // DBRow_Orig is the stored row. If the row is missing, stale or not editable by this
            // user, ValidateBeforePost throws before any SQL is built.
            var DBRow_Orig = await ValidateBeforePost(VesselCrewRole);

            // EntryID only forms the key condition and never goes into the SET list.
            DBRowEntry = Utils.valNull(VesselCrewRole.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQLWhere = SQLWhere + " AND EntryID = " + DBRowEntry;

            DBRowEntry = Utils.valNull(VesselCrewRole.CrewRoleName);
            DBRowEntry_Orig = Utils.valNull(DBRow_Orig.CrewRoleName);
            // Each column is added to SQLUpd only when the incoming value differs from the stored
            // one after both pass through valNull.
            if (DBRowEntry != DBRowEntry_Orig) SQLUpd = SQLUpd + ", CrewRoleName = " + DBRowEntry;

            DBRowEntry = Utils.valNull(VesselCrewRole.UpdatedBy.ToString(), true);
            DBRowEntry_Orig = Utils.valNull(DBRow_Orig.UpdatedBy.ToString(), true);
            if (DBRowEntry != DBRowEntry_Orig) SQLUpd = SQLUpd + ", UpdatedBy = " + DBRowEntry;

            DBRowEntry = Utils.valNull(Utils.ToDateString(VesselCrewRole.UpdatedOn));
            DBRowEntry_Orig = Utils.valNull(Utils.ToDateString(DBRow_Orig.UpdatedOn));
            if (DBRowEntry != DBRowEntry_Orig) SQLUpd = SQLUpd + ", UpdatedOn = " + DBRowEntry;

            // IsDeleted is compared as invariant-culture text with the numeric flag.
            DBRowEntry = Utils.valNull(VesselCrewRole.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            DBRowEntry_Orig = Utils.valNull(DBRow_Orig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (DBRowEntry != DBRowEntry_Orig) SQLUpd = SQLUpd + ", IsDeleted = " + DBRowEntry;

            // Returns null, not an empty list, when every column matches the stored row.
            if (SQLUpd == "") return null; //Nothing Updated
            return DTO.VesselCrewRole(await Utils.K("VesselCrewRole", SQLUpd.Substring(2), SQLWhere.Substring(5).Replace(", '", ", ")));
        }

        //DELETE
        //    Parameters
        //        VesselCrewRole VesselCrewRole
        public static async Task<int> VesselCrewRole_Delete(VesselCrewRole VesselCrewRole)
        {
            await BusinessLogic.ValidateBeforePost(VesselCrewRole, Utils.CrudAction.Delete);
            string SQLWhere = "";
            string strEntryID = "";

            // The returned row is not used; the call is made for its checks, which throw to stop
            // the delete.
            var DBRow_Orig = await ValidateBeforePost(VesselCrewRole);

            strEntryID = VesselCrewRole.EntryID.ToString(CultureInfo.InvariantCulture);

            // This fallback of "0" applies only if EntryID formats to an empty string.
            if (string.IsNullOrEmpty(strEntryID)) strEntryID = "0";
            // For EntryID 7, SQLWhere is " AND EntryID = 7", and after Substring(5) it is "EntryID
            // = 7".
            SQLWhere = SQLWhere + " AND EntryID = " + strEntryID;

            return await Utils.M("VesselCrewRole", SQLWhere.Substring(5).Replace(", '", ", "));
        }

        //BUSINESS LOGIC
        public static async Task<VesselCrewRole> ValidateBeforePost(VesselCrewRole VesselCrewRole)
        {
            // Reloads by EntryID, so the version and ownership checks run against stored data, not
            // the caller's copy.
            var DBRows = await CRUD.VesselCrewRole(VesselCrewRole.EntryID);
            // Zero rows and duplicate rows for the id both throw.
            if (DBRows == null || DBRows.Count != 1) throw new Exception("Tampering Detected! Wrong Decimal Key received by function VesselCrewRole.EntryID");
            var CurRow = DBRows[0];
            // A SysRowVersion differing from the stored one means another change or a delete
            // happened after the caller loaded the row.
            if (CurRow.SysRowVersion != VesselCrewRole.SysRowVersion) throw new Exception("Data inconsistent for VesselCrewRole record. Either this record has been changed by someone else or it is already deleted.");

            //VALIDATE USER HAS PERMISSION TO CRUD THIS VesselCrewRole' RECORD
            if (VesselCrewRole.UpdatedBy.HasValue && CurRow.CreatedBy.HasValue && CurRow.CreatedBy.Value != VesselCrewRole.UpdatedBy.Value)
            {
                // A config row with FieldName '1a' and GroupFor equal to the editor's id returns
                // the stored row at once, skipping the remaining checks.
                var DT_conf = await DTO.Config("AND cf.FieldName = '1a' AND cf.GroupFor = " + VesselCrewRole.UpdatedBy.Value.ToString() + " ");
                if (DT_conf != null && DT_conf.Count > 0) return CurRow;

                // This filters on the session user, the creator's group, and active and
                // not-deleted flags; '1'.ToString() and '0'.ToString() give "1" and "0".
                var UserDataDT = await DTO.UserData("AND ce.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " AND ce.SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + " AND cer.GroupID = " +
                                                   CurRow.CreatedBy.Value.ToString() + " AND ce.IsActive = '" + '1'.ToString() + "' AND ce.IsDeleted = '" + '0'.ToString());
                // If no active, undeleted user row is found, the permission query is skipped and
                // the stored row is returned.
                if (UserDataDT != null && UserDataDT.Count > 0 && UserDataDT[0].IsActive && !UserDataDT[0].IsDeleted)
                {
                    // Matches rows where Criteria7 is either the editor's or the creator's id.
                    DataTable dt = await Utils.GetDTAsync("AND (Criteria7 = " + VesselCrewRole.UpdatedBy.Value.ToString() + " OR Criteria7 = " + CurRow.CreatedBy.Value.ToString() + ")", false);
                    // Only the first cell of the first row counts. No rows, or "0", throws; any
                    // other value allows the change.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == '0'.ToString()) throw new Exception("User does not have permission to make changes to this record.");
                    dt = null; // Don't want this memory retained inside this extensive function
                }
            }

            return CurRow;
        }
    }
}
