/*
 * Reads meeting agenda lists with optional paging and ordering, and creates, updates and deletes
 * meeting attachment rows by building SQL fragments from an attachment's fields. Create, Update
 * and Delete each first await BusinessLogic.ValidateBeforePost with the matching action. Update
 * and Delete then call Modify, which reloads the stored row by EntryID, rejects a stale
 * SysRowVersion and checks whether the editor may change a row created by someone else. Update
 * writes only the fields whose formatted value differs from the stored row. Results come back
 * through DTO mapping methods.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {

        public async static Task<List<MeetingAgenda>> MeetingAgenda(string WhereCondition, int pg = -1, int pgSZ = -1)
        {
            // The page number and page size go to ALL, and the returned reader is mapped into
            // agenda objects by DTO.MeetingAgenda.
            SqlDataReader x = await Utils.V(Models.MeetingAgenda.ALL(WhereCondition, pg, pgSZ));
            List<MeetingAgenda> l = DTO.MeetingAgenda(x);
            return l;
        }
        public async static Task<List<MeetingAgenda>> MeetingAgenda(string WhereCondition, string OrderBy, int Offset, int pg, int pgSZ)
        {
            // OrderBy is checked with IsFilterCondition before it is concatenated, and a failing
            // check throws.
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // For example, OrderBy "Title", Offset 20 and pgSZ 10 append " ORDER BY Title OFFSET
            // 20 ROWS FETCH NEXT 10 ROWS ONLY". Invariant culture keeps the numbers free of
            // culture-specific formatting.
            SqlDataReader x = await Utils.V(Models.MeetingAgenda.ALL(WhereCondition, pg, pgSZ) + " ORDER BY " + OrderBy + " OFFSET " + Offset.ToString(CultureInfo.InvariantCulture) + " ROWS FETCH NEXT " + pgSZ.ToString(CultureInfo.InvariantCulture) + " ROWS ONLY");
            List<MeetingAgenda> l = DTO.MeetingAgenda(x);
            return l;
        }

        public async static Task<List<MeetingAgenda>> MeetingAgenda(string WhereCondition, int pg, int pgSZ, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            // Unlike the overload above, OrderBy is appended as given with no ORDER BY keyword
            // added, so the caller must supply the keyword and a leading space.
            SqlDataReader x = await Utils.V(Models.MeetingAgenda.ALL(WhereCondition, pg, pgSZ) + OrderBy);
            List<MeetingAgenda> l = DTO.MeetingAgenda(x);
            return l;
        }





        public async static Task<List<MeetingAttachment>> Create(MeetingAttachment L)
        {
            await BusinessLogic.ValidateBeforePost(L, Utils.CrudAction.Create);
            // SQL collects the column list, ValueList the matching values, valMod the
            // "column=value" assignments, and valNow a match condition built only from MeetingFK
            // and Filename.
            string SQL = "";
            string ValueList = "";
            string val = "";
            string valNow = "";
            string valMod = "";

            // Numeric and key fields pass true as the second argument to valNull, while text
            // fields and the date string omit it.
            val = Utils.valNull((L.MeetingFK).ToString(CultureInfo.InvariantCulture), true);
            valNow += " AND MeetingFK=" + val;
            ValueList += ", " + val;
            SQL += ", MeetingFK";
            valMod += ", MeetingFK=" + val;

            val = Utils.valNull((L.Filename));
            valNow += " AND Filename=" + val;
            ValueList += ", " + val;
            SQL += ", Filename";
            valMod += ", Filename=" + val;

            // FileSize and every field after it go into the column, value and assignment lists but
            // not into valNow.
            val = Utils.valNull(L.FileSize.ToString(), true);
            ValueList += ", " + val;
            SQL += ", FileSize";
            valMod += ", FileSize=" + val;

            val = Utils.valNull((L.MimeType));
            ValueList += ", " + val;
            SQL += ", MimeType";
            valMod += ", MimeType=" + val;

            val = Utils.valNull((L.Notes));
            ValueList += ", " + val;
            SQL += ", Notes";
            valMod += ", Notes=" + val;

            val = Utils.valNull((L.AttachmentType).ToString(), true);
            ValueList += ", " + val;
            SQL += ", AttachmentType";
            valMod += ", AttachmentType=" + val;

            val = Utils.valNull((L.CreatedBy).ToString(), true);
            ValueList += ", " + val;
            SQL += ", CreatedBy";
            valMod += ", CreatedBy=" + val;

            val = Utils.valNull((Utils.ToDateString(L.CreatedOn)));
            ValueList += ", " + val;
            SQL += ", CreatedOn";
            valMod += ", CreatedOn=" + val;

            // A new row always starts with UpdatedBy and UpdatedOn set to Utils.NullToken and
            // IsDeleted set to 0, whatever the object holds.
            val = Utils.NullToken;
            ValueList += ", " + val;
            SQL += ", UpdatedBy";
            valMod += ", UpdatedBy=" + val;

            val = Utils.NullToken;
            ValueList += ", " + val;
            SQL += ", UpdatedOn";
            valMod += ", UpdatedOn=" + val;

            val = "0";
            ValueList += ", " + val;
            SQL += ", IsDeleted";
            valMod += ", IsDeleted=" + val;

            // Substring(2) strips the leading ", " and Substring(5) strips the leading " AND ", so
            // " AND MeetingFK=5 AND Filename=x" becomes "MeetingFK=5 AND Filename=x". Only the
            // match condition has a quoted 'NULL' turned into a bare NULL.
            SqlDataReader x = await Utils.I("MeetingAttachment", SQL.Substring(2), ValueList.Substring(2), valMod.Substring(2), valNow.Substring(5).Replace("'NULL'", "NULL"));

            List<MeetingAttachment> l = DTO.MeetingAttachment(x);
            return l;
        }
        public async static Task<List<MeetingAttachment>> Update(MeetingAttachment L)
        {
            await BusinessLogic.ValidateBeforePost(L, Utils.CrudAction.Edit);

            string SQL = "";
            string valOld = "";
            string val = "";
            string valNow = "";
            // Modify either returns the stored row or throws, so D is the current database copy to
            // compare against.
            MeetingAttachment P = await Modify(L);
            MeetingAttachment D = P;
            P = null;

            // valOld holds the key condition, and the update targets only the row with this
            // EntryID.
            val = Utils.valNull((L.EntryID).ToString(CultureInfo.InvariantCulture), true);
            valOld += " AND EntryID=" + val;
            val = Utils.valNull((L.MeetingFK).ToString(CultureInfo.InvariantCulture), true);
            valNow = Utils.valNull((D.MeetingFK).ToString(CultureInfo.InvariantCulture), true);
            // Both sides are formatted the same way before comparing. If L.MeetingFK equals
            // D.MeetingFK, nothing is appended for that column.
            if (val != valNow) SQL += ", MeetingFK=" + val;
            val = Utils.valNull((L.Filename));
            valNow = Utils.valNull((D.Filename));
            if (val != valNow) SQL += ", Filename=" + val;
            val = Utils.valNull((L.FileSize).ToString(), true);
            valNow = Utils.valNull((D.FileSize).ToString(), true);
            if (val != valNow) SQL += ", FileSize=" + val;
            val = Utils.valNull((L.MimeType));
            valNow = Utils.valNull((D.MimeType));
            if (val != valNow) SQL += ", MimeType=" + val;
            val = Utils.valNull((L.Notes));
            valNow = Utils.valNull((D.Notes));
            if (val != valNow) SQL += ", Notes=" + val;
            val = Utils.valNull((L.AttachmentType).ToString(), true);
            valNow = Utils.valNull((D.AttachmentType).ToString(), true);
            if (val != valNow) SQL += ", AttachmentType=" + val;
            // CreatedBy and CreatedOn are never compared, so an update cannot change them.
            val = Utils.valNull((L.UpdatedBy).ToString(), true);
            valNow = Utils.valNull((D.UpdatedBy).ToString(), true);
            if (val != valNow) SQL += ", UpdatedBy=" + val;
            val = Utils.valNull((Utils.ToDateString(L.UpdatedOn)));
            valNow = Utils.valNull((Utils.ToDateString(D.UpdatedOn)));
            if (val != valNow) SQL += ", UpdatedOn=" + val;
            val = Utils.valNull((L.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            valNow = Utils.valNull((D.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (val != valNow) SQL += ", IsDeleted=" + val;
            // When no field differs, the method returns null rather than an empty list and sends
            // no statement.
            if (SQL == "") return null;


            SqlDataReader x = await Utils.K("MeetingAttachment", SQL.Substring(2), valOld.Substring(5).Replace("'NULL'", "NULL"));

            List<MeetingAttachment> l = DTO.MeetingAttachment(x);
            return l;
        }
        public async static Task<int> Delete(MeetingAttachment L)
        {
            await BusinessLogic.ValidateBeforePost(L, Utils.CrudAction.Delete);
            string SQL = "";
            string val = "";
            // The loaded row is not used afterwards. The call matters because it throws when the
            // row is missing, its version differs, or the ownership check fails.
            MeetingAttachment P = await Modify(L);
            MeetingAttachment D = P;
            P = null;
            val = L.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(val)) val = Utils.NullToken;
            // The delete condition uses EntryID alone. Substring(5) below removes the leading "
            // AND ".
            SQL += " AND EntryID=" + val;

            int s = await Utils.M("MeetingAttachment", SQL.Substring(5).Replace("'NULL'", "NULL"));

            return s;
        }



        private async static Task<MeetingAttachment> Modify(MeetingAttachment L)
        {
            List<MeetingAttachment> D = await MeetingAttachment(L.EntryID);
            MeetingAttachment M;
            // Zero rows, or more than one row, for the EntryID throw an exception whose message
            // starts with "SYSTEM|".
            if (D == null || D.Count != 1)
                throw (new Exception("SYSTEM|this data could not be loaded, this data was probably removed by another user"));
            M = D[0];
            // The caller must send the SysRowVersion it loaded. Any edit saved in between changes
            // the stored value and blocks this save.
            if (M.SysRowVersion != L.SysRowVersion)
                throw (new Exception("SYSTEM|SysRowVersion is different. Somebody edited this data. Your changes cannot be saved. Requery this data"));
            // The ownership check runs only when UpdatedBy and CreatedBy both have values and
            // differ. Otherwise the stored row is returned at once.
            if (L.UpdatedBy.HasValue && M.CreatedBy.HasValue && M.CreatedBy.Value != L.UpdatedBy.Value)
            {
                // A Config row whose EntryID equals UpdatedBy and whose ConfigName is
                // 'EverythingIsAdmin' ends the check and allows the change.
                List<Config> C = await DTO.Config("Select * from Config c WHERE 0=0" + " AND c.EntryID=" +
                    L.UpdatedBy.Value.ToString() + " AND c.ConfigName='EverythingIsAdmin'"
                );
                if (C != null && C.Count > 0)
                    return M;
                // Looks for a non-deleted UserData row matching the session's user ID and session
                // ID, linked to the row's creator, with ContributionState strictly between VIEW
                // and ADMIN.
                List<UserData> U = await DTO.UserData("SELECT u.* FROM  dbo.UserData u " +
                    " WHERE u.IsDeleted=0" + " AND u.EntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, Utils.NullToken) + " AND u.SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, Utils.NullToken) + "'" +
                    " AND u.EntityEntryID=" + M.CreatedBy.Value.ToString() + " AND ContributionState>" + ((int)Contribution.State.VIEW).ToString() +
                    " AND ContributionState<" + ((int)Contribution.State.ADMIN).ToString()
                );
                // If no such active row exists, the Meeting count below is skipped and the method
                // falls through to return the stored row.
                if (U != null && U.Count > 0 && U[0].IsActive && !U[0].IsDeleted)
                {
                    // Counts non-deleted Meeting rows created by either the updater or the
                    // creator. A missing result or a count of "0" throws a "SECURITY-ERROR|"
                    // exception.
                    DataTable dt = await ErpWeb.Services.MyCode.Utils.GetDTAsync("SELECT COUNT(e.EntryID) FROM Meeting e WHERE e.IsDeleted=0 AND e.CreatedBy IN (" +
                        L.UpdatedBy.Value.ToString() + ", " + M.CreatedBy.Value.ToString() + ")"
                    );
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                        throw (new Exception("SECURITY-ERROR|You can not modify a document which is not created by you"));
                    dt = null;
                }
                C = null;
                U = null;
            }
            return M;
        }

        public static async Task<List<MeetingAttachment>> MeetingAttachment(int EntryID)
        {
            // Loads attachment rows by EntryID, which is passed as a SQL parameter. Modify relies
            // on this to fetch the stored copy.
            return DTO.MeetingAttachment(await Utils.V("SELECT * FROM tbMeetingAttachment WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
