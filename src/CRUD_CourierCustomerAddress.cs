/*
 * Reads and writes rows of the CRWECourierCustomerAddress table, plus a paged read of courier
 * customers, by building SQL text and turning the returned reader into lists through DTO. Create,
 * update and delete each run BusinessLogic.ValidateBeforePost first. Update and delete then call
 * GetOldRecord, which reloads the stored row by EntryID, rejects it when SysRowVersion has changed
 * and checks whether the caller may change another user's row. Create sends every column together
 * with a match condition on its three key columns. Update sends only the columns whose formatted
 * value differs from the stored row, and delete sends only the EntryID condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<CourierCustomer>> CourierCustomer(string UITextboxID, int index, int pagesize, string orderBy)
        {
            // The orderBy text is appended unchanged after the generated query, which is why it
            // must pass IsFilterCondition first; a rejected value throws before any query runs.
            if (!IsFilterCondition(orderBy)) throw new Exception("Invalid filter");
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.CourierCustomer.ALL(UITextboxID,
                                                                               index,
                                                                               pagesize) + orderBy);

            List<CourierCustomer> o = DTO.CourierCustomer(r);
            return o;
        }

        //-------------------------------------------------------
        // CRUD CourierCustomerAddress
        //-------------------------------------------------------

        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress()
        {
            // Passes empty search text with the default page number and page size from Utils.
            System.Data.SqlClient.SqlDataReader r = await Utils.V(Models.CourierCustomerAddress.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<CourierCustomerAddress> o = DTO.CourierCustomerAddress(r);
            return o;
        }

        public static async Task<List<CourierCustomerAddress>> CourierCustomerAddress(int CourierCustomerAddressFK)
        {
            // Despite the parameter name, this matches the EntryID column. The integer is
            // formatted with the invariant culture so the literal carries no culture-specific
            // formatting. GetOldRecord treats any result other than exactly one row as not found.
            System.Data.SqlClient.SqlDataReader r = await Utils.V("select CRWECourierCustomerAddress.* from CRWECourierCustomerAddress WHERE EntryID = " + CourierCustomerAddressFK.ToString(CultureInfo.InvariantCulture));
            List<CourierCustomerAddress> o = DTO.CourierCustomerAddress(r);
            return o;
        }

        public static async Task<List<CourierCustomerAddress>> CreateCourierCustomerAddress(CourierCustomerAddress o)
        {
            // validate and clean up the row

            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Create);

            // construct Sql

            string colNames = "";
            // Each column appends a leading comma, or " AND ", to these buffers, and the first
            // separator is cut off later with Substring. The where buffer collects the three key
            // columns as a match condition, qVals and colNames form the insert lists, and
            // colNValue holds the same columns as name=value pairs.
            string where = "";
            string v = "";
            string qVals = "";
            string colNValue = "";

            v = Utils.valNull(o.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND CourierCustomerFK=" + v;
            qVals += "," + v;
            colNames += ",CourierCustomerFK";
            colNValue += ",CourierCustomerFK" + "=" + v;

            v = Utils.valNull(o.CourierAddressFK.ToString(CultureInfo.InvariantCulture), true);
            where += " AND CourierAddressFK=" + v;
            qVals += "," + v;
            colNames += ",CourierAddressFK";
            colNValue += ",CourierAddressFK" + "=" + v;

            v = Utils.valNull(o.BelongsTo.ToString(CultureInfo.InvariantCulture), true);
            where += " AND BelongsTo=" + v;
            qVals += "," + v;
            colNames += ",BelongsTo";
            colNValue += ",BelongsTo" + "=" + v;

            v = Utils.valNull(o.CreatedBy.ToString(), true);
            qVals += "," + v;
            colNames += ",CreatedBy";
            colNValue += ",CreatedBy" + "=" + v;

            v = Utils.valNull(Utils.ToDateString(o.CreatedOn));
            qVals += "," + v;
            colNames += ",CreatedOn";
            colNValue += ",CreatedOn" + "=" + v;

            // A new row always starts with UpdatedBy and UpdatedOn set to SQL null and IsDeleted
            // set to 0, whatever the incoming object holds.
            v = "null";
            qVals += "," + v;
            colNames += ",UpdatedBy";
            colNValue += ",UpdatedBy" + "=" + v;

            v = "null";
            qVals += "," + v;
            colNames += ",UpdatedOn";
            colNValue += ",UpdatedOn" + "=" + v;

            v = "0";
            qVals += "," + v;
            colNames += ",IsDeleted";
            colNValue += ",IsDeleted" + "=" + v;

            v = Utils.valNull(o.AddressType);
            qVals += "," + v;
            colNames += ",AddressType";
            colNValue += ",AddressType" + "=" + v;

            v = Utils.valNull(Utils.ToDateString(o.DateStopped));
            qVals += "," + v;
            colNames += ",DateStopped";
            colNValue += ",DateStopped" + "=" + v;

            // Substring(1) drops each list's leading comma and Substring(5) drops the
            // five-character " AND ". With keys formatted as 7, 12 and 1, the condition becomes
            // "CourierCustomerFK=7 AND CourierAddressFK=12 AND BelongsTo=1", and any __d_bq__
            // marker is turned back into a single quote.
            System.Data.SqlClient.SqlDataReader r =
                await Utils.I($"CRWECourierCustomerAddress", colNames.Substring(1), qVals.Substring(1), colNValue.Substring(1), where.Substring(5).Replace("__d_bq__", "'"));
            List<CourierCustomerAddress> lst = DTO.CourierCustomerAddress(r);
            return lst;
        }

        public static async Task<List<CourierCustomerAddress>> UpdateCourierCustomerAddress(CourierCustomerAddress o2)
        {
            // validate and clean up the row
            await BusinessLogic.ValidateBeforePost(o2, Utils.CrudAction.Edit);

            // retrieve old row and compare the two rows

            CourierCustomerAddress o = await GetOldRecord(o2);
            CourierCustomerAddress o1 = o;
            o = null;
            string where = "";
            string colNValue = "";
            string v = "";
            string v2 = "";
            // EntryID only builds the condition and is never written back.
            v = Utils.valNull(o2.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where += " AND EntryID=" + v;

            // New and stored values are formatted the same way and compared as strings, and only
            // columns that differ are added. A CourierCustomerFK changed from 5 to 6 adds
            // ",CourierCustomerFK=6", while unchanged columns stay out of the statement. CreatedBy
            // and CreatedOn are not compared, so an update never changes them.
            v = Utils.valNull(o2.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(o1.CourierCustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) colNValue += ",CourierCustomerFK" + "=" + v;

            v = Utils.valNull(o2.CourierAddressFK.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(o1.CourierAddressFK.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) colNValue += ",CourierAddressFK" + "=" + v;

            v = Utils.valNull(o2.BelongsTo.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(o1.BelongsTo.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) colNValue += ",BelongsTo" + "=" + v;
            v = Utils.valNull(o2.UpdatedBy.ToString(), true);
            v2 = Utils.valNull(o1.UpdatedBy.ToString(), true);
            if (v != v2) colNValue += ",UpdatedBy" + "=" + v;

            v = Utils.valNull(Utils.ToDateString(o2.UpdatedOn));
            v2 = Utils.valNull(Utils.ToDateString(o1.UpdatedOn));
            if (v != v2) colNValue += ",UpdatedOn" + "=" + v;

            v = Utils.valNull(o2.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            v2 = Utils.valNull(o1.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (v != v2) colNValue += ",IsDeleted" + "=" + v;

            v = Utils.valNull(o2.AddressType);
            v2 = Utils.valNull(o1.AddressType);
            if (v != v2) colNValue += ",AddressType" + "=" + v;

            v = Utils.valNull(Utils.ToDateString(o2.DateStopped));
            v2 = Utils.valNull(Utils.ToDateString(o1.DateStopped));
            if (v != v2) colNValue += ",DateStopped" + "=" + v;
            // When nothing differs, no statement is sent and null is returned rather than an empty
            // list, so callers must handle null.
            if (colNValue == "") return null;
            // The condition is trimmed the same way as in create, giving for example "EntryID=42".
            System.Data.SqlClient.SqlDataReader r = await Utils.K($"CRWECourierCustomerAddress", colNValue.Substring(1), where.Substring(5).Replace("__d_bq__", "'"));
            List<CourierCustomerAddress> lst = DTO.CourierCustomerAddress(r);
            return lst;
        }

        //----------------------------------------------------------------

        public static async Task<int> DeleteCourierCustomerAddress(CourierCustomerAddress o)
        {
            // validate and clean up the row

            await BusinessLogic.ValidateBeforePost(o, Utils.CrudAction.Delete);

            // retrieve old row and compare the two rows

            CourierCustomerAddress o1 = await GetOldRecord(o);

            // The reload above is kept only for its checks. It throws when the row is gone, when
            // its SysRowVersion differs or when the rights check fails, and its result is not used
            // afterwards.
            string primaryKey = o.EntryID.ToString(CultureInfo.InvariantCulture);
            if (String.IsNullOrEmpty(primaryKey)) primaryKey = "";
            string where = "";
            where += " AND EntryID=" + primaryKey;

            // The condition is trimmed as in create and update, and the resulting int is handed
            // straight back to the caller.
            return await Utils.M($"CRWECourierCustomerAddress", where.Substring(5).Replace("__d_bq__", "'"));
        }
        //------------------------------------------------------------------

        public static async Task<CourierCustomerAddress> GetOldRecord(CourierCustomerAddress o)
        {
            // Reloads the row by EntryID through the single-row read; zero rows and more than one
            // row both count as not found.
            List<CourierCustomerAddress> lst = await ErpWeb.Services.Models.CRUD.CourierCustomerAddress(o.EntryID);
            if ((lst != null && lst.Count == 1) == false) throw new System.Exception("Record not found. Please refresh.");
            CourierCustomerAddress o2 = lst[0];

            // Optimistic concurrency: the caller's SysRowVersion must equal the stored one, so a
            // row changed since it was loaded is rejected.
            if (o2.SysRowVersion != o.SysRowVersion) throw new System.Exception("Record has been modified since last load. Please refresh data.");
            // The rights checks run only when both the caller's UpdatedBy and the stored CreatedBy
            // are set and differ. Editing one's own row, or a row where either value is null, goes
            // straight to returning the stored row.
            if (o.UpdatedBy != null && o2.CreatedBy != null && o2.CreatedBy.Value != o.UpdatedBy.Value)
            {
                // only users with administrator's priviledge can modify other users records
                var lst3 = await DTO.Config("UserID = " + o.UpdatedBy.Value.ToString() + " and Config='AdminOverride'");
                // Any Config row marking AdminOverride for the updating user ends the checks and
                // allows the change.
                if (lst3 != null && lst3.Count > 0) return o2;
                var lst2 = await DTO.UserData(
                    "SELECT *, CAST(CASE WHEN EXISTS(SELECT UserID FROM Users WHERE SessionID = '" +
                    Utils.GetSessionValue(Sessions.UserEntryID, "") + "' AND SessionID = '" +
                    Utils.GetSessionValue(Sessions.SessionID, "") + "' AND Active= 1 AND (UserID=" + o2.CreatedBy.Value.ToString() + " OR 1=1) ) THEN 1 ELSE 0 END AS BIT) AS allow FROM UserData WHERE UserDataID=" + 1.ToString() + " AND UserID=" + 1.ToString());
                // The Users query runs only when this UserData row exists, is active and is not
                // deleted; otherwise the stored row is returned without it.
                if (lst2 != null && lst2.Count > 0 && lst2[0].IsActive && !lst2[0].IsDeleted)
                {
                    System.Data.DataTable dt = await Utils.GetDTAsync("SELECT 1 AS R, * FROM Users WHERE UserID=" + o.UpdatedBy.Value.ToString() + " AND SessionID = " + o2.CreatedBy.Value.ToString() + " AND Active= 1", false, "", "");
                    // A null table, no rows, or a first column reading "0" refuses the edit with
                    // an exception.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new System.Exception("User has no rights to modify other users records.");
                    }
                    else dt = null;
                }
                lst3 = null;
                lst2 = null;
            }
            // The stored row goes back to the caller, so that update can compare each column
            // against it.
            return o2;
        }
    }

}
