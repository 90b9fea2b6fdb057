/*
 * Updates, deletes and reads MdaCustomer records, by id, name or page. ValidateCustomerRecord is
 * the shared gate that PutCustomer and DeleteCustomer call after BusinessLogic.ValidateBeforePost.
 * It throws on a missing row, a changed row version or a refused edit of another user's record.
 * PutCustomer writes only the fields that differ from the stored row, and skips the write when
 * none do.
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
        /// Returns the stored row only when exactly one exists for EntryID and its SysRowVersion
        /// equals the submitted one. The returned copy is what PutCustomer compares the submitted
        /// values against.
        /// </summary>
        private static async Task<MdaCustomer> ValidateCustomerRecord(MdaCustomer customer)
        {
            //find the existing data and compare with the submitted data
            List<MdaCustomer> exists;
            exists = await MdaCustomer(customer.EntryID);
            if (exists==null || exists.Count !=1)
            {
                throw (new Exception("Infor error there is no distict record to update."));
            }

            MdaCustomer currRecordInDb = exists[0];

            //validate sysrowversion
            if (currRecordInDb.SysRowVersion != customer.SysRowVersion)
            {
                throw new Exception("Infor error another user modified the saved record. You will have to reload this data to perform any update or refresh.");
            }

            //this user has modified another user's record
            if (customer.UpdatedBy!=null && currRecordInDb.CreatedBy!=null && currRecordInDb.CreatedBy.Value !=customer.UpdatedBy.Value)
            {
                // These checks run only when both ids are set and differ. Any config row returned
                // for the updater ends them and allows the edit.
                List<Config> configs = await DTO.Config("EntryID=" + customer.UpdatedBy.Value.ToString()+ " AND ForeignFK=1");
                if (configs == null || configs.Count == 0)
                {
                    List<UserData> userdata = await DTO.UserData("&usr=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "&sid=" + Utils.GetSessionValue(Sessions.SessionID, "")
                                                     + "&txtEntryID=" + currRecordInDb.CreatedBy.Value.ToString()
                                                     + "&forceTable=1"
                                                     + "&fKLoad=1");

                    // The view query runs only for a first user row that is active and not
                    // deleted; otherwise the edit is allowed.
                    if ((userdata!=null && userdata.Count>0) && (userdata[0].IsActive && !userdata[0].IsDeleted))
                    {
                        DataTable dt = await Utils.GetDTAsync("Select top 1 ReportsToUserFK from viw_Administrative_User where EntryID=" + customer.UpdatedBy.Value.ToString() + " AND ReportsToUserFK=" + currRecordInDb.CreatedBy.Value.ToString() + " Order By EntryID", false, "", "");
                        // The edit is refused when the view returns no row for this updater and
                        // creator pair, or the value read is '1'.
                        if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "1")
                        {
                            throw new Exception("You don't have permission to update other users bank records.");
                        }
                        dt = null;
                    }
                    userdata = null;
                }
                configs = null;
            }

            return currRecordInDb;
        }

        /// <summary>
        /// old holds the submitted value and _new the stored one; a field enters sql as 'column =
        /// submitted value' only when the two differ. Example: CustomerName changed from A to B
        /// alone yields ', CustomerName = …B…', trimmed by Substring(2). With no differences sql
        /// stays empty, and the method returns null without writing.
        /// </summary>
        private static async Task<List<MdaCustomer>> PutCustomer(MdaCustomer customer)
        {
            await BusinessLogic.ValidateBeforePost(customer, Utils.CrudAction.Edit);

            string sql = "";
            string where = "";
            string old = "";
            string _new = "";

            //find the existing data and compare with the submitted data
            MdaCustomer existing = await ValidateCustomerRecord(customer);

            // The EntryID condition is built first, reusing old; Substring(5) later strips its
            // leading ' AND '.
            old = Utils.valNull(customer.EntryID.ToString(CultureInfo.InvariantCulture), true);
            where = where + " AND EntryID = " + old;

            old = Utils.valNull(customer.CustomerName); _new = Utils.valNull(existing.CustomerName); if (old != _new) { sql = sql + ", CustomerName = " + old; }
            old = Utils.valNull(customer.CustomerFK.ToString(), true); _new = Utils.valNull(existing.CustomerFK.ToString(), true); if (old != _new) { sql = sql + ", CustomerFK = " + old; }
            old = Utils.valNull(customer.UpdatedBy.ToString(), true); _new = Utils.valNull(existing.UpdatedBy.ToString(), true); if (old != _new) { sql = sql + ", UpdatedBy = " + old; }
            old = Utils.valNull(Utils.ToDateString(customer.UpdatedOn)); _new = Utils.valNull(Utils.ToDateString(existing.UpdatedOn)); if (old != _new) { sql = sql + ", UpdatedOn = " + old; }
            old = Utils.valNull(customer.IsDeleted.ToString(CultureInfo.InvariantCulture), true); _new = Utils.valNull(existing.IsDeleted.ToString(CultureInfo.InvariantCulture), true); if (old != _new) { sql = sql + ", IsDeleted = " + old; }

            if (sql == "")
            {
                return null;
            }
            else
            {
                SqlDataReader dr = await Utils.K("viw_Customer", sql.Substring(2), where.Substring(5).Replace("viw_Customer", "viw_Customer"));
                return DTO.MdaCustomer(dr);
            }
        }

        private static async Task<int> DeleteCustomer(MdaCustomer customer)
        {
            // Deletion goes ahead only after validation and ValidateCustomerRecord succeed. A
            // stale copy or refused access throws before M is called with the EntryID condition.
            await BusinessLogic.ValidateBeforePost(customer, Utils.CrudAction.Delete);

            string sql = "";
            string vals = "";

            //make sure the record exists and was not changed by another user
            await ValidateCustomerRecord(customer);

            //assign the identity for delete
            vals = customer.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(vals)) { vals = "NULL"; }
            sql = sql + " AND EntryID = " + vals;

            return await Utils.M("viw_Customer", sql.Substring(5).Replace("viw_Customer","viw_Customer"));
        }

        public static async Task<List<MdaCustomer>> MdaCustomer()
        {
            //return the first 25 records in the search
            SqlDataReader dr = await Utils.V(Models.MdaCustomer.ALL("",1,25));
            return DTO.MdaCustomer(dr);
        }
        public static async Task<List<MdaCustomer>> MdaCustomer(int EntryID)
        {
            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbMdaCustomer WHERE EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MdaCustomer(dr);
        }
        public static async Task<List<MdaCustomer>> MdaCustomer(string s)
        {
            // Any input longer than 250 characters throws. The text goes through
            // Utils.SingleQuotesExceptNull into the LIKE unchanged, so any wildcards must come
            // from the caller.
            if (s.ToLower() != "select" && s.Length > 250)
            {
                throw (new Exception("Invalid input: please contact support."));
            }

            SqlDataReader dr = await Utils.V("SELECT * FROM dbo.tbMdaCustomer Where CustomerName LIKE " + Utils.SingleQuotesExceptNull(s));
            return DTO.MdaCustomer(dr);
        }

        public static async Task<List<MdaCustomer>> MdaCustomer(string s, int From, int BLOCKSIZE)
        {
            SqlDataReader dr = await Utils.V(Models.MdaCustomer.ALL(s, From, BLOCKSIZE));
            return DTO.MdaCustomer(dr);
        }

        public static async Task<List<MdaCustomer>> MdaCustomer(string s, string fieldName, int fieldValue, int From, int BLOCKSIZE)
        {
            // fieldName must pass IsColumnName before it is spliced in. It joins ALL's text with '
            // AND ' and is compared to the invariant-formatted value.
            if (!IsColumnName(fieldName)) throw new ArgumentException("Invalid column name.", nameof(fieldName));
            SqlDataReader dr = await Utils.V(Models.MdaCustomer.ALL(s, From, BLOCKSIZE) + " AND " + fieldName + " = " + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.MdaCustomer(dr);
        }

        public static async Task<List<MdaCustomer>> MdaCustomer(string s, int From, int BLOCKSIZE, string sqlorderby)
        {
            // sqlorderby must pass IsFilterCondition and is appended straight after ALL's text,
            // with no separator added.
            if (!IsFilterCondition(sqlorderby)) throw new Exception("Invalid filter");
            SqlDataReader dr = await Utils.V(Models.MdaCustomer.ALL(s, From, BLOCKSIZE) + sqlorderby);
            return DTO.MdaCustomer(dr);
        }
    }
}
