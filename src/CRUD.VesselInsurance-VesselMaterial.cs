/*
 * Reads, deletes and writes VesselInsurance and VesselMaterial rows by building SQL text and
 * handing it to the Utils helpers, then passing the awaited result to DTO methods that return
 * typed lists. The read overloads differ only in how they build their query: by EntryID, by
 * EntryID plus an UpdatedOn lower bound, or from VesselInsurance.ALL paging text with an optional
 * column match or appended ordering. Column names must pass IsColumnName and ordering text must
 * pass IsFilterCondition before any query runs. The private VesselInsurance(VesselInsurance) gate
 * enforces row-version and ownership rules, and DeleteVesselInsurance runs it before building its
 * EntryID condition. The VesselMaterial writers assemble column, value and update lists in step,
 * prefixing each piece with a separator that is trimmed at the end.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Loads rows whose EntryID equals the given integer. Invariant culture keeps the number
        /// free of locale group separators, and the version gate below expects exactly one row
        /// back.
        /// </summary>
        public async static Task<List<VesselInsurance>> VesselInsurance(int EntryId)
        {
            return DTO.VesselInsurance(await Utils.V("SELECT * FROM VesselInsurance WHERE EntryID = " + EntryId.ToString(CultureInfo.InvariantCulture)));
        }

        public async static Task<List<VesselInsurance>> VesselInsurance()
        {
            return DTO.VesselInsurance(await Utils.V(ErpWeb.Services.Models.VesselInsurance.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        /// <summary>
        /// The text "0" turns a check off for either argument. EntryId "0" still reaches the query
        /// as EntryID = 0, and Date "0" produces UpdatedOn &gt;= 0. Any other value must parse as
        /// an int or a DateTime, or an exception is thrown before the query is sent.
        /// </summary>
        public async static Task<List<VesselInsurance>> VesselInsurance(string EntryId, string Date)
        {
            if (EntryId.ToLower() != "0" && !int.TryParse(EntryId, out int result))
            {
                throw new Exception("Invalid parameter value type");
            }
            if (Date.ToLower() != "0" && !DateTime.TryParse(Date, out DateTime result1))
            {
                throw new Exception("Invalid parameter value1 type");
            }
            // A parsed date is rewritten in the yyyy-MM-ddTHH:mm:ss pattern and wrapped in single
            // quotes, so the SQL text does not depend on the culture used to parse it.
            return DTO.VesselInsurance(await Utils.V("SELECT * FROM VesselInsurance WHERE EntryID = " + EntryId + " AND UpdatedOn >= " + (Date.ToLower() == "0" ? "0" : "'" + DateTime.Parse(Date).ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + "'")));
        }
        public async static Task<List<VesselInsurance>> VesselInsurance(string Where, int Page, int PageSize)
        {
            return DTO.VesselInsurance(await Utils.V(ErpWeb.Services.Models.VesselInsurance.ALL(Where, Page, PageSize)));
        }

        /// <summary>
        /// The property name must pass IsColumnName because it goes into the SQL as an identifier.
        /// The value is an int, so it is written as invariant digits and appended with AND after
        /// the paging text from ALL.
        /// </summary>
        public async static Task<List<VesselInsurance>> VesselInsurance(string Where, string PropName, int PropValue, int Page, int PageSize)
        {
            if (!IsColumnName(PropName)) throw new ArgumentException("Invalid column name.", nameof(PropName));
            return DTO.VesselInsurance(await Utils.V(ErpWeb.Services.Models.VesselInsurance.ALL(Where, Page, PageSize) + " AND " + PropName + " = " + PropValue.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// OrderBy is appended right after the ALL text with no separator, so it must pass
        /// IsFilterCondition and must carry its own leading keyword and spacing.
        /// </summary>
        public async static Task<List<VesselInsurance>> VesselInsurance(string Where, int Page, int PageSize, string OrderBy)
        {
            if (!IsFilterCondition(OrderBy)) throw new Exception("Invalid filter");
            return DTO.VesselInsurance(await Utils.V(ErpWeb.Services.Models.VesselInsurance.ALL(Where, Page, PageSize) + OrderBy));
        }
        /// <summary>
        /// Fetches the stored row by EntryID and requires exactly one match (RP007 otherwise) and
        /// an equal SysRowVersion (RP009 otherwise). The stored row is returned, not the incoming
        /// one, so callers work against database values.
        /// </summary>
        async static Task<VesselInsurance> VesselInsurance(VesselInsurance theData)
        {
            var theDataList = await VesselInsurance(theData.EntryID);
            if (theDataList == null || theDataList.Count != 1) throw new Exception(Utils.Dict("RP007"));
            var data = theDataList[0];
            if (data.SysRowVersion != theData.SysRowVersion) throw new Exception(Utils.Dict("RP009"));
            // Ownership checks run only when both ids are present and differ. A null UpdatedBy or
            // CreatedBy skips them entirely.
            if (theData.UpdatedBy.HasValue && data.CreatedBy.HasValue && data.CreatedBy.Value != theData.UpdatedBy.Value)
            {
                var lst = await DTO.Config("select id,prop_value,prop_value1,prop_name,IsActive from " + Utils.G(Tables.Config) + " where id < " +
                    theData.UpdatedBy.Value.ToString() + " and isnull(issystem,0) = 0 and prop_name = 'RSW'");
                // Any RSW config row whose id is below the updater's id ends the checks and
                // returns the stored row at once.
                if (lst != null && lst.Count > 0)
                {
                    return data;
                }
                else
                {
                    var ud = await DTO.UserData("Select ID,UserName,ComEntryID,CreatedBy,CreatedOn,IsActive,IsDeleted from " + Utils.G(Tables.UserData) + " where CreatedBy = " + (Utils.GetSessionValue(Sessions.UserEntryID, "0")) + " and SessionID = " + (Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))) + " and ID = " + data.CreatedBy.Value.ToString() + " and ComEntryID = " + 1.ToString() +  " and org_id = " + 1.ToString());
                    // If no active, undeleted creator record matches the current session, no
                    // exception is raised and the stored row is still returned.
                    if (ud != null && ud.Count > 0 && ud[0].IsActive == true && ud[0].IsDeleted != true)
                    {
                        var extrarows = await Utils.GetDTAsync("select top 1 1 from s_app_user where IsActive = 1 and result <> 0 and SS_ID in (" + theData.UpdatedBy.Value.ToString()
                             + ", " + data.CreatedBy.Value.ToString() + ")");
                        // The first column of the first row must be the text "1". An empty result
                        // or any other value rejects the edit with RP020.
                        if (extrarows == null || extrarows.Rows.Count == 0 || extrarows.Rows[0][0].ToString() != "1")
                        {
                            throw new Exception(Utils.Dict("RP020"));
                        }
                    }
                }
            }
            return data;
        }
        /// <summary>
        /// Validates the delete, then runs the version and ownership gate for its exceptions before
        /// building an EntryID condition for Utils.M.
        /// </summary>
        public static async Task<int> DeleteVesselInsurance(VesselInsurance theData)
        {
            await BusinessLogic.ValidateBeforePost(theData, Utils.CrudAction.Delete);
            string columns = "", EntryID = "";
            var data = await VesselInsurance(theData);
            EntryID = theData.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(EntryID)) { EntryID = "0"; }
            // The condition starts with " and " and its first five characters are cut off, so
            // EntryID 42 leaves "EntryID = 42" before the RP048/RP049 replacement is applied.
            columns = columns + " and EntryID = " + EntryID;
            return await Utils.M("VesselInsurance", columns.Substring(5).Replace(Utils.Dict("RP048"), Utils.Dict("RP049")));
        }
        /// <summary>
        /// Builds a column list, a value list, an update list and a where condition keyed on the
        /// name alone. Each piece starts with ", " or " and ", which Substring(2) and Substring(5)
        /// strip, so the name must stay the first entry written to the where text.
        /// </summary>
        public static async Task<List<VesselMaterial>> InsertVesselMaterial(VesselMaterial theData)
        {
            await BusinessLogic.ValidateBeforePost(theData, Utils.CrudAction.Create);
            string columns = "", where = "", value = "", values = "", updates = "";
            value = Utils.valNull(theData.VesselMaterialName);
            where = where + " and VesselMaterialName = " + value;
            values = values + ", " + value;
            columns += ", [VesselMaterialName]";
            updates = updates + ", VesselMaterialName = " + value;
            // valNull gets the true flag for non-text values such as ids. Text values like the
            // name go through it without the flag.
            value = Utils.valNull(theData.CreatedBy.ToString(), true);
            values = values + ", " + value;
            columns += ", [CreatedBy]";
            updates = updates + ", CreatedBy = " + value;
            value = Utils.valNull(Utils.ToDateString(theData.CreatedOn));
            values = values + ", " + value;
            columns += ", [CreatedOn]";
            updates = updates + ", CreatedOn = " + value;
            // UpdatedBy and IsDeleted are forced to 0 and IsActive to 1, whatever theData holds,
            // in both the insert values and the update list.
            value = "0";
            values = values + ", " + value;
            columns += ", [UpdatedBy]";
            updates = updates + ", UpdatedBy = " + value;
            value = "0";
            values = values + ", " + value;
            columns += ", [IsDeleted]";
            updates = updates + ", IsDeleted = " + value;
            value = "1";
            values = values + ", " + value;
            columns += ", [IsActive]";
            updates = updates + ", IsActive = " + value;
            return DTO.VesselMaterial(await Utils.I("VesselMaterial", columns.Substring(2), values.Substring(2), updates.Substring(2), where.Substring(5).Replace(Utils.Dict("RP048"), Utils.Dict("RP049"))));
        }
        /// <summary>
        /// Uses VerifyBeforeUpdate to load the stored row and pass the version and ownership
        /// checks. It then builds a SET list plus a parallel column and value list for a
        /// TR_VesselMaterial insert.
        /// </summary>
        public static async Task<List<VesselMaterial>> UpdateVesselMaterial(VesselMaterial theData)
        {
            await BusinessLogic.ValidateBeforePost(theData, Utils.CrudAction.Create);
            string columns = "",columns1 = "", var1 = "", EntryID = "";
            var data = await VerifyBeforeUpdate(theData);
            EntryID = Utils.G(data.EntryID);
            columns = columns + ",EntryID = " + EntryID;
            columns = columns + ",VesselMaterialName = " + Utils.G(theData.VesselMaterialName);
            columns1 = columns1 + ",[VesselMaterialName]";
            var1 = var1 + ",N" + Utils.G(theData.VesselMaterialName);
            columns = columns + ",UpdatedBy = " + Utils.G(theData.UpdatedBy);
            columns1 = columns1 + ",[UpdatedBy]";
            var1 = var1 + ",N" + Utils.G(theData.UpdatedBy);
            columns = columns + ",UpdatedOn = " + Utils.G(Utils.ToDateString(theData.UpdatedOn));
            columns1 = columns1 + ",[UpdatedOn]";
            var1 = var1 + "," + Utils.G(Utils.ToDateString(theData.UpdatedOn));
            // The script updates only when no row with this EntryID already has the same name. The
            // UPDATE also matches the stored SysRowVersion, so a concurrent change leaves zero
            // rows updated. The TR_VesselMaterial insert runs only if @@ERROR is 0 after the
            // UPDATE, and the RP048/RP049 replacement touches only the value list.
            string strv = "IF NOT EXISTS (SELECT 1 from " + Utils.G(ErpWeb.Services.Models.Tables.VesselMaterial) + " WHERE EntryID = " + data.EntryID.ToString() + " and VesselMaterialName = N" + Utils.G(theData.VesselMaterialName) + ") begin UPDATE " + Utils.G(Tables.VesselMaterial) + "  SET " + columns.Substring(1) + " WHERE EntryId = " + data.EntryID.ToString() + " and SysRowVersion = " + data.SysRowVersion.ToString() + "   IF @@ERROR = 0 BEGIN INSERT INTO [TR_VesselMaterial] (" + columns1.Substring(1) + ") values (" + var1.Substring(1).Replace(Utils.Dict("RP048"), Utils.Dict("RP049")) + ") END END";
            return DTO.VesselMaterial(await Utils.V(strv));
        }
    }
}
