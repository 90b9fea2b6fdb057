/*
 * Reads job professional fees and maintains ServiceType rows: listing them, fetching one by
 * EntryID, and creating, editing and deleting them. Edit and Delete each run
 * BusinessLogic.ValidateBeforePost and then Filter, which reloads the stored row, requires the
 * same SysRowVersion, and may refuse a user who changes another user's row. Any exception from
 * Filter stops the call before anything reaches Utils.K or Utils.M. Create and Edit build their
 * column and value text by hand, and Edit sends only fields whose formatted value changed.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// long.Parse with NumberStyles.Integer allows surrounding spaces and a leading sign and
        /// throws on anything else. Re-formatting with the invariant culture then puts only the
        /// number into the text. For example, offset " 20" and count 10 append " LIMIT 20,10".
        /// </summary>
        public async static Task<List<JobProfessionalFees>> JobProfessionalFees(string jobEntryId, string offset, int count, int pageIndex, int pageSize)
        {
            SqlDataReader r = await Utils.V(Models.JobProfessionalFees.ALL(jobEntryId, pageIndex, pageSize) +
                " LIMIT " + long.Parse(offset, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture) +
                "," + count.ToString(CultureInfo.InvariantCulture));
            return DTO.JobProfessionalFees(r);
        }
        /// <summary>
        /// search is appended verbatim to the ALL text once IsFilterCondition accepts it; otherwise
        /// the method throws before any query is built.
        /// </summary>
        public async static Task<List<JobProfessionalFees>> JobProfessionalFeesFilter(string jobEntryId, int pageIndex, int pageSize, string search)
        {
            if (!IsFilterCondition(search)) throw new Exception("Invalid filter");
            SqlDataReader r = await Utils.V(Models.JobProfessionalFees.ALL(jobEntryId, pageIndex, pageSize)+search);
            return DTO.JobProfessionalFees(r);
        }
        public async static Task<List<ServiceType>> ServiceType()
        {
            SqlDataReader r = await Utils.V(Models.ServiceType.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.ServiceType(r);
        }
        public async static Task<List<ServiceType>> ServiceType(int entryID)
        {
            SqlDataReader r = await Utils.V("SELECT * FROM " + Models.ServiceType.TableName + " WHERE EntryID = @EntryID", new SqlParameter("@EntryID", entryID));

            return DTO.ServiceType(r);
        }
        /// <summary>
        /// c collects column names, t the values, u the Column=value pairs and v only
        /// ServiceTypeName. For example, name 'Repair' gives v ",'Repair'" before Substring(1)
        /// trims it, if valNull returns the quoted name.
        /// </summary>
        public async static Task<List<ServiceType>> Create(ServiceType serviceType)
        {
            // Validation runs first, so a rejected record throws before any text is built.
            await BusinessLogic.ValidateBeforePost(serviceType, Utils.CrudAction.Create);

            string c, v, t, s, u;

            c = ""; v = ""; t = ""; s = ""; u = ""; 

            s = Utils.valNull(serviceType.ServiceTypeName); v += "," + s; t += "," + s;
            c += ",ServiceTypeName"; u += ",ServiceTypeName=" + s;

            // CreatedBy and later fields are added to t but not to v, so v ends up holding the
            // name alone.
            s = Utils.valNull(serviceType.CreatedBy.ToString(),true); t += "," + s;
            c += ",CreatedBy"; u += ",CreatedBy=" + s;

            s = Utils.valNull(Utils.ToDateString(serviceType.CreatedOn)); t += "," + s;
            c += ",CreatedOn"; u += ",CreatedOn=" + s;

            // New rows always start with NULL UpdatedBy and UpdatedOn and IsDeleted 0.
            s = "NULL"; t += "," + s;
            c += ",UpdatedBy"; u += ",UpdatedBy=" + s;

            s = "NULL"; t += "," + s;
            c += ",UpdatedOn"; u += ",UpdatedOn=" + s;

            s = "0"; t += "," + s;
            c += ",IsDeleted"; u += ",IsDeleted=" + s;

            // Substring(1) drops the leading comma of each list; the Replace turns the quoted text
            // 'NULL' into bare NULL in v only.
            SqlDataReader r = await Utils.I(Models.ServiceType.TableName, c.Substring(1), t.Substring(1), u.Substring(1), v.Substring(1).Replace("'NULL'","NULL"));
            return DTO.ServiceType(r);
        }
        public async static Task<List<ServiceType>> Edit(ServiceType serviceType)
        {
            await BusinessLogic.ValidateBeforePost(serviceType, Utils.CrudAction.Edit);

            string c, v, t, s, u;

            c = "";u = "";s = "";

            // Filter throws when the row is missing, its version changed or the user is refused,
            // before any comparison is made.
            ServiceType _ServiceType = await Filter(serviceType);
            ServiceType old = _ServiceType;
            _ServiceType = null;


            // u holds only the EntryID and is passed as the second argument to Utils.K.
            s = Utils.valNull(serviceType.EntryID.ToString(CultureInfo.InvariantCulture),true);u += "," + s;

            // Each field is compared by its formatted text with the stored row, and only changed
            // ones are added to c. For example, changing just ServiceTypeName gives c
            // ",ServiceTypeName=" plus the new value.
            s = Utils.valNull(serviceType.ServiceTypeName);if (s != Utils.valNull(old.ServiceTypeName)) c += ",ServiceTypeName" + "=" + s;
            
            // A null UpdatedBy gives an empty string from ToString, so null on both sides counts
            // as unchanged.
            s = Utils.valNull(serviceType.UpdatedBy.ToString(),true);if (s != Utils.valNull(old.UpdatedBy.ToString(),true)) c += ",UpdatedBy" + "=" + s;
            s = Utils.valNull(Utils.ToDateString(serviceType.UpdatedOn));if (s != Utils.valNull(Utils.ToDateString(old.UpdatedOn))) c += ",UpdatedOn" + "="+s;
            
            s = Utils.valNull(serviceType.IsDeleted.ToString(CultureInfo.InvariantCulture),true);if (s != Utils.valNull(old.IsDeleted.ToString(CultureInfo.InvariantCulture),true)) c += ",IsDeleted" + "=" + s;
            
            // With nothing changed the method returns null rather than an empty list, and Utils.K
            // is not called.
            if (c == "") return null;
            SqlDataReader r = await Utils.K(Models.ServiceType.TableName, c.Substring(1), u.Substring(1).Replace("'NULL'", "NULL"));
            return DTO.ServiceType(r);
        }
        public async static Task<int> Delete(ServiceType serviceType)
        {
            await BusinessLogic.ValidateBeforePost(serviceType, Utils.CrudAction.Delete);

            string u, s;

            u = "";s = "";

            // Filter is awaited for its checks; it throws on a missing row, a version mismatch or
            // a refused user.
            ServiceType _ServiceType = await Filter(serviceType);
            
            ServiceType old = _ServiceType;
            _ServiceType = null;

            // Only the EntryID goes into u, so the row is identified by its key alone.
            s = serviceType.EntryID.ToString(CultureInfo.InvariantCulture);if (String.IsNullOrEmpty(s)) s = "NULL";u += "," + s;

            return await Utils.M(Models.ServiceType.TableName, u.Substring(1).Replace("'NULL'", "NULL"));
        }
        /// <summary>
        /// Returns the stored row when all checks pass: Error:003 means not exactly one row,
        /// Error:004 a version mismatch, and Error:005 a refused cross-user change.
        /// </summary>
        public async static Task<ServiceType> Filter(ServiceType serviceType)
        {
            List<ServiceType> _ServiceType = await CRUD.ServiceType(serviceType.EntryID);

            if (_ServiceType == null || _ServiceType.Count != 1) throw new Exception("Error:003");
            ServiceType old = _ServiceType[0];
            if (old.SysRowVersion != serviceType.SysRowVersion) throw new Exception("Error:004");

            if (serviceType.UpdatedBy.HasValue && old.CreatedBy.HasValue && old.CreatedBy.Value != serviceType.UpdatedBy.Value)
            {
                // Any Config row for the updater returns the stored row at once, skipping the
                // remaining checks.
                List<Config> c = await DTO.Config("UserEntryID=" + serviceType.UpdatedBy.Value.ToString());

                if (c != null && c.Count > 0)
                {
                    return old;
                }

                // Combines the session user, the session id and the creator's id; a null or empty
                // result, or an inactive or deleted first row, falls through to return the stored
                // row.
                List<UserData> check = await DTO.UserData("ue.IsActive=1 and us.UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " and us.SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + "' and ue.EntryID=" + old.CreatedBy.Value.ToString() + " and us.IsActive=" + 1.ToString() + " and us.IsDeleted=" + 0.ToString());

                if (check != null && check.Count > 0 && check[0].IsActive && !check[0].IsDeleted)
                {
                    // Reads '1' or '0' from IsAdmin for the active session rows of both users; no
                    // rows or a first value of '0' throws Error:005.
                    DataTable dt =await Utils.GetDTAsync("SELECT (case when us1.IsAdmin=1 THEN '1' else '0' end) from Session us1 where us1.UserEntryID in (" + serviceType.UpdatedBy.Value.ToString() + "," + old.CreatedBy.Value.ToString() + ") and us1.IsActive=1 and us1.IsDeleted=0",false,"","");
                    if (dt == null || dt.Rows.Count == 0 || dt.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("Error:005");
                    }
                    dt=null;
                }
                c = null; check  = null;
            }

            return old;
        }
    }
}
