/*
 * Edits, deletes and reads VesselFlag rows by building SQL text from the entity's fields. GET and
 * DELETE both await ValidateBeforePost and then POST. POST reads the stored row by EntryID and
 * throws on a missing row, a row-version mismatch or a refused permission, so those failures stop
 * the call before Utils.K or Utils.M receives any text. GET sends only fields whose formatted text
 * differs from the stored row. The remaining VesselFlag overloads check their arguments before
 * adding them to a query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<VesselFlag>> GET(VesselFlag vesselflag)
        {
            string swhSuites = "";
            string sqlSuites = "";
            string presentVals;
            string oldVals;
            await BusinessLogic.ValidateBeforePost(vesselflag, MyCode.Utils.CrudAction.Edit);
            presentVals = "";
            oldVals = "";
            // POST returns the stored row, which is the baseline for the comparisons below, and
            // throws before anything is built when its checks fail.
            VesselFlag vesselflagByID = await CRUD.POST(vesselflag);
            presentVals = MyCode.Utils.valNull(vesselflag.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // EntryID goes only into the key clause in sqlSuites; it is never compared or placed
            // in the change list.
            sqlSuites += OTW.XRM1("BCMNVcXfsYcR") + presentVals;
            presentVals = MyCode.Utils.valNull(vesselflag.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            oldVals = MyCode.Utils.valNull(vesselflagByID.VesselFK.ToString(CultureInfo.InvariantCulture), true);
            // Both sides pass through the same formatting, so a field enters swhSuites only if its
            // text changed; unchanged fields add nothing.
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCYfP|sYcR") + presentVals;
            presentVals = MyCode.Utils.valNull(vesselflag.FlagFK.ToString(CultureInfo.InvariantCulture), true);
            oldVals = MyCode.Utils.valNull(vesselflagByID.FlagFK.ToString(CultureInfo.InvariantCulture), true);
            if (presentVals != oldVals) swhSuites += OTW.XRM1("r||uC@c@t") + presentVals;
            presentVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflag.DateStarted));
            oldVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflagByID.DateStarted));
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCMcXfsXWX||G") + presentVals;
            presentVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflag.DateStopped));
            oldVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflagByID.DateStopped));
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCMcYbWX||G") + presentVals;
            presentVals = MyCode.Utils.valNull((vesselflag.UpdatedBy).ToString(), true);
            oldVals = MyCode.Utils.valNull((vesselflagByID.UpdatedBy).ToString(), true);
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCM`ctcv^^") + presentVals;
            presentVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflag.UpdatedOn));
            oldVals = MyCode.Utils.valNull(MyCode.Utils.ToDateString(vesselflagByID.UpdatedOn));
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCM`ctcb^a") + presentVals;
            presentVals = MyCode.Utils.valNull((vesselflag.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            oldVals = MyCode.Utils.valNull((vesselflagByID.IsDeleted).ToString(CultureInfo.InvariantCulture), true);
            if (presentVals != oldVals) swhSuites += OTW.XRM1("BCMIe|Gd.For") + presentVals;
            // When no field changed, the method returns null instead of an empty list, and nothing
            // is sent.
            if (swhSuites == "") return null;
            // The change list loses its first two characters and the key clause its first five
            // before both are handed to Utils.K with the table text.
            SqlDataReader dr = await MyCode.Utils.K(OTW.XRM1("r||uC.Kc|sYcR"), swhSuites.Substring(2), sqlSuites.Substring(5).Replace(OTW.XRM1("OBHH"), OTW.XRM1("RTT")));
            return DTO.VesselFlag(dr);
            
          }

        public static async Task<int> DELETE(VesselFlag vesselflag)
        {
            string swhSuites = "";
            string sqlSuites = "";
            await BusinessLogic.ValidateBeforePost(vesselflag, MyCode.Utils.CrudAction.Delete);
            sqlSuites = "";
            // The row POST returns is not used here; the call is made for its checks.
            VesselFlag vesselflagByID = await CRUD.POST(vesselflag);
            sqlSuites = vesselflag.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sqlSuites)) sqlSuites = OTW.XRM1("O^^");
            swhSuites += OTW.XRM1("BCMNVcXfsYcR") + sqlSuites;
            // Returns the integer Utils.M yields, unchanged.
            int iResult = await MyCode.Utils.M(OTW.XRM1("r||uC.Kc|sYcR"), swhSuites.Substring(5).Replace(OTW.XRM1("OBHH"), OTW.XRM1("RTT")));
            
            return iResult;
                       }
        public static async Task<VesselFlag> POST(VesselFlag vesselflag)
        {
            List<VesselFlag> x = null;
            // Exactly one row must come back for the EntryID, or the Invalid RowID exception is
            // thrown.
            x = await CRUD.VesselFlag(vesselflag.EntryID);
            if (x == null || x.Count != 1) throw (new Exception("Invalid RowID :"));
            VesselFlag current = x[0];
            if (current.SysRowVersion != vesselflag.SysRowVersion) throw (new Exception("Record has been updated by another user. Please close and try again."));
            // The permission lookups run only when an editor is set, a creator is stored and the
            // two differ; otherwise the stored row comes back.
            if (vesselflag.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != vesselflag.UpdatedBy.Value)
            {
                // Any Config row matching the editor's id returns the stored row at once.
                List<Config> o = await DTO.Config("And Entryid = " + vesselflag.UpdatedBy.Value.ToString() + "");
                if (o != null && o.Count > 0) return current;
                List<UserData> users = await DTO.UserData(global::A.OTWB.B(393123) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, "null") + global::A.OTWB.B(393186) + current.CreatedBy.Value.ToString() + global::A.OTWB.B(16452) + 1.ToString() + global::A.OTWB.B(16477) + 1.ToString());
                // The final query runs only when the creator's user row is active and not deleted.
                if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                {
                    DataTable dtbl = await MyCode.Utils.GetDTAsync("select EntryID from userdata where EntryID = " + vesselflag.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + current.CreatedBy.Value.ToString() + " And fk IN (select entryid from userclass where AccessTypeFK = 1)", false, "", "");
                    // Unlike the other edit checks in this class, only a first cell of exactly "1"
                    // passes. A missing table, no rows or any other value throws Not Authorized.
                    if (dtbl == null || dtbl.Rows.Count == 0 || (dtbl.Rows[0][0].ToString()) != "1") throw (new Exception("Not Authorized"));
                    dtbl = null;
                }
                o = null;
                users = null;
            }
            return current;
        }

        public static async Task<List<VesselFlag>> VesselFlag(int nID)
        {
            // nID is written with invariant culture right after the query text.
            SqlDataReader reader = await MyCode.Utils.V(OTW.XRM1("BCMNVcXfsYcR") + nID.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselFlag(reader);


        }

        public static async Task<List<VesselFlag>> VesselFlag(string pjobid, string pvessel, string pdateStarted)
        {
            System.Data.SqlClient.SqlDataReader reader;
            int nresult;
            DateTime convDate;
            // Each argument must be "null" in any letter case or parse as its type, and the raw
            // strings, not the parsed values, go into the query. DateTime.TryParse uses the
            // current culture, so the accepted date formats follow the server's settings.
            if (pjobid.ToLower() != "null" && int.TryParse(pjobid, out nresult) == false) throw new Exception("Invalid value for Role EntryID.");
            if (pvessel.ToLower() != "null" && int.TryParse(pvessel, out nresult) == false) throw new Exception("Invalid value for Role EntryID.");
            if (pdateStarted.ToLower() != "null" && DateTime.TryParse(pdateStarted, out convDate) == false) throw new Exception("Invalid value for Logon.");

            reader = await MyCode.Utils.V(OTW.XRM1("BCMNVfP|sYcR") + pjobid + OTW.XRM1("BCYfP|sYcR") + pvessel + OTW.XRM1("BCMcXfsXWX||G") + pdateStarted);
            return DTO.VesselFlag(reader);

        }
        public static async Task<List<VesselFlag>> VesselFlag()
        {
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlag.ALL("", MyCode.Utils.PageNumberDefault, MyCode.Utils.PageSizeDefault));
            return DTO.VesselFlag(reader);


        }

        public static async Task<List<VesselFlag>> VesselFlag(string strsuites, int pagesize, int pagination)
        {
            // Arguments reach ALL in the order given: strsuites, then pagesize, then pagination.
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlag.ALL(strsuites, pagesize, pagination));
            return DTO.VesselFlag(reader);


        }

        public static async Task<List<VesselFlag>> VesselFlag(string strsuites, string wh, int nValue, int pagesize, int pagination)
        {
            // wh is spliced in as a column name, so IsColumnName must accept it; nValue is an int
            // written with invariant culture.
            if (!IsColumnName(wh)) throw new Exception("Invalid value for column name.");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlag.ALL(strsuites,pagesize,pagination)+ OTW.XRM1("BQdVccCc") + wh + OTW.XRM1("BQRZGUUpUCddASVT") + nValue.ToString(CultureInfo.InvariantCulture));
            return DTO.VesselFlag(reader);
            
        }

        public static async Task<List<VesselFlag>> VesselFlag(string strsuites, int pagesize, int pagination, string sqlextra)
        {
            // sqlextra is appended verbatim after the ALL text, so IsFilterCondition must accept
            // it first.
            if (!IsFilterCondition(sqlextra)) throw new Exception("Invalid filter");
            SqlDataReader reader = await MyCode.Utils.V(ErpWeb.Services.Models.VesselFlag.ALL(strsuites, pagesize, pagination) + sqlextra);
            return DTO.VesselFlag(reader);

        }

    }
}
