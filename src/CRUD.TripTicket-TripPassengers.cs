/*
 * Writes a TripTicket from one object, and reads and checks TripPassengers records. INF_JTW builds
 * column, value, assignment and match strings in step and passes them together to Utils.I; the
 * match uses only TripFK and ChatLoginFK. The TripPassengersAll overloads read either through
 * TripPassengers.ALL or the SP_TripPassengers_ALL procedure, validating any raw text first.
 * UPD_INF reloads a passenger record by EntryID, rejects a stale row version, applies a cross-user
 * permission check and returns the stored record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// The four strings grow together one field at a time, so each column holds the same
        /// position in insCol, insVal and upCol. updSql collects only TripFK and ChatLoginFK.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TripTicket>> INF_JTW(TripTicket C)
        {
            string insCol, insVal, val, upCol, updSql;
            insCol = insVal = val = upCol = updSql = "";

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Create);

            // TripFK goes into all four strings, making it part of the match condition as well as
            // the data.
            val = Utils.valNull(C.TripFK.ToString(CultureInfo.InvariantCulture), true);
            updSql += " AND TripFK=" + val;
            insCol += ", TripFK";
            insVal += ", " + val;
            upCol += ", TripFK=" + val;

            val = valNull(C.FareTypeFK.ToString(), true);
            upCol += ",FareTypeFK=" + val;
            insCol += ", FareTypeFK";
            insVal += ", " + val;

            val = valNull(C.TicketTypeFK.ToString(), true);
            upCol += ",TicketTypeFK=" + val;
            insCol += ", TicketTypeFK";
            insVal += ", " + val;

            val = valNull(C.TicketTenorFK.ToString(), true);
            upCol += ",TicketTenorFK=" + val;
            insCol += ", TicketTenorFK";
            insVal += ", " + val;

            val = valNull(C.AmountPaid?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            upCol += ",AmountPaid=" + val;
            insCol += ", AmountPaid";
            insVal += ", " + val;

            val = valNull(C.TransactionFee?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            upCol += ",TransactionFee=" + val;
            insCol += ", TransactionFee";
            insVal += ", " + val;

            val = valNull(C.TicketID);
            upCol += ",TicketID=" + val;
            insCol += ", TicketID";
            insVal += ", " + val;

            // ChatLoginFK is the second and last match column.
            val = Utils.valNull(C.ChatLoginFK.ToString(CultureInfo.InvariantCulture), true);
            updSql += " AND ChatLoginFK=" + val;
            insCol += ", ChatLoginFK";
            insVal += ", " + val;
            upCol += ",ChatLoginFK=" + val;

            // CreatedBy and CreatedOn also go into upCol, so the assignment list carries the
            // creator fields too.
            val = Utils.valNull(C.CreatedBy.ToString(), true);
            insCol += ", CreatedBy";
            insVal += ", " + val;
            upCol += ",CreatedBy=" + val;

            val = Utils.valNull(Utils.ToDateString(C.CreatedOn));
            insCol += ", CreatedOn";
            insVal += ", " + val;
            upCol += ",CreatedOn=" + val;

            // IsActive, IsDeleted and TempID take the Utils constants c_BLANKWHERE and c_NA
            // instead of values from C.
            val = Utils.c_BLANKWHERE;
            insCol += ", IsActive";
            insVal += ", " + val;
            upCol += ",IsActive=" + val;

            val = Utils.c_BLANKWHERE;
            insCol += ", IsDeleted";
            insVal += ", " + val;
            upCol += ",IsDeleted=" + val;

            val = Utils.c_NA;
            insCol += ", TempID";
            insVal += ", " + val;
            upCol += ",TempID=" + val;

            // Substring(2) drops the leading ", " of the three lists, and Substring(5) drops the
            // leading " AND " of the match. For example, " AND TripFK=a AND ChatLoginFK=b" becomes
            // "TripFK=a AND ChatLoginFK=b".
            SqlDataReader dr = await Utils.I("TripTicket", insCol.Substring(2), insVal.Substring(2), upCol.Substring(2), updSql.Substring(5).Replace(@"
                        ", @"
                        "));
            return DTO.TripTicket(dr);
        }

        /// <summary>
        /// Reads the first default page of all passengers.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll()
        {
            SqlDataReader dr = await V(ErpWeb.Services.Models.TripPassengers.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.TripPassengers(dr);
        }
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll(int TripFK)
        {
            // TripFK is passed as the procedure's @EntryID_Number argument.
            SqlDataReader dr = await V("exec SP_TripPassengers_ALL @EntryID_Number=" + TripFK.ToString(CultureInfo.InvariantCulture));
            return DTO.TripPassengers(dr);
        }
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll(string EntryID_Number, string CreatedBy_Number)
        {
            int n;
            // Each argument must equal Utils.c_BLANKWHERE after lowercasing, or parse as an int.
            // The raw text then goes into the EXEC line, and a bad value is echoed in the
            // exception message.
            if (EntryID_Number.ToLower() != Utils.c_BLANKWHERE && !int.TryParse(EntryID_Number, out n))
                throw new Exception("TripPassengersAll EntryID_Number: " + EntryID_Number + " is not valid Number.");
            if (CreatedBy_Number.ToLower() != Utils.c_BLANKWHERE && !int.TryParse(CreatedBy_Number, out n))
                throw new Exception("TripPassengersAll CreatedBy_Number: " + CreatedBy_Number + " is not valid Number.");

            SqlDataReader dr = await V("exec SP_TripPassengers_ALL @EntryID_Number=" + EntryID_Number + ", @CreatedBy_Number=" + CreatedBy_Number);
            return DTO.TripPassengers(dr);
        }
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll(string EntryID_Number, int CreatedBy_Number, int Lang)
        {
            // The arguments go straight to TripPassengers.ALL in order.
            SqlDataReader dr = await V(ErpWeb.Services.Models.TripPassengers.ALL(EntryID_Number, CreatedBy_Number, Lang));
            return DTO.TripPassengers(dr);
        }
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll(string EntryID_Number, int CreatedBy_Number, int Lang, string stuff)
        {
            // The filter must pass IsFilterCondition and is appended as-is, with no separator
            // added.
            if (!IsFilterCondition(stuff)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.TripPassengers.ALL(EntryID_Number, CreatedBy_Number, Lang) + stuff);
            return DTO.TripPassengers(dr);
        }
        /// <summary>
        /// Keyset paging: the filter and an EntryID lower bound are joined with AND. Passing the
        /// last EntryID seen returns only later rows, e.g. LastEntryID 40 yields EntryID 41 and up.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<TripPassengers>> TripPassengersAll(string EntryID_Number, string stuff, int LastEntryID, int CreatedBy_Number, int Lang)
        {
            if (!IsFilterCondition(stuff)) throw new Exception("Invalid filter");
            SqlDataReader dr = await V(ErpWeb.Services.Models.TripPassengers.ALL(EntryID_Number, CreatedBy_Number, Lang) + " AND " + stuff + " AND EntryID > " + LastEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.TripPassengers(dr);
        }

        /// <summary>
        /// Loads the stored passenger record for C.EntryID and returns it if C may be written over
        /// it; throws otherwise.
        /// </summary>
        public async static System.Threading.Tasks.Task<TripPassengers> UPD_INF(TripPassengers C)
        {
            List<TripPassengers> lstDB = await TripPassengers(C.EntryID);
            // Exactly one row must come back; zero or several both throw.
            if (lstDB == null || lstDB.Count != 1)
                throw new Exception("DataBase record not found (or duplicates found).");
            TripPassengers D = lstDB[0];
            // Concurrency guard: C must carry the same SysRowVersion as the stored row.
            if (D.SysRowVersion != C.SysRowVersion)
                throw new Exception("DataBase record is modified By Other user.");
            // The permission check runs only when both an updater and a creator are present and
            // they differ.
            if (C.UpdatedBy.HasValue && D.CreatedBy.HasValue && D.CreatedBy.Value != C.UpdatedBy.Value)
            {
                List<Config> lstConfig = await DTO.Config("Value = 'UDS_FieldName' AND IsJSON = 1 AND Lang = " + C.UpdatedBy.Value.ToString() + "");
                // Any Config row for the updater skips the remaining checks and returns D.
                if (lstConfig == null || lstConfig.Count == 0)
                {
                    List<UserData> lstUsers = await DTO.UserData("EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, Utils.c_BLANKWHERE) + " AND SessionID = " + Utils.GetSessionValue(Sessions.SessionID, Utils.c_BLANKWHERE) + " AND UserFK = " + D.CreatedBy.Value.ToString() + " AND rp = " + 1.ToString() + " AND lm = " + 1.ToString());
                    // The data check runs only for an active, non-deleted user row matching the
                    // session and the creator. If none matches, D is returned.
                    if (lstUsers != null && lstUsers.Count > 0 && lstUsers[0].IsActive && !lstUsers[0].IsDeleted)
                    {
                        DataTable dt = await GetDTAsync("SELECT D1.cl FROM Config AS D1 INNER JOIN UserData AS D2 ON (D1.Lang = D2.lm) WHERE (D1.Lang = " + C.UpdatedBy.Value.ToString() + ") AND (D1.Value = 'UDS_FieldName') AND (D2.EntryID = " + D.CreatedBy.Value.ToString() + ")", false, "", "");
                        // An empty result, or a first value equal to Utils.c_NA, blocks the write.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == Utils.c_NA)
                        {
                            throw new Exception("Critical ERROR! No Data Available for Underlying User.");
                        }
                    }
                }
            }
            return D;
        }

        public static async System.Threading.Tasks.Task<List<TripPassengers>> TripPassengers(int EntryID)
        {
            // EntryID is bound as a SqlParameter rather than concatenated. Unlike the TripTicket
            // lookup, no IsDeleted condition is applied.
            return DTO.TripPassengers(await Utils.V("SELECT * FROM tbTripPassengers WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
