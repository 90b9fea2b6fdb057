/*
 * Serves create, edit and delete for pgProcessing rows plus list readers for pgProcessing and
 * PgPayment, each built as SQL text around caller values and handed to the Utils members. Create,
 * Edit and Delete first await BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit
 * and Delete then call GetVerifiedEntry, which reloads the row through PgProcessing(int), throws
 * on a SysRowVersion mismatch and runs a delegation check when the updater is not the creator;
 * Edit compares against the stored row it returns.
 */
using ErpWeb.Services.MyCode;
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
        /// <summary>
        /// Returns the stored row rather than the caller's copy. It throws unless PgProcessing(int)
        /// yields exactly one row whose SysRowVersion equals entry's, so a save by someone else in
        /// between is caught. The delegation branch runs only when UpdatedBy and CreatedBy both
        /// have values and differ.
        /// </summary>
        public static async Task<PgProcessing> GetVerifiedEntry(PgProcessing entry)
        {
            List<PgProcessing> lst = await PgProcessing(entry.EntryID);
            if (lst == null || lst.Count != 1) throw new Exception("Unable to locate entry in database to delete.");
            PgProcessing tmp = lst[0];
            if (tmp.SysRowVersion != entry.SysRowVersion) throw new Exception("Record has been updated by another user since you retrieved it. Refresh screen to view update.");
            //if editing user is not the same as record creator
            if (entry.UpdatedBy != null && tmp.CreatedBy != null && tmp.CreatedBy != entry.UpdatedBy)
            {
                //check if delegation
                List<Config> lstC = await DTO.Config($"MainRole='{entry.UpdatedBy.Value.ToString()}' ");
                if (lstC==null || lstC.Count == 0)    //NO DELEGATION
                {
                    // With no Config row naming the updater as MainRole, this looks for an active,
                    // undeleted UserData row where the current session user is Delegate for the
                    // record's creator; missing session values become empty strings.
                    List<UserData> lstUD = await DTO.UserData("Delegate='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND DelegateSession='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' AND MainRole='" + tmp.CreatedBy.Value.ToString() + "' AND IsActive=" + 1.ToString() + " AND IsDeleted=" + 0.ToString());
                    if (lstUD != null && lstUD.Count > 0 && lstUD[0].IsActive && !lstUD[0].IsDeleted)
                    {
                        DataTable dt = await Utils.GetDTAsync("select top 1 rest from supsys.[user] where entryId=" + entry.UpdatedBy.Value.ToString() + " and userId=" + tmp.CreatedBy.Value.ToString() + " and SessionId='' and SessionBy=''");
                        // Only with such a UserData row is supsys.[user] read: no row, or a rest
                        // value whose text is "True", blocks the change; any other value, or no
                        // UserData match at all, lets the stored row be returned.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "True")
                        {
                            throw new Exception("You are currently delegating as the applicant user, where changes are not allowed to autoapprovals. Login as a normal user or disable [Disable Auto Submit]");
                        }
                        dt = null;
                    }
                    lstUD = null;
                }
                lstC = null;
            }
            return tmp;
        }

        public static async Task<List<PgProcessing>> PgProcessing()
        {
            return DTO.PgProcessing(await Utils.V(ErpWeb.Services.Models.PgProcessing.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async Task<List<PgProcessing>> PgProcessing(int EntryID)
        {
            // The id is written with the invariant culture, and TOP 1 caps the result at one row,
            // the count GetVerifiedEntry requires.
            return DTO.PgProcessing(await Utils.V($"SELECT TOP 1 * FROM pgProcessing x WHERE x.EntryID={EntryID.ToString(CultureInfo.InvariantCulture)}"));
        }

        public static async Task<List<PgProcessing>> PgProcessing(string Other)
        {
            // Paging is fixed at page 0 and 25 rows here, not the Utils defaults.
            return DTO.PgProcessing(await Utils.V(ErpWeb.Services.Models.PgProcessing.ALL(Other, 0, 25)));
        }

        public static async Task<List<PgPayment>> PgPayment(string Other, int From = 0, int rows = 25, string Extra = "")
        {
            // Extra is appended verbatim after the ALL text, so IsFilterCondition must accept it
            // or this throws before any query is built.
            if (!IsFilterCondition(Extra)) throw new Exception("Invalid filter");
            return DTO.PgPayment(await Utils.V(ErpWeb.Services.Models.PgPayment.ALL(Other, From, rows) + Extra));
        }

        public static async Task<List<PgPayment>> PgPayment(string Other, string Field, int Value, int From = 0, int rows = 25)
        {
            // Field becomes a column name in the SQL, so IsColumnName gates it; Value is
            // invariant-formatted, e.g. Field "Amount" and Value 3 append " AND Amount=3" to the
            // ALL text.
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            return DTO.PgPayment(await Utils.V(ErpWeb.Services.Models.PgPayment.ALL(Other, From, rows) + " AND " + Field + "=" + Value.ToString(CultureInfo.InvariantCulture)));
        }


        public static async Task<List<PgProcessing>> Create(PgProcessing entry)
        {
            // Each column step appends to parallel comma-prefixed strings: val the bracketed
            // names, chg the quoted values, col name='value' pairs, and fld only the
            // RetrievalReferenceNumber value.
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Create);

            SqlDataReader SDR;
            string val = "";
            string fld = "";
            string chg = "";
            string col = "";
            string f = "";
            
            f = Utils.valNull(entry.RetrievalReferenceNumber); fld += $",{f}"; chg += $",'{f}"; val += "[RetrievalReferenceNumber],"; col += $",RetrievalReferenceNumber='{f}";
            f = Utils.valNull(entry.AcquirerTransactionId); chg += $",'{f}"; val += "[AcquirerTransactionId],"; col += $",AcquirerTransactionId='{f}";

            f = Utils.valNull(entry.CreatedBy.ToString(), true); chg += $",'{f}"; val += "[CreatedBy],"; col += $",CreatedBy='{f}";
            f = Utils.valNull(Utils.ToDateString(entry.CreatedOn)); chg += $",'{f}"; val += "[CreatedOn],"; col += $",CreatedOn='{f}";
            // UpdatedBy and UpdatedOn start empty and IsDeleted as 0, so a new row is recorded as
            // neither updated nor deleted.
            f = ""; chg += $",'{f}"; val += "[UpdatedBy],"; col += $",UpdatedBy='{f}";
            f = ""; chg += $",'{f}"; val += "[UpdatedOn],"; col += $",UpdatedOn='{f}";
            f = "0"; chg += $",'{f}"; val += "[IsDeleted],"; col += $",IsDeleted='{f}";

            // Substring cuts the leading separators; fld.Substring(5) needs at least five
            // characters, so a RetrievalReferenceNumber that valNull renders as fewer than four
            // characters makes it throw.
            SDR = await Utils.I("pgProcessing", val.TrimEnd(',', ' '), chg.Substring(2), col.Substring(1), fld.Substring(5).Replace("1=1,", ""));
            return DTO.PgProcessing(SDR);

        }

        public static async Task<List<PgProcessing>> Edit(PgProcessing entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Edit);
            string chg = "";
            string col = "";
            string f = "";
            PgProcessing tmp = await GetVerifiedEntry(entry);
            
            f = Utils.valNull(entry.EntryID.ToString(CultureInfo.InvariantCulture), true); col += $",EntryID='{f}";
            // A column is added to chg only when its valNull text differs from the stored copy;
            // EntryID goes only into col as the row filter.
            f = Utils.valNull(entry.RetrievalReferenceNumber); if (f != Utils.valNull(tmp.RetrievalReferenceNumber)) chg += $",RetrievalReferenceNumber='{f}";
            f = Utils.valNull(entry.AcquirerTransactionId); if (f != Utils.valNull(tmp.AcquirerTransactionId)) chg += $",AcquirerTransactionId='{f}"; 

            f = Utils.valNull(entry.UpdatedBy.ToString(), true); if (f != Utils.valNull(tmp.UpdatedBy.ToString(), true)) chg += $",UpdatedBy='{f}";
            f = Utils.valNull(Utils.ToDateString(entry.UpdatedOn)); if (f != Utils.valNull(Utils.ToDateString(tmp.UpdatedOn))) chg += $",UpdatedOn='{f}";
            f = Utils.valNull(entry.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (f != Utils.valNull(tmp.IsDeleted.ToString(CultureInfo.InvariantCulture), true)) chg += $",IsDeleted='{f}";

            // No differences returns null instead of a list and sends no update, so callers must
            // expect null.
            if (chg == "") return null;
            return DTO.PgProcessing(await Utils.K("pgProcessing", chg.Substring(1), col.Substring(5).Replace("1=1,", "")));

        }

        public static async Task<int> Delete(PgProcessing entry)
        {
            await BusinessLogic.ValidateBeforePost(entry, Utils.CrudAction.Delete);
            string col = "";
            string val = "";
            // Runs the version and delegation checks, so a stale or blocked delete throws before
            // Utils.M is called.
            PgProcessing tmp = await GetVerifiedEntry(entry);
            
            val = entry.EntryID.ToString(CultureInfo.InvariantCulture);
            if(string.IsNullOrEmpty(val)) val = " 1=1 ";
            col += $",EntryID='{val}";

            return await Utils.M("pgProcessing", col.Substring(5).Replace("1=1,", ""));

        }
    }
}
