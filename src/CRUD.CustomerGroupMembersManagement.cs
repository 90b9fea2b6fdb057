/*
 * Reads, checks, updates and deletes customer-group-member management rows. The read overloads
 * build query text from the model's ALL pager, a direct EntryID lookup, or filter text checked by
 * IsFilterCondition, and map the reader through DTO.CustomerGroupMembersManagement.
 * CustomerGroupMembersManagementCurrent loads the stored row and checks its row version and branch
 * access. Both the edit overload and the delete method call it after
 * BusinessLogic.ValidateBeforePost and before writing. The edit sends only changed columns to
 * Utils.K; the delete passes an EntryID condition to Utils.M.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Default listing: an empty search with the default page number and page size.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement()
        {
            string SQL = ErpWeb.Services.Models.CustomerGroupMembersManagement.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault);
            return DTO.CustomerGroupMembersManagement(await ErpWeb.Services.MyCode.Utils.V(SQL));
        }

        /// <summary>
        /// EntryID is formatted with the invariant culture and concatenated into the query; an id
        /// with no row gives an empty list.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(int EntryID)
        {
            return DTO.CustomerGroupMembersManagement(await ErpWeb.Services.MyCode.Utils.V("select * from tbCustomerGroupMembersManagement where EntryID = " + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// RPP falls back to 25 rows per page when it is omitted.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(string Search, int Page, int RPP = 25)
        {
            return DTO.CustomerGroupMembersManagement(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerGroupMembersManagement.ALL(Search, Page, RPP)));
        }

        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(string StaffFK, string DepartmentFK, string DateString)
        {
            int i;
            DateTime xtra;

            // Empty text skips the check; any other text must parse as an int (or as a date for
            // DateString), or the method throws before querying.
            if (StaffFK.ToLower() != "" && !int.TryParse(StaffFK, out i)) throw new Exception("Invalid StaffFK");
            if (DepartmentFK.ToLower() != "" && !int.TryParse(DepartmentFK, out i)) throw new Exception("Invalid DepartmentFK");
            if (DateString.ToLower() != "" && !DateTime.TryParse(DateString, out xtra)) throw new Exception("Invalid DateString");

            SqlDataReader myreader = await ErpWeb.Services.MyCode.Utils.V("select * from Table xmlns:json=\"http://james.newtonking.com/projects/json\">  where (IsNull(StaffFK,0)=" + StaffFK +
                " or IsNull(DepartmentFK,0)=" + DepartmentFK + " or IsNull(DateStarted,'')='" + DateString); return DTO.CustomerGroupMembersManagement(myreader);
        }

        /// <summary>
        /// Filter must pass IsFilterCondition and is then appended unchanged after the paged query.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(string Search, int Page, int RPP, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            return DTO.CustomerGroupMembersManagement(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerGroupMembersManagement.ALL(  Search ,   Page,   RPP) + Filter));
        }

        /// <summary>
        /// Adds the validated Where condition and excludes the given EntryID; for example, EntryID
        /// 7 appends " and EntryID&lt;&gt;7", so the result holds only other rows that match Where.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(string Search, string Where, int EntryID, int Page, int RPP)
        {
            if (!IsFilterCondition(Where)) throw new Exception("Invalid filter");
            return DTO.CustomerGroupMembersManagement(await ErpWeb.Services.MyCode.Utils.V(ErpWeb.Services.Models.CustomerGroupMembersManagement.ALL( Search ,   Page,  RPP) + " and " + Where + @" and EntryID<>" + EntryID.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Returns the stored row only if exactly one exists for the EntryID and its SysRowVersion
        /// equals the caller's; otherwise it throws. When UpdatedBy and the stored CreatedBy are
        /// both set and differ, branch access checks follow.
        /// </summary>
        public static async Task<CustomerGroupMembersManagement> CustomerGroupMembersManagementCurrent(CustomerGroupMembersManagement CustomerGroupMembersManagement)
        {
            List<CustomerGroupMembersManagement> c = await CRUD.CustomerGroupMembersManagement(CustomerGroupMembersManagement.EntryID);
            if (c == null || c.Count != 1) throw new Exception("Invalid Encrypted Link. You must click the same link as clicked before");
            CustomerGroupMembersManagement current = c[0];
            if (current.SysRowVersion != CustomerGroupMembersManagement.SysRowVersion) throw new Exception("The record has been changed by another user. Reload the record.");
            // Both values must be non-null; a null on either side skips all access checks, and
            // current is returned.
            if ((CustomerGroupMembersManagement.UpdatedBy != null && current.CreatedBy != null) && current.CreatedBy.Value != CustomerGroupMembersManagement.UpdatedBy.Value)
            {
                // An active, undeleted Config row for the updater id ends the checks without an
                // exception.
                List<Config> x = await DTO.Config(" and LocationId=" + CustomerGroupMembersManagement.UpdatedBy.Value.ToString() + " and IsActive=1 and IsDeleted=0");
                if (x == null || x.Count == 0)
                {
                    // Loads the session user joined to Config by session id. The StaffAccess check
                    // runs only if the first row is active and not deleted; otherwise the method
                    // returns current.
                    List<UserData> o = await DTO.UserData(" Select o1.EntryID,o1.DepartmentFK , o1.StaffFK , o1.ReportsToStaffFK , o1.DirectEntry , o1.StaffSuperior , o1.Phone , o1.LocationFk ," +
                                        "o1.IsEmailSubscriber , o1.IsSMSSubscriber from UserData as o1 inner join Config as o2 on o1.EntryID=o2.LocationId  Where IsNull(o1.IsDeleted,0)=0 and IsNull(o1.IsActive,0)=1 and o1.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " and o2.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' and o2.LocationId in (0" +
                                        " , " + current.CreatedBy.Value.ToString() + ") and IsNull(o2.IsActive,0)=" + 1.ToString() + " and IsNull(o2.IsDeleted,0)=" + 1.ToString());
                    if (o != null && o.Count > 0 && o[0].IsActive && !o[0].IsDeleted) {
                        // Looks for an active StaffAccess row linking the updater, as StaffFK, to
                        // the creator id, as LocationFK. A null table, no row, or an EntryID of 0
                        // throws the not-authorized error.
                        DataTable d = await ErpWeb.Services.MyCode.Utils.GetDTAsync("Select top 1 EntryID from StaffAccess where StaffFK=" + CustomerGroupMembersManagement.UpdatedBy.Value.ToString() +
                            " and LocationFK=" + current.CreatedBy.Value.ToString() + " and IsNull(IsActive,0)=1 and IsNull(IsDeleted,0)=0 ", false, "", "");
                        if (d == null || d.Rows.Count == 0 || d.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("You are not Authorized to Deal with this Record. You can only change your branches");
                        }
                        d = null;
                    }
                    o = null;
                }
                x = null;
            }
            return current;
        }

        /// <summary>
        /// Validates for delete, then runs the Current check, so a stale row version or missing
        /// access throws before any delete is sent.
        /// </summary>
        public static async Task<int> CustomerGroupMembersManagementDelete(CustomerGroupMembersManagement CustomerGroupMembersManagement)
        {
            await BusinessLogic.ValidateBeforePost(CustomerGroupMembersManagement, Utils.CrudAction.Delete);
            string SQL = "";
            string pks = "";
            CustomerGroupMembersManagement database = await CRUD.CustomerGroupMembersManagementCurrent(CustomerGroupMembersManagement);
            pks = CustomerGroupMembersManagement.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(pks)) pks = "";

            // Builds " AND EntryID =  n"; Substring(5) drops the leading " AND ", so for EntryID
            // 42 Utils.M receives "EntryID =  42" with any semicolons removed. The return value is
            // the count Utils.M reports.
            SQL += (" AND EntryID =  "  + pks);
            return await ErpWeb.Services.MyCode.Utils.M("tblCustomerGroupMembersManagement", SQL.Substring(5).Replace(";",""));
        }
        
        /// <summary>
        /// Validates for edit and loads the stored row through the Current check, then builds a SET
        /// list holding only the columns whose values changed.
        /// </summary>
        public static async Task<List<CustomerGroupMembersManagement>> CustomerGroupMembersManagement(CustomerGroupMembersManagement CustomerGroupMembersManagement)
        {
            await BusinessLogic.ValidateBeforePost(CustomerGroupMembersManagement, Utils.CrudAction.Edit);

            string compare = "";
            string SQL = "";
            string get1 = "";
            string get2 = "";
            CustomerGroupMembersManagement database = await CRUD.CustomerGroupMembersManagementCurrent(CustomerGroupMembersManagement);

            // The condition is EntryID=<id>; it is passed whole, since Substring(0) keeps every
            // character, with semicolons removed.
            get1 = Utils.valNull(CustomerGroupMembersManagement.EntryID.ToString(CultureInfo.InvariantCulture), true);
            SQL += "EntryID=" + get1;

            // Both the incoming and the stored value go through the same conversion before
            // comparing. For example, DepartmentFK 3 against a stored 3 adds nothing, while 3
            // against 5 adds " , DepartmentFK=3".
            get1 = Utils.valNull(CustomerGroupMembersManagement.CustomerGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
            get2 = Utils.valNull(database.CustomerGroupMembersFK.ToString(CultureInfo.InvariantCulture), true);
            if (get1 != get2) compare += " , CustomerGroupMembersFK=" + get1;

            get1 = Utils.valNull(CustomerGroupMembersManagement.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            get2 = Utils.valNull(database.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            if (get1 != get2) compare += " , DepartmentFK=" + get1;

            get1 = Utils.valNull(Utils.ToDateString(CustomerGroupMembersManagement.DateStarted));
            get2 = Utils.valNull(Utils.ToDateString(database.DateStarted));
            if (get1 != get2) compare += " , DateStarted=" + get1;

            get1 = Utils.valNull(Utils.ToDateString(CustomerGroupMembersManagement.DateStopped));
            get2 = Utils.valNull(Utils.ToDateString(database.DateStopped));
            if (get1 != get2) compare += " , DateStopped=" + get1;

            get1 = Utils.valNull(CustomerGroupMembersManagement.UpdatedBy.ToString(), true);
            get2 = Utils.valNull(database.UpdatedBy.ToString(), true);
            if (get1 != get2) compare += " , UpdatedBy=" + get1;

            get1 = Utils.valNull(Utils.ToDateString(CustomerGroupMembersManagement.UpdatedOn));
            get2 = Utils.valNull(Utils.ToDateString(database.UpdatedOn));
            if (get1 != get2) compare += " , UpdatedOn=" + get1;

            get1 = Utils.valNull(CustomerGroupMembersManagement.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            get2 = Utils.valNull(database.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (get1 != get2) compare += " , IsDeleted=" + get1;



            // When nothing differs, no update is sent and the method returns null rather than an
            // empty list.
            if (compare == "") return null;

            // compare starts with " , ", and Substring(2) drops " ,"; for example, the changes " ,
            // DepartmentFK=3 , DateStarted=x" become " DepartmentFK=3 , DateStarted=x".
            SqlDataReader dr = await Utils.K("tblCustomerGroupMembersManagement", compare.Substring(2), SQL.Substring(0).Replace(";", ""));
            return DTO.CustomerGroupMembersManagement(dr);
        }
    }
}
