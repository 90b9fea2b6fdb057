/*
 * Reads WsSynenexCppApi rows, writes only the changed columns of an existing row, and deletes
 * rows. The update and the delete both validate through BusinessLogic.ValidateBeforePost and then
 * await PutWsSynenexCppApi, which reloads the row by EntryID, requires one match with the same
 * SysRowVersion and applies the cross-user access rule, throwing otherwise. The update compares
 * each field of the incoming row with the stored one and sends only the differences through
 * Utils.K; the delete sends the EntryID condition to Utils.M. The read overloads build SELECT
 * text, mostly from WsSynenexCppApi.ALL, and map the reader through DTO.WsSynenexCppApi.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi()
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.WsSynenexCppApi.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.WsSynenexCppApi(sdr);
        }
        /// <summary>
        /// Selects by EntryID with no IsDeleted test, so PutWsSynenexCppApi also finds rows marked
        /// deleted.
        /// </summary>
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(int EntryID)
        {
            SqlDataReader sdr = await Utils.V("SELECT * FROM [WsSynenexCppApi] WHERE EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexCppApi(sdr);
        }
        /// <summary>
        /// An empty name skips the 250-character limit; the name goes through
        /// SingleQuotesExceptNull into an equality test on FunctionName.
        /// </summary>
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string FunctionName)
        {
            if (FunctionName.ToLower() != "" && FunctionName.Length > 250)
                { throw new Exception(@"'FunctionName' should be between 'â€™' and 250 characters"); }
            SqlDataReader sdr = await Utils.V(@"SELECT f.* FROM [WsSynenexCppApi] f WHERE f.FunctionName = " + Utils.SingleQuotesExceptNull(FunctionName));
            return DTO.WsSynenexCppApi(sdr);
        }
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string sort, int start, int limit)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.WsSynenexCppApi.ALL(sort, start, limit));
            return DTO.WsSynenexCppApi(sdr);
        }
        /// <summary>
        /// filter sits between " WHERE 1=1" and the IsDeleted test, so it must be empty or begin
        /// with " AND ". With " AND dt.HttpMethod='GET'" and showDeleted 0 the tail is " WHERE 1=1
        /// AND dt.HttpMethod='GET' AND dt.IsDeleted=0".
        /// </summary>
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string sort, string filter, int showDeleted, int start, int limit)
        {
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.WsSynenexCppApi.ALL(
                sort, start, limit) + @" WHERE 1=1" + filter + @" AND dt.IsDeleted=" + showDeleted.ToString(CultureInfo.InvariantCulture));
            return DTO.WsSynenexCppApi(sdr);
        }
        /// <summary>
        /// filter is appended verbatim after the ALL text once IsFilterCondition accepts it.
        /// </summary>
        public static async Task<List<WsSynenexCppApi>> WsSynenexCppApi(string sort, int start, int limit, string filter)
        {
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader sdr = await Utils.V(ErpWeb.Services.Models.WsSynenexCppApi.ALL(
                sort, start, limit) + filter);
            return DTO.WsSynenexCppApi(sdr);
        }

        /// <summary>
        /// Returns null when no field differs, so nothing is written. Otherwise SQLRESULT holds ",
        /// [Field]=value" pieces, e.g. ", [HttpMethod]=..., [Notes]=...", which Substring(2) trims
        /// so the text starts at [HttpMethod].
        /// </summary>
        public static async Task<List<WsSynenexCppApi>> PostWsSynenexCppApi(WsSynenexCppApi r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Edit);

            StringBuilder SQLRESULT = new StringBuilder();
            string SQL4, SQL40, SQL41;

            SQL4 = "";
            SQL40 = "";
            SQL41 = "";

            // o is the stored row that survived the version and access check; every comparison
            // below is made against it.
            WsSynenexCppApi o = await PutWsSynenexCppApi(r);

            // SQL40 first holds the key value, so SQL4 becomes " AND [EntryID]=7" for EntryID 7;
            // SQL40 and SQL41 are then reused for each field pair.
            SQL40 = Utils.valNull(r.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL4 = SQL4 + @" AND [EntryID]=" + SQL40;

            // Both sides go through valNull (and ToDateString for UpdatedOn) so equal values
            // compare equal as text; CreatedBy and EntryID are not compared and so are never
            // changed here.
            SQL40 = Utils.valNull(r.FunctionName);
            SQL41 = Utils.valNull(o.FunctionName);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[FunctionName]=" + SQL40);

            SQL40 = Utils.valNull(r.HttpEndPoint);
            SQL41 = Utils.valNull(o.HttpEndPoint);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[HttpEndPoint]=" + SQL40);

            SQL40 = Utils.valNull(r.HttpMethod);
            SQL41 = Utils.valNull(o.HttpMethod);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[HttpMethod]=" + SQL40);

            SQL40 = Utils.valNull(r.XmlRoot);
            SQL41 = Utils.valNull(o.XmlRoot);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[XmlRoot]=" + SQL40);

            SQL40 = Utils.valNull(r.XmlRootUser);
            SQL41 = Utils.valNull(o.XmlRootUser);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[XmlRootUser]=" + SQL40);

            SQL40 = Utils.valNull(r.XmlRootTrans);
            SQL41 = Utils.valNull(o.XmlRootTrans);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[XmlRootTrans]=" + SQL40);

            SQL40 = Utils.valNull(r.Notes);
            SQL41 = Utils.valNull(o.Notes);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[Notes]=" + SQL40);

            SQL40 = Utils.valNull(r.HttpResponseEndPoint);
            SQL41 = Utils.valNull(o.HttpResponseEndPoint);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[HttpResponseEndPoint]=" + SQL40);

            SQL40 = Utils.valNull((r.UpdatedBy).ToString(), true);
            SQL41 = Utils.valNull((o.UpdatedBy).ToString(), true);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[UpdatedBy]=" + SQL40);

            SQL40 = Utils.valNull(Utils.ToDateString(r.UpdatedOn));
            SQL41 = Utils.valNull(Utils.ToDateString(o.UpdatedOn));
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[UpdatedOn]=" + SQL40);

            SQL40 = Utils.valNull((r.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            SQL41 = Utils.valNull((o.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (SQL40 != SQL41) SQLRESULT.Append(", " + "[IsDeleted]=" + SQL40);

            if (SQLRESULT.Length == 0) return null;

            // The key condition is trimmed to "[EntryID]=7", and any NULL in it becomes ''.
            SqlDataReader sdr = await Utils.K("WsSynenexCppApi", SQLRESULT.ToString().Substring(2), SQL4.Substring(5).Replace("NULL", "''"));
            return DTO.WsSynenexCppApi(sdr);
        }
        /// <summary>
        /// Same-user updates, and those where either id is missing, pass once the version matches.
        /// For another user, a non-empty Config lookup passes at once; otherwise, when a UserData
        /// row for the session user and the creator is active and not deleted, fnUSerModuleSecurity
        /// must give module 1 a first cell other than "false", or it throws. With no such UserData
        /// row, the stored row is returned.
        /// </summary>
        private static async Task<WsSynenexCppApi> PutWsSynenexCppApi(WsSynenexCppApi r)
        {
            List<WsSynenexCppApi> list = await CRUD.WsSynenexCppApi(r.EntryID);
            if (list == null || list.Count != 1) throw new Exception(@"The Record you are trying to UPDATE was not found in the DataBase");

            WsSynenexCppApi o = list[0];
            if (o.SysRowVersion != r.SysRowVersion) throw new Exception(@"You cannot UPDATE an ExistingRecord whose Version is older than the Version in the DataBase");

            if (r.UpdatedBy.HasValue && o.CreatedBy.HasValue)
                if (o.CreatedBy.Value != r.UpdatedBy.Value)
                    {
                        List<Config> config = await DTO.Config(@"WHERE EntryID=" + r.UpdatedBy.Value.ToString() + @" AND SysRowVersion=DEFAULT");
                        if (config != null && config.Count > 0)
                            return o;
                        List<UserData> UserData = await DTO.UserData(@"WHERE EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") +@" AND SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + @" AND Tid=" + o.CreatedBy.Value.ToString() + @" AND IsAdmin=" + 1.ToString() + @" AND IsActive=" + 1.ToString());
                        if (UserData != null && UserData.Count > 0 && UserData[0].IsActive && !UserData[0].IsDeleted)
                        {
                            // The value is lowered in SQL so that the single comparison with
                            // lowercase "false" covers any letter case; a null table or no row
                            // also throws.
                            DataTable dtSecurity = await Utils.GetDTAsync(@"SELECT LOWER(IsAllowed) FROM fnUSerModuleSecurity('" + r.UpdatedBy.Value.ToString() + @"', '" + o.CreatedBy.Value.ToString() + @"') WHERE ModuleID=1 AND IsDeleted=0",false,"","");
                            if (dtSecurity == null || dtSecurity.Rows.Count == 0 || dtSecurity.Rows[0][0].ToString() == "false")
                            {
                                throw new Exception(@"You do not have the Security Rights to Edit this Record; please request for help");
                            }
                            dtSecurity = null;
                        }
                        config = null;
                        UserData = null;
                    }
            return o;
        }
        /// <summary>
        /// Validated for Delete, then checked through PutWsSynenexCppApi, whose returned row is not
        /// needed; EntryID 7 gives "[EntryID]=7" for Utils.M.
        /// </summary>
        public static async Task<int> DeleteWsSynenexCppApi(WsSynenexCppApi r)
        {
            await BusinessLogic.ValidateBeforePost(r, Utils.CrudAction.Delete);

            string SQL = "", SQL4 = "";

            await PutWsSynenexCppApi(r);

            SQL4 = r.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(SQL4))
            {
                SQL4="";
            }
            SQL = SQL + " AND [EntryID]=" + SQL4;
            return await Utils.M("WsSynenexCppApi", SQL.Substring(5).Replace("NULL", "''"));
        }
    }
}
