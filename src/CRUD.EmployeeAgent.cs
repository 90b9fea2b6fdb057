/*
 * Insert, update, delete and select for EmployeeAgent rows, following the same pattern as the
 * EmploymentType helpers but building name=value text joined by ampersands. Writes validate first
 * through BusinessLogic.ValidateBeforePost. Update and delete then call GetVerifiedOriginal, which
 * reloads the row by EntryID, requires a matching SysRowVersion and applies the creator and
 * updater authorization checks before anything is sent. Update compares each formatted column with
 * the stored one, sends only the differences, and returns null when nothing changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Insert, Update, Delete

        /// <summary>
        /// Builds four parallel pieces for Utils.I: B holds parameter names, F the values, JH
        /// ampersand-joined name=value pairs, and L only the EmployeeFK and AgentCount pairs.
        /// </summary>
        public static async Task<List<EmployeeAgent>> Create(EmployeeAgent J)
        {
            await BusinessLogic.ValidateBeforePost(J, Utils.CrudAction.Create);

            String L = "";
            String JH = "";
            String I = "";
            String F = ""; // SQL Values
            String B = ""; // SQL Fields

            I = Utils.valNull(J.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            JH += global::A.OTWB.B(1521642) + I;
            B += "," + "@EmployeeFK";
            F += "," + I;
            L += "&EmployeeFK=" + I;

            I = Utils.valNull(J.AgentFK.ToString(CultureInfo.InvariantCulture), true);
            F += "," + I;
            JH += "&AgentFK=" + I;
            B += ", " + "@AgentFK";

            I = Utils.valNull(J.CreatedBy.ToString(), true);
            F += "," + I;
            JH += "&CreatedBy=" + I;
            B += ", " + "@CreatedBy";

            I = Utils.valNull(Utils.ToDateString(J.CreatedOn));
            F += "," + I;
            JH += "&CreatedOn=" + I;
            B += ", " + "@CreatedOn";

            // UpdatedBy and UpdatedOn are fixed to NULL and IsDeleted to 0 on insert, regardless
            // of the incoming object.
            I = "NULL";
            F += "," + I;
            JH += "&UpdatedBy=" + I;
            B += ", " + "@UpdatedBy";

            I = "NULL";
            F += "," + I;
            JH += "&UpdatedOn=" + I;
            B += ", " + "@UpdatedOn";

            I = "0";
            F += "," + I;
            JH += "&IsDeleted=" + I;
            B += ", " + "@IsDeleted";

            I = Utils.valNull(J.AgentCount.ToString(), true);
            L += "&AgentCount=" + I;
            F += "," + I;
            B += global::A.OTWB.B(2334676);
            JH += "&AgentCount=" + I;

            // B and F are appended in the same order, so the n-th parameter name and the n-th
            // value describe the same column; reordering one without the other misaligns the
            // insert.
            var dr = await Utils.I(
                   global::A.OTWB.B(2334732),
                      B.Substring(1),
                      F.Substring(1),
                      JH.Substring(2),
                      L.Substring(5).Replace("'NULL'", "NULL")
             );

            List<EmployeeAgent> ser = DTO.EmployeeAgent(dr);

            return ser;
        }


        public static async Task<List<EmployeeAgent>> Update(EmployeeAgent J)
        {
            await BusinessLogic.ValidateBeforePost(J, Utils.CrudAction.Edit);

            String L = "";
            String JH = "";
            String I = "";


            // Throws for a missing row, a stale SysRowVersion or a failed authorization check, so
            // no update text is built in those cases.
            EmployeeAgent Original = await CRUD.GetVerifiedOriginal(J);



            // EntryID goes only into L, the key part; it is never compared or added to the
            // changed-column text.
            I = Utils.valNull(J.EntryID.ToString(CultureInfo.InvariantCulture), true);
            L += "&EntryID=" + I;

            // J and Original are formatted identically, so only real differences add a pair to JH;
            // AgentFK 7 against a stored 7 adds nothing, while 8 adds one pair. CreatedBy and
            // CreatedOn are never compared, so this method never changes them.
            I = Utils.valNull(J.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            String IO = Utils.valNull(Original.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            if (I != IO) JH += global::A.OTWB.B(1521642) + I;

            I = Utils.valNull(J.AgentFK.ToString(CultureInfo.InvariantCulture), true);
            IO = Utils.valNull(Original.AgentFK.ToString(CultureInfo.InvariantCulture), true);
            if (I != IO) JH += "&AgentFK=" + I;


            I = Utils.valNull(J.UpdatedBy.ToString(), true);
            IO = Utils.valNull(Original.UpdatedBy.ToString(), true);
            if (I != IO) JH += "&UpdatedBy=" + I;


            I = Utils.valNull(Utils.ToDateString(J.UpdatedOn));
            IO = Utils.valNull(Utils.ToDateString(Original.UpdatedOn));
            if (I != IO) JH += "&UpdatedOn=" + I;


            I = Utils.valNull(J.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            IO = Utils.valNull(Original.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (I != IO) JH += "&IsDeleted=" + I;

            I = Utils.valNull(J.AgentCount.ToString(), true);
            IO = Utils.valNull(Original.AgentCount.ToString(), true);
            if (I != IO) JH += "&AgentCount=" + I;

            // With no differences no statement is sent and null is returned rather than an empty
            // list.
            if (JH == "")
                return null;


            SqlDataReader dr = await Utils.K(global::A.OTWB.B(2334732),
                       JH.Substring(2),
                      L.Substring(5).Replace("'NULL'", "NULL"));

            List<EmployeeAgent> ser = DTO.EmployeeAgent(dr);

            return ser;
        }

        public static async Task<Int32> Delete(EmployeeAgent J)
        {
            await BusinessLogic.ValidateBeforePost(J, Utils.CrudAction.Delete);

            String ID;
            String B = "";

            // Delete also verifies the row version and the authorization before Utils.M runs.
            EmployeeAgent Original = await CRUD.GetVerifiedOriginal(J);

            ID = J.EntryID.ToString(CultureInfo.InvariantCulture);

            if (String.IsNullOrEmpty(ID))
                ID = global::A.OTWB.B(1525);
            B = B + global::A.OTWB.B(1492638) + ID;


            // Returns the integer result of Utils.M unchanged.
            Int32 res = await Utils.M(global::A.OTWB.B(2334732),
                  B.Substring(5).Replace("'NULL'", "NULL"));


            return res;
        }

        /// <summary>
        /// Shared by Update and Delete; it returns the stored row so Update can diff against it.
        /// </summary>
        private static async Task<EmployeeAgent> GetVerifiedOriginal(EmployeeAgent J)
        {
            List<EmployeeAgent> Found = await CRUD.EmployeeAgent(J.EntryID);
            // Exactly one row must come back for the key; anything else throws.
            if (Found == null || Found.Count != 1) throw new Exception(global::A.OTWB.B(1492669));

            EmployeeAgent Original = Found[0];
            // A different SysRowVersion means the row changed since the caller read it, so the
            // write is refused.
            if (Original.SysRowVersion != J.SysRowVersion) throw new Exception(global::A.OTWB.B(1492740));

            // The extra checks run only when updater and creator are both known and differ.
            if (J.UpdatedBy.HasValue && Original.CreatedBy.HasValue && Original.CreatedBy.Value != J.UpdatedBy.Value)
            {
                // Any Config row for this filter returns the stored row immediately and skips the
                // user lookup.
                List<Config> Settings = await DTO.Config(global::A.OTWB.B(14533) + J.UpdatedBy.Value.ToString() + global::A.OTWB.B(14705));
                if (Settings != null && Settings.Count > 0)
                    return Original;

                List<UserData> Users = await DTO.UserData(global::A.OTWB.B(393123)
                    + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(16392)
                    + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525))
                    + global::A.OTWB.B(393186)
                    + Original.CreatedBy.Value.ToString()
                    + global::A.OTWB.B(16452) + 1.ToString()
                    + global::A.OTWB.B(16477) + 1.ToString());

                // Only an active, not-deleted user row triggers the final DataTable check;
                // otherwise the stored row is returned.
                if (Users != null && Users.Count > 0 && Users[0].IsActive && !Users[0].IsDeleted)
                {
                    DataTable DT = await Utils.GetDTAsync(global::A.OTWB.B(1492892) + J.UpdatedBy.Value.ToString() + global::A.OTWB.B(2226) + Original.CreatedBy.Value.ToString() + global::A.OTWB.B(1492969), false, "", "");

                    // A null table, no rows, or a first cell equal to the fixed text all throw.
                    if (DT == null || DT.Rows.Count == 0 || DT.Rows[0][0].ToString() == global::A.OTWB.B(1534))
                        throw new Exception(global::A.OTWB.B(1492988));
                }
            }

            return Original;
        }

        #endregion

        #region Select

        /// <summary>
        /// Loads by key; EntryID is formatted with the invariant culture before it is appended to
        /// the query text.
        /// </summary>
        public static async Task<List<EmployeeAgent>> EmployeeAgent(Int32 EntryID)
        {
            SqlDataReader DR = await Utils.V(
                global::A.OTWB.B(2334771) + EntryID.ToString(CultureInfo.InvariantCulture)
                );

            List<EmployeeAgent> ser = DTO.EmployeeAgent(DR);

            return ser;
        }

        public static async Task<List<EmployeeAgent>> EmployeeAgents()
        {
            // Uses an empty filter and the default page number and size.
            SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.EmployeeAgent.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            List<EmployeeAgent> ser = DTO.EmployeeAgent(DR);

            return ser;
        }

        public static async Task<List<EmployeeAgent>> EmployeeAgents(String WHERE, Int32 Page, Int32 PageSize)
        {
            try
            {
                // Any failure from Utils.V or DTO reaches the caller; the catch does not handle
                // it.
                SqlDataReader DR = await Utils.V(ErpWeb.Services.Models.EmployeeAgent.ALL(WHERE, Page, PageSize));

                List<EmployeeAgent> ser = DTO.EmployeeAgent(DR);

                return ser;
            }
            catch (Exception ex) { throw (ex); }
        }

        public static async Task<List<EmployeeAgent>> EmployeeAgents(string ChargeCode, string CheckDate)
        {
            int x;
            // Each argument must either equal the fixed text after lower-casing or parse as an
            // int, otherwise the call throws before any SQL runs; for example "12" passes.
            if (ChargeCode.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(ChargeCode, out x)) { throw (new Exception(global::A.OTWB.B(1521893))); }
            if (CheckDate.ToLower() != global::A.OTWB.B(1525) && !int.TryParse(CheckDate, out x)) { throw (new Exception(global::A.OTWB.B(2334884))); }

            // Both validated values are placed into the query text between fixed pieces.
            SqlDataReader DR = await Utils.V(global::A.OTWB.B(2334983) + ChargeCode + global::A.OTWB.B(2335102) + CheckDate + global::A.OTWB.B(1508159));

            List<EmployeeAgent> ser = DTO.EmployeeAgent(DR);

            return ser;
        }

        #endregion
    }
}
