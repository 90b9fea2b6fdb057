/*
 * Data-access helpers for VehiclePlateNumberAppnProcessingException rows, built on string commands
 * sent through Utils.V, Utils.K and Utils.M. DTO turns each resulting SqlDataReader into a typed
 * list. The read overloads differ only in the command string: default paging, one EntryID, a view
 * with page and size, three column filters, or a sorted page. Edit and Delete first run
 * BusinessLogic.ValidateBeforePost and then Write, which reloads the stored row and enforces the
 * row-version and employee-ownership checks. Edit then sends only the columns whose values differ
 * from the stored row.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.Sql;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using System.Reflection.Emit;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Reads the default view with the default page number and page size from Utils.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException()
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException(int EntryID)
        {
            // The read command selects a single row by key; Write expects this to return exactly
            // one row.
            SqlDataReader dr = await Utils.V("scope:VehiclePlateNumberAppnProcessingException,method:read,EntryID:" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }

        public static async Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException(string ViewName, int PageIndex, int RecordsPerPage)
        {
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingException.ALL(ViewName, PageIndex, RecordsPerPage));
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }
        /// <summary>
        /// Each argument must be the literal "null" (in any case) or parse as the expected type.
        /// For example, "12" passes the integer check and "abc" throws. A C# null argument fails at
        /// ToLower before any query is sent.
        /// </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException(string VehiclePlateNumberAppnFK, string ExceptionTypeFK, string DateRaised)
        {
            if (VehiclePlateNumberAppnFK.ToLower() != "null" && !int.TryParse(VehiclePlateNumberAppnFK, out int x))
            {
                throw new Exception("field 'VehiclePlateNumberAppnFK' not numeric");
            }
            if (ExceptionTypeFK.ToLower() != "null" && !int.TryParse(ExceptionTypeFK, out x))
            {
                throw new Exception("field 'ExceptionTypeFK' not numeric");
            }
            if (DateRaised.ToLower() != "null" && !DateTime.TryParse(DateRaised, out DateTime dt))
            {
                throw new Exception("field 'DateRaised' not a date");
            }
            // Validated values are put into the filter clauses as the caller passed them, so
            // "null" goes through as text.
            SqlDataReader dr = await Utils.V("scope:VehiclePlateNumberAppnProcessingException,method:read,filter:VehiclePlateNumberAppnFK=" + VehiclePlateNumberAppnFK + ",filter1:ExceptionTypeFK=" + ExceptionTypeFK + ",filter2:DateRaised=" + DateRaised);
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> VehiclePlateNumberAppnProcessingException(string ViewName, string sortCol, int sortDir, int PageIndex, int RecordsPerPage)
        {
            // Sort column and direction are appended to the paged query built by ALL.
            SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.VehiclePlateNumberAppnProcessingException.ALL(ViewName, PageIndex, RecordsPerPage) + ",Sort:" + sortCol + ",Dir:" + sortDir.ToString(CultureInfo.InvariantCulture));
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }

        /// <summary> UPDATE VehiclePlateNumberAppnProcessingException </summary>
        public static async Task<List<VehiclePlateNumberAppnProcessingException>> Edit(VehiclePlateNumberAppnProcessingException c)
        {
            // Validation runs before any read, so a rejected edit never touches the stored row.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Edit);

            string COLcsv = "";
            string VALUEcsv = "";
            string oldVal = "", newVal = "";
            // Write reloads the stored row and throws on a missing row, a row-version mismatch or
            // a failed ownership check. Its return value is the baseline that each column is
            // compared against.
            VehiclePlateNumberAppnProcessingException oldData = await Write(c);

            // EntryID only identifies the row in VALUEcsv; it is never compared, so it alone
            // cannot make an edit count as a change.
            oldVal = Utils.valNull(c.EntryID.ToString(CultureInfo.InvariantCulture), true);
            VALUEcsv += ",EntryID:" + oldVal;

            oldVal = Utils.valNull(c.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(oldData.VehiclePlateNumberAppnFK.ToString(CultureInfo.InvariantCulture), true);
            // When the incoming value differs from the stored one, the column name and the
            // incoming value are added to COLcsv.
            if (oldVal != newVal) COLcsv += ", 'VehiclePlateNumberAppnFK:', VehiclePlateNumberAppnFK" + oldVal;

            oldVal = Utils.valNull(c.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(oldData.ExceptionTypeFK.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) COLcsv += ", 'ExceptionTypeFK:', ExceptionTypeFK" + oldVal;

            oldVal = Utils.valNull(Utils.ToDateString(c.DateRaised));
            newVal = Utils.valNull(Utils.ToDateString(oldData.DateRaised));
            if (oldVal != newVal) COLcsv += ", 'DateRaised:', DateRaised" + oldVal;

            oldVal = Utils.valNull(Utils.ToDateString(c.DateResolved));
            newVal = Utils.valNull(Utils.ToDateString(oldData.DateResolved));
            if (oldVal != newVal) COLcsv += ", 'DateResolved:', DateResolved" + oldVal;

            oldVal = Utils.valNull(c.ExceptionNotes);
            newVal = Utils.valNull(oldData.ExceptionNotes);
            if (oldVal != newVal) COLcsv += ", 'ExceptionNotes:', ExceptionNotes" + oldVal;

            oldVal = Utils.valNull(c.ResolutionNotes);
            newVal = Utils.valNull(oldData.ResolutionNotes);
            if (oldVal != newVal) COLcsv += ", 'ResolutionNotes:', ResolutionNotes" + oldVal;

            // UpdatedBy is converted with plain ToString, unlike the invariant-culture integer
            // columns above.
            oldVal = Utils.valNull(c.UpdatedBy.ToString(), true);
            newVal = Utils.valNull(oldData.UpdatedBy.ToString(), true);
            if (oldVal != newVal) COLcsv += ", 'UpdatedBy:', UpdatedBy" + oldVal;
            oldVal = Utils.valNull(Utils.ToDateString(c.UpdatedOn));
            newVal = Utils.valNull(Utils.ToDateString(oldData.UpdatedOn));
            if (oldVal != newVal) COLcsv += ", 'UpdatedOn:', UpdatedOn" + oldVal;

            oldVal = Utils.valNull(c.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            newVal = Utils.valNull(oldData.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (oldVal != newVal) COLcsv += ", 'IsDeleted:', IsDeleted" + oldVal;

            // If every compared column matches the stored row, the method returns null instead of
            // a list, so callers must handle null.
            if (COLcsv == "") return null;  // no changes to save         

            // Substring(2) removes the leading ", " of the first change entry. Single quotes in
            // the key string are replaced with ¿ before the update is sent.
            SqlDataReader dr = await Utils.K("VehiclePlateNumberAppnProcessingException", COLcsv.Substring(2), VALUEcsv.Substring(5).Replace("'", "¿"));
            return DTO.VehiclePlateNumberAppnProcessingException(dr);
        }

        /// <summary> DELETE VehiclePlateNumberAppnProcessingException </summary>
        public static async Task<int> Delete(VehiclePlateNumberAppnProcessingException c)
        {
            // Delete is validated with the Delete action, and the ownership checks in Write follow
            // it.
            await BusinessLogic.ValidateBeforePost(c, Utils.CrudAction.Delete);

            string VALUEcsv = "";

            // Write is called only for its checks; any failure throws before Utils.M runs, so
            // nothing is deleted.
            var oldData = await Write(c);

            string strVal = c.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(strVal)) strVal = "null";
            VALUEcsv += ",EntryID:" + strVal;

            // The int returned by Utils.M is passed straight back to the caller.
            var x = await Utils.M("VehiclePlateNumberAppnProcessingException", VALUEcsv.Substring(5).Replace("'", "¿"));

            return x;
        }

        /// <summary> POST VehiclePlateNumberAppnProcessingException </summary>
        public static async Task<VehiclePlateNumberAppnProcessingException> Write(VehiclePlateNumberAppnProcessingException c)
        {
            // Reuses the single-key read overload, so Write depends on that command returning
            // exactly one matching row.
            List<VehiclePlateNumberAppnProcessingException> _VehiclePlateNumberAppnProcessingException = await VehiclePlateNumberAppnProcessingException(c.EntryID);
            // Zero rows, several rows or a null list all abort the save.
            if (_VehiclePlateNumberAppnProcessingException == null || _VehiclePlateNumberAppnProcessingException.Count != 1) throw new Exception("Could Not Save Changes (VehiclePlateNumberAppnProcessingException)");

            VehiclePlateNumberAppnProcessingException xVehiclePlateNumberAppnProcessingException = _VehiclePlateNumberAppnProcessingException[0];
            // The caller's SysRowVersion must equal the stored one. A copy loaded before another
            // save has an older version and is rejected.
            if (xVehiclePlateNumberAppnProcessingException.SysRowVersion != c.SysRowVersion) throw new Exception("Cannot Save Changes to Historial Document (VehiclePlateNumberAppnProcessingException)");


            // The ownership checks run only when both UpdatedBy and the stored CreatedBy are set
            // and they differ; an employee editing their own row skips them.
            if (c.UpdatedBy.HasValue && xVehiclePlateNumberAppnProcessingException.CreatedBy.HasValue && xVehiclePlateNumberAppnProcessingException.CreatedBy.Value != c.UpdatedBy.Value)
            {
                // Looks up config category 41 for the updating employee; a non-empty result
                // bypasses all further checks.
                var x_xEmp = await DTO.Config("filter:ConfigCategoryIdCode=41,filter1:ConfigItemIdCode,filter2:" + c.UpdatedBy.Value.ToString() + ",ConfigDataType=string");
                if (x_xEmp == null || x_xEmp.Count == 0)
                {
                    // Looks up the creator's user record through the current session's UserEntryID
                    // and SessionID, falling back to "null" when they are missing.
                    var x_xEmp1 = await DTO.UserData("filter:UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ",filter1:SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "null") + ",filter2:EmpIDFK=" + xVehiclePlateNumberAppnProcessingException.CreatedBy.Value.ToString() + ",filter3:" + 1 + ",filter4:" + 1);
                    // The access query runs only when the creator's record is active and not
                    // deleted; otherwise the edit is allowed without it.
                    if (x_xEmp1 != null && x_xEmp1.Count > 0 && x_xEmp1[0].IsActive == true && x_xEmp1[0].IsDeleted == false)
                    {

                        // Asks EmpAccessWithDependants whether the updater has access to the
                        // creator's documents.
                        var xDT = await Utils.GetDTAsync("scope:valAccess,Db-table:EmpAccessWithDependants,EmpID:" + c.UpdatedBy.Value.ToString() + ",col:" + xVehiclePlateNumberAppnProcessingException.CreatedBy.Value.ToString() + ",cols:ID,bool_LockApproved1Para", false, "", "");
                        // No table, no rows or a first cell of "0" all mean no access, and the
                        // save is refused.
                        if (xDT == null || xDT.Rows.Count == 0 || xDT.Rows[0][0].ToString() == "0") { throw new Exception("You cannot change a document of another employee."); }
                        xDT = null;
                    }
                    x_xEmp = null;
                    x_xEmp1 = null;
                }

            }
            // Returns the freshly read stored row, not the caller's object, so Edit can compare
            // old values against new ones.
            return xVehiclePlateNumberAppnProcessingException;
        }
    }
}
