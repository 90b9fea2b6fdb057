/*
 * Deletes, reads and inserts rows for officer designations and other expenses. Put validates the
 * designation and runs the OfficerDesignation(c) guard. The guard reloads the stored row, demands
 * exactly one row with the same SysRowVersion, and checks the editor's rights when the editor is
 * not the creator; Put then passes an EntryID condition to Utils.M. The read overloads append an
 * id, search text, paging arguments or filter text to SQL from Resource or OfficerDesignation.ALL,
 * and map the reader through DTO.OfficerDesignation. Post builds column, value, assignment and
 * key-condition strings for an OtherExpense and passes them to Utils.I.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {        
        public static async Task<int> Put(OfficerDesignation c)
        {
            // Put is validated as a delete, matching the delete it sends to Utils.M.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            var whereCondition = "";
            var nullCondition = "";

            //Condition
            OfficerDesignation prev = await OfficerDesignation(c);
            // An empty id text becomes null. The guard call just before has already thrown if the
            // row is missing, outdated or not editable.
            nullCondition = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(nullCondition))
                nullCondition = "null";
            whereCondition =
                   whereCondition +
                   " AND EntryID = " + nullCondition
                    ;

            // whereCondition starts with " AND ", so Substring(5) leaves "EntryID = 7" for EntryID
            // 7.
            var rtn = await Utils.M(Resource.Query("OfficerDesignation"), whereCondition.Substring(5).Replace("EntryID", "EntryID"));
            return rtn;
        }

        public static async Task<List<OfficerDesignation>> OfficerDesignation(int OfficerDesignationEntryID)
        {
            // The EntryID text, in invariant culture, is appended directly to Resource.COA().
            var rdr = await Utils.V(Resource.COA() + OfficerDesignationEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.OfficerDesignation(rdr);
        }

        public static async Task<OfficerDesignation> OfficerDesignation(OfficerDesignation c)
        {
            var rtn = await OfficerDesignation(c.EntryID);
            // Anything but exactly one row throws Resource.ObjectModified, and a differing
            // SysRowVersion throws Resource.VersionConflict, so a row changed since it was read is
            // rejected.
            if (rtn == null || rtn.Count != 1)
                throw new Exception(Resource.ObjectModified);
            var prev = rtn[0];
            if (prev.SysRowVersion != c.SysRowVersion)
                throw new Exception(Resource.VersionConflict);
            // These checks run only when both ids are set and differ; a creator editing their own
            // row passes straight through.
            if (c.UpdatedBy.HasValue && prev.CreatedBy.HasValue && prev.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // Config is looked up by a name built from the editor id, so UpdatedBy 12 gives
                // "User_12.cfg". Any result grants access immediately.
                var userDataBeingValidated = await DTO.Config("User_" + c.UpdatedBy.Value.ToString() + ".cfg");
                if (userDataBeingValidated != null && userDataBeingValidated.Count > 0)
                {
                    return prev;
                }

                // The filter matches the session user and session code, passing "null" as the
                // fallback for a missing session value. It also requires the creator's EntryID
                // with IsDeleted 0 and IsActive 1.
                var userDataLogged = await DTO.UserData(
                            "UserName='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") +
                            "' AND Code='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' " +
                            "AND EntryID = " + prev.CreatedBy.Value.ToString() + " " +
                            "AND IsDeleted = " + 0.ToString() + " " +
                            "AND IsActive = " + 1.ToString()
                        );

                if (userDataLogged != null &&
                    userDataLogged.Count > 0 &&
                    userDataLogged[0].IsActive &&
                    !userDataLogged[0].IsDeleted
                )
                {
                    var dt = await Utils.GetDTAsync(
                                 Resource.QLCSingle +
                                 c.UpdatedBy.Value.ToString() +
                                 Resource.QLCSingle2 +
                                 prev.CreatedBy.Value.ToString() +
                                 Resource.QLCSingle3, false, "", "");

                    // An empty table or a first cell of "0" means the editor may not change the
                    // creator's data, and throws Resource.UpdatingLockedData.
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception(Resource.UpdatingLockedData);
                    }
                    else
                    {
                        dt = null;
                    }
                }
                userDataBeingValidated = null;
                userDataLogged = null;
            }
            return prev;
        }

        public static async Task<List<OfficerDesignation>> OfficerDesignation()
        {
            // Reads the first page, using the default page number and size and empty take text.
            var rdr = await Utils.V(ErpWeb.Services.Models.OfficerDesignation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.OfficerDesignation(rdr);
        }

        public static async Task<List<OfficerDesignation>> ORDERBYNAME(string searchText)
        {
            // Validations about text
            if (searchText.ToLower() != "null" && searchText.Length > 150)
            {
                // Search text over 150 characters throws Resource.TextTooLong, but the word null
                // in any letter case bypasses the limit.
                throw new Exception(Resource.TextTooLong);
            }
            var rdr = await Utils.V(Resource.QLC40 + Utils.SingleQuotesExceptNull(searchText));
            return DTO.OfficerDesignation(rdr);
        }


        
        public static async Task<List<OfficerDesignation>> OfficerDesignation(string take, int pageNumber, int pageSize)
        {
            var rdr = await Utils.V(ErpWeb.Services.Models.OfficerDesignation.ALL(take, pageNumber, pageSize));
            return DTO.OfficerDesignation(rdr);
        }


        
        public static async Task<List<OfficerDesignation>> OfficerDesignation(string take, int pageNumber, int pageSize, string filters)
        {
            // filters is appended unchanged, so IsFilterCondition must accept it first.
            if (!IsFilterCondition(filters)) throw new Exception("Invalid filter");
            var rdr = await Utils.V(ErpWeb.Services.Models.OfficerDesignation.ALL(take, pageNumber, pageSize) + filters);
            return DTO.OfficerDesignation(rdr);
        }

        public static async Task<List<OfficerDesignation>> OfficerDesignation(string take, string field, int value, int pageNumber, int pageSize)
        {
            // field sits between Resource.QLC51 and Resource.QLC53, and value follows as an
            // invariant-culture int.
            var rdr = await Utils.V(ErpWeb.Services.Models.OfficerDesignation.ALL(take, pageNumber, pageSize) + Resource.QLC51 + field + Resource.QLC53 + value.ToString(CultureInfo.InvariantCulture));
            return DTO.OfficerDesignation(rdr);
        }



        public static async Task<List<OtherExpense>> Post(OtherExpense c)
        {
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Create);


            var columns = "";
            var whereCondition = "";
            var values = "";
            var updateValues = "";
            var nullCondition = "";

            // Every piece starts with ",", which Substring(1) later drops. columns, values and
            // updateValues grow in the same order, so each column lines up with its value and
            // assignment.
            nullCondition = Utils.valNull(c.GLTransFK.ToString(CultureInfo.InvariantCulture), true);
            // GLTransFK, EmployeeFK and JobFK form the key condition. With 10, 2 and 8,
            // Substring(5) leaves "GLTransFK =10 AND EmployeeFK =2 AND JobFK =8".
            whereCondition = whereCondition + " AND GLTransFK =" + nullCondition;
            values = values + "," + nullCondition;
            columns += ",GLTransFK"
                ;
            updateValues = updateValues + ",GLTransFK=" + nullCondition;

            nullCondition = Utils.valNull(c.Amount.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + nullCondition;
            columns += ",Amount"
                ;
            updateValues = updateValues + ",Amount=" + nullCondition;

            nullCondition = Utils.valNull(c.CurrencyFK.ToString(), true);
            values = values + "," + nullCondition;
            columns += ",CurrencyFK"
                ;
            updateValues = updateValues + ",CurrencyFK=" + nullCondition;

            nullCondition = Utils.valNull(c.EmployeeFK.ToString(CultureInfo.InvariantCulture), true);
            whereCondition = whereCondition + " AND EmployeeFK =" + nullCondition;
            values = values + "," + nullCondition;
            columns += ",EmployeeFK"
                ;
            updateValues = updateValues + ",EmployeeFK=" + nullCondition;

            nullCondition = Utils.valNull(c.SupplierFK.ToString(CultureInfo.InvariantCulture), true);
            values = values + "," + nullCondition;
            columns += ",SupplierFK"
                ;
            updateValues = updateValues + ",SupplierFK=" + nullCondition;

            // SupplierRef and Notes go through valNull without the second argument, unlike the
            // numeric fields.
            nullCondition = Utils.valNull(c.SupplierRef);
            values = values + "," + nullCondition;
            columns += ",SupplierRef"
                ;
            updateValues = updateValues + ",SupplierRef=" + nullCondition;

            nullCondition = Utils.valNull(c.JobFK.ToString(CultureInfo.InvariantCulture), true);
            whereCondition = whereCondition + " AND JobFK =" + nullCondition;
            values = values + "," + nullCondition;
            columns += ",JobFK"
                ;
            updateValues = updateValues + ",JobFK=" + nullCondition;

            nullCondition = Utils.valNull(c.Notes);
            values = values + "," + nullCondition;
            columns += ",Notes"
                ;
            updateValues = updateValues + ",Notes=" + nullCondition;

            nullCondition = Utils.valNull(c.CreatedBy.ToString(), true);
            values = values + "," + nullCondition;
            columns += ",CreatedBy"
                ;
            updateValues = updateValues + ",CreatedBy=" + nullCondition;

            nullCondition = Utils.valNull(c.CreatedOn.ToDateString());
            values = values + "," + nullCondition;
            columns += ",CreatedOn"
                ;
            updateValues = updateValues + ",CreatedOn=" + nullCondition;

            // LocationFK and OfficerFK are always written as null and IsDeleted as 0, whatever c
            // holds.
            nullCondition = "null";
            values = values + "," + nullCondition;
            columns += ",LocationFK"
                ;
            updateValues = updateValues + ",LocationFK=" + nullCondition;

            nullCondition = "null";
            values = values + "," + nullCondition;
            columns += ",OfficerFK"
                ;
            updateValues = updateValues + ",OfficerFK=" + nullCondition;

            nullCondition = "0";
            values = values + "," + nullCondition;
            columns += ",IsDeleted"
                ;
            updateValues = updateValues + ",IsDeleted=" + nullCondition;

            var rdr = await Utils.I(Resource.OtherExpense, columns.Substring(1), values.Substring(1), updateValues.Substring(1), whereCondition.Substring(5).Replace("EntryID", "OtherExpense.EntryID"));
            return DTO.OtherExpense(rdr);
        }

    }
}
