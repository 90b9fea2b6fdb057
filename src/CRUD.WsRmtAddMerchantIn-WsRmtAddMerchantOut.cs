/*
 * Reads WsRmtAddMerchantIn rows, checks editing rights, and writes WsRmtAddMerchantOut data into
 * the WsRmtAddMerchantIn table. The ALL overloads differ only in what they add to the model's ALL
 * text: a search, paging, a column equality or a raw filter. Each read disposes its reader once
 * the DTO mapping returns. WsRmtAddMerchantInPUT reloads a row by EntryID and applies the
 * row-version and ownership checks before returning the stored copy. The POST and PUT methods for
 * the Out model build parallel comma-separated lists of names, values and procedure arguments
 * whose orders must stay in step, and the PUT also assembles field-level audit entries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections;
using System.Web.ModelBinding;
using System.Reflection;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// First default page with no search text.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL()
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Search with the default page number and size. The appended empty string leaves the text
        /// unchanged.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL(string Search)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL(Search, Utils.PageNumberDefault, Utils.PageSizeDefault) + ""))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Explicit paging with an empty search.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL(int PageNumber, int PageSize)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL("", PageNumber, PageSize)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL(string Search, int PageNumber, int PageSize)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL(Search, PageNumber, PageSize)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// FieldName must pass IsColumnName before it is concatenated. FieldValue 7 with FieldName
        /// WsRmtAddMerchantHdrFK appends " AND WsRmtAddMerchantHdrFK = 7".
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL(string Search, string FieldName, int FieldValue, int PageNumber, int PageSize)
        {
            if (!IsColumnName(FieldName)) throw new ArgumentException("Invalid column name.", nameof(FieldName));
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL(Search, PageNumber, PageSize) + " AND " + FieldName + " = " + FieldValue.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Filter is appended directly after the ALL text with no separator added, so it has to
        /// begin with its own connector, for example " AND status = 'X'". IsFilterCondition must
        /// accept it first.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInALL(string Search, int PageNumber, int PageSize, string Filter)
        {
            if (!IsFilterCondition(Filter)) throw new Exception("Invalid filter");
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.ALL(Search, PageNumber, PageSize) + Filter))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Fetches rows by header key through the model's GET builder.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInGET(int WsRmtAddMerchantHdrFK)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.GET(WsRmtAddMerchantHdrFK)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Writes nothing. It reloads the row by EntryID, checks that the row version still
        /// matches, and checks the editor's rights over another user's row. It then returns the
        /// stored copy for use as the old data.
        /// </summary>
        public static async Task<WsRmtAddMerchantIn> WsRmtAddMerchantInPUT(WsRmtAddMerchantIn x)
        {
            List<WsRmtAddMerchantIn> lstOldData = await CRUD.WsRmtAddMerchantIn(x.EntryID);
            // Exactly one stored row is required; none or several throw.
            if (lstOldData == null || lstOldData.Count != 1) throw new Exception("Failed to load substitute data for Audit Log.");
            WsRmtAddMerchantIn OldData = lstOldData[0];

            // Optimistic concurrency check.
            if (OldData.SysRowVersion != x.SysRowVersion)
                throw new Exception("This data has already been updated by someone else. Please refresh and try again.");

            // The ownership check runs only when both UpdatedBy and CreatedBy are set and differ,
            // so editing one's own row skips it.
            if (x.UpdatedBy.HasValue && OldData.CreatedBy.HasValue && OldData.CreatedBy.Value != x.UpdatedBy.Value)
            {
                // Any active ERP_Config row keyed by the editor's id ends the checks and returns
                // the stored row.
                List<Config> lstConfig = await DTO.Config("Select * from ERP_Config where EntryID=" + x.UpdatedBy.Value.ToString() + " and IsDeleted=0");
                if (lstConfig != null && lstConfig.Count > 0)
                {
                    return OldData;
                }

                // Absent session values default to the text null, which then sits inside the
                // quoted comparisons.
                List<UserData> lstUD = await DTO.UserData("select * from Users where UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + "' and  SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "null") + "' and EntryID=" + OldData.CreatedBy.Value.ToString() + " and IsActive=" + 1.ToString() + " and IsDeleted=" + 0.ToString());
                // Only an active, undeleted creator leads to the flag lookup. If none is found,
                // the method falls through and returns the stored row.
                if (lstUD != null && lstUD.Count > 0 && lstUD[0].IsActive && !lstUD[0].IsDeleted)
                {
                    DataTable dtPermissionFlag = await Utils.GetDTAsync("select FlagValue FROM UserWiseFlags where EntryDocTypeFK =373 and UserFK= " + x.UpdatedBy.Value.ToString() + " and CreatedBy=" + OldData.CreatedBy.Value.ToString() + " and FlagParamFK=33 and IsActive=1 and IsDeleted=0", false, "", "");
                    // A missing table, no rows, or a FlagValue of "0" refuses the change.
                    if (dtPermissionFlag == null || dtPermissionFlag.Rows.Count == 0 || dtPermissionFlag.Rows[0][0].ToString() == "0")
                        throw new Exception(Utils.ErrorMessage.e2);

                    dtPermissionFlag = null;
                }
                lstConfig = null;
                lstUD = null;

            }

            return OldData;
        }

        /// <summary>
        /// Reads one row by key with NOLOCK, so the read takes no shared locks and may see
        /// uncommitted changes. WsRmtAddMerchantInPUT depends on it returning one row per key.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantIn(int EntryID)
        {
            using (SqlDataReader dr = await Utils.V("Select * from WsRmtAddMerchantIn WITH (NOLOCK) where EntryID=" + EntryID.ToString(CultureInfo.InvariantCulture)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// EntryID must be "null" in any letter case or an integer. Search must be "null" or at
        /// most 500 characters; otherwise the method throws before querying.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantIn>> WsRmtAddMerchantInSEARCH(string EntryID, string Search)
        {
            if (EntryID.ToLower() != "null" && !int.TryParse(EntryID, out int s))
            {
                throw new Exception("EntryID should be an integer.");
            }

            if (Search.ToLower() != "null" && Search.Length > 500)
            {
                throw new Exception("Search context is too long to execute.");
            }

            // TOP 100 caps the result at one hundred rows.
            using (SqlDataReader dr = await Utils.V(" Select TOP 100 * from WsRmtAddMerchantIn N WITH (NOLOCK) where N.IsDeleted=0 and N.EntryID = " + EntryID + " or N.SearchContext like " + Utils.SingleQuotesExceptNull(Search)))
            {
                return DTO.WsRmtAddMerchantIn(dr);
            }
        }

        /// <summary>
        /// Inserts a new record. Each field is formatted once and appended to several lists in a
        /// fixed order. The whole set is then passed to Utils.I with the table name
        /// WsRmtAddMerchantIn, and the returned reader is mapped through DTO.WsRmtAddMerchantOut.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutPOST(WsRmtAddMerchantOut x)
        {
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Create);
            string spNames = "";
            string CommaSeparatedSPValues = "";
            string CommaSeparatedDTValues = "";
            string CommaSeparatedSearchValues = "";

            string value;

            // Each field goes through valNull and is added at the same position to the column list
            // and to both value lists. Only this field and merchantId also become named procedure
            // arguments.
            value = Utils.valNull(x.WsRmtAddMerchantHdrFK.ToString(CultureInfo.InvariantCulture), true);
            CommaSeparatedSPValues = CommaSeparatedSPValues + ",@WsRmtAddMerchantHdrFK=" + value;
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", WsRmtAddMerchantHdrFK";

            value = Utils.valNull(x.merchantId);
            CommaSeparatedSPValues = CommaSeparatedSPValues + ",@merchantId=" + value;
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", merchantId";

            // From merchantStatus onward, fields are added to the column list and the two value
            // lists but not to the procedure arguments.
            value = Utils.valNull(x.merchantStatus);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", merchantStatus";

            value = Utils.valNull(x.responseId);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", responseId";

            value = Utils.valNull(x.responseCode);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", responseCode";

            value = Utils.valNull(x.status);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", status";

            value = Utils.valNull(x.responseDescription);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", responseDescription";

            // A null CreatedBy gives an empty string from the nullable ToString before valNull.
            value = Utils.valNull(x.CreatedBy.ToString(), true);
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", CreatedBy";

            value = Utils.valNull(Utils.ToDateString(x.CreatedOn));
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", CreatedOn";
            
            // IsActive and IsDeleted are fixed at 0 and UpdatedBy at NULL, whatever the caller
            // sent.
            value = "0";
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", IsActive";
            
            value = "0";
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", IsDeleted";
            
            value = "NULL";
            CommaSeparatedDTValues = CommaSeparatedDTValues + ", " + value;
            CommaSeparatedSearchValues = CommaSeparatedSearchValues + ", " + value;
            spNames += ", UpdatedBy";
            
            // After the last field, spNames holds 12 names from WsRmtAddMerchantHdrFK to
            // UpdatedBy, and both value lists hold 12 values in the same order. Substring(2)
            // strips each leading ", ", and Substring(1) strips the leading "," of the argument
            // list, giving "@WsRmtAddMerchantHdrFK=...,@merchantId=...".
            using (SqlDataReader dr = await Utils.I("WsRmtAddMerchantIn", spNames.Substring(2), CommaSeparatedDTValues.Substring(2), CommaSeparatedSearchValues.Substring(2), CommaSeparatedSPValues.Substring(1).Replace("@EntryID =,", "@EntryID =")))
            {
                return DTO.WsRmtAddMerchantOut(dr);
            }

        }

        /// <summary>
        /// Sends every property of the stored row except SysRowVersion and EntryID, taking each new
        /// value from x. It adds an audit entry for each property whose old and new text differ
        /// when case is ignored.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutPUT(WsRmtAddMerchantOut x)
        {
            // Validate before Post
            await BusinessLogic.ValidateBeforePost(x, Utils.CrudAction.Edit);

            // Check if this EntityID exists in the DB
            WsRmtAddMerchantOut OldData = await WsRmtAddMerchantOutPUTPOSTValidation(x);
            dynamic oldValue = null;
            dynamic newValue = null;
            
            string spNames = "";
            string CommaSeparatedSPValues = "";
            string CommaSeparatedValues = "";
            string CommaSeparatedSearchValues = "";


            // The audit header holds the key, the literal 373, the table name, the key again and
            // the key column name. Each changed field later adds a <FLD>-separated entry with the
            // same leading parts plus the field name, old value and new value.
            string AuditString = "," + x.EntryID.ToString() + ",373,'WsRmtAddMerchantIn','" + x.EntryID.ToString() +"','EntryID'";


            // UpdatedOn is stamped with server local time before the loop, so the UpdatedOn entry
            // and the final call use this time rather than the caller's.
            x.UpdatedOn = DateTime.Now;
            Type myType = OldData.GetType();
            IList<PropertyInfo> props = new List<PropertyInfo>(myType.GetProperties());
            string value = "";
            foreach (PropertyInfo prop in props)
            {
                    // x and OldData share a declared type, so the PropertyInfo taken from
                    // OldData's type also reads x's value.
                    object propValue = prop.GetValue(OldData, null);
                    string a_other, b_other;

                    try
                    {
                        dynamic tempValue = myType.GetProperty(prop.Name).GetValue(x, null);
                        a_other = tempValue.ToString().Trim();
                    }
                    catch
                    {
                        // A null new value makes the dynamic ToString call throw a binder
                        // exception. The catch turns it into an empty string, so a cleared field
                        // compares as "".
                        a_other = "";
                    }

                    b_other = propValue.ToString().Trim();

                    oldValue = b_other;
                    newValue = a_other;

                    // The key and the row version are never sent or audited; their comparison
                    // strings computed above are simply dropped.
                    if (string.Equals(prop.Name, "sysrowversion", StringComparison.OrdinalIgnoreCase) || string.Equals(prop.Name, "entryid", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    if (string.Equals(prop.Name, "updatedon", StringComparison.OrdinalIgnoreCase))
                    {
                        value = Utils.valNull(Utils.ToDateString(x.UpdatedOn), true);
                        CommaSeparatedSPValues = CommaSeparatedSPValues + ",@" + prop.Name + " = " + value;
                        CommaSeparatedValues = CommaSeparatedValues + "," + prop.Name + "= " + value;

                        // The comparison ignores case, so changing "abc" to "ABC" adds no audit
                        // entry, though the value is still sent.
                        if (!string.Equals(oldValue, newValue, StringComparison.OrdinalIgnoreCase))
                        {
                                AuditString =AuditString +"<FLD>"+ "," + x.EntryID.ToString() + ",373,'WsRmtAddMerchantIn','" + x.EntryID.ToString() + "','" + prop.Name + "','" + oldValue + "','" + value.Replace("'", "") + "'";
                        }
                    }

                    else if (string.Equals(prop.Name, "updatedby", StringComparison.OrdinalIgnoreCase))
                    {
                        value = Utils.valNull(x.UpdatedBy.ToString(), true);
                        CommaSeparatedSPValues = CommaSeparatedSPValues + ",@" + prop.Name + " = " + value;
                        CommaSeparatedValues = CommaSeparatedValues + "," + prop.Name + "= " + value;

                        if (!string.Equals(oldValue, newValue, StringComparison.OrdinalIgnoreCase))
                        {
                                AuditString =AuditString +"<FLD>"+ "," + x.EntryID.ToString() + ",373,'WsRmtAddMerchantIn','" + x.EntryID.ToString() + "','" + prop.Name + "','" + oldValue + "','" + value.Replace("'", "") + "'";
                        }
                    }

                    else
                    {
                        // Other properties go into the update whether or not they changed. In the
                        // assignment list the value is wrapped as N'...' with every apostrophe
                        // removed from valNull's result. The search list takes whatever
                        // ddlHelper.isUuidFieldName returns for the property.
                        value = Utils.valNull(a_other);
                        spNames = spNames + "," + prop.Name;
                        CommaSeparatedSPValues = CommaSeparatedSPValues + ",@" + prop.Name + " = " + value;
                        CommaSeparatedValues = CommaSeparatedValues + "," + prop.Name + "= N'" + value.Replace("'", "") + "'";
                        CommaSeparatedSearchValues = CommaSeparatedSearchValues + ddlHelper.isUuidFieldName(prop.Name, x);

                        if (!string.Equals(oldValue, newValue, StringComparison.OrdinalIgnoreCase))
                        {
                                AuditString =AuditString +"<FLD>"+ "," + x.EntryID.ToString() + ",373,'WsRmtAddMerchantIn','" + x.EntryID.ToString() + "','" + prop.Name + "','" + oldValue + "','" + value.Replace("'", "") + "'";
                        }
                    }

            }

            AuditString = AuditString.Substring(5);

            // CommaSeparatedValues loses its leading comma. The UpdatedOn stamp goes as
            // invariant-culture text, together with the session's user id and session id.
            using (SqlDataReader dr = await Utils.u("WsRmtAddMerchantIn", CommaSeparatedValues.Substring(1), null, CommaSeparatedSearchValues.Substring(3), CommaSeparatedSPValues.Substring(1), AuditString, x.UpdatedOn?.ToString(CultureInfo.InvariantCulture), Utils.GetSessionValue(Sessions.UserEntryID), Utils.GetSessionValue(Sessions.SessionID)))
            {
                return DTO.WsRmtAddMerchantOut(dr);
            }
        }

        
        /// <summary>
        /// Reads through the In model's GET builder but maps the rows with the Out DTO.
        /// </summary>
        public static async Task<List<WsRmtAddMerchantOut>> WsRmtAddMerchantOutGET(int EntryID)
        {
            using (SqlDataReader dr = await Utils.V(ErpWeb.Services.Models.WsRmtAddMerchantIn.GET(EntryID)))
            {
                return DTO.WsRmtAddMerchantOut(dr);
            }
        }

    }
}
