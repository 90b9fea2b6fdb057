/*
 * Reads PropertyOwnershipChangeProcessingException records, deletes one after checks, and creates
 * PayrollManager records. Most SQL fragments are the strings that OTWB.B returns for numeric
 * arguments, concatenated with argument values. Reads pass the finished text to Utils.V and map
 * the reader with DTO.PropertyOwnershipChangeProcessingException. Delete validates the item, then
 * calls GetCheckedOriginal, which reloads the row by EntryID, compares SysRowVersion and may run
 * ownership queries, before calling Utils.M. Create validates the PayrollManager, builds four
 * parallel strings and passes them to Utils.I.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException()
        {
            // With an empty search, this reads the page given by the default page number and page
            // size.
            SqlDataReader em = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessingException.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.PropertyOwnershipChangeProcessingException(em);
        }

        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(int EntryID)
        {
            // EntryID is appended as invariant digits after the text returned by OTWB.B(1976779).
            SqlDataReader em = await Utils.V(OTWB.B(1976779) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyOwnershipChangeProcessingException(em);
        }

        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(string searchText, int currentPage, int rowsPerPage)
        {
            SqlDataReader data = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessingException.ALL(searchText, currentPage, rowsPerPage));
            return DTO.PropertyOwnershipChangeProcessingException(data);
        }

        /// <summary>
        /// Each string must either equal OTWB.B(1525) after lowercasing or parse: UserEntryID and
        /// CreatedBy as int, SysRowVersion as DateTime. A failure throws with an OTWB.B message.
        /// The unparsed strings are concatenated, and Culture only receives TryParse output.
        /// </summary>
        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(string UserEntryID, string CreatedBy, string SysRowVersion)
        {
            int Culture;
            if (!(UserEntryID.ToLower() == OTWB.B(1525)) && !int.TryParse(UserEntryID, out Culture))
                throw new Exception(OTWB.B(1974201));
            if (!(CreatedBy.ToLower() == OTWB.B(1525)) && !int.TryParse(CreatedBy, out Culture))
                throw new Exception(OTWB.B(1591069));
            if (!(SysRowVersion.ToLower() == OTWB.B(1525)) && !DateTime.TryParse(SysRowVersion, out DateTime _))
                throw new Exception(OTWB.B(1591160));
            SqlDataReader data = await Utils.V(OTWB.B(1976951) + UserEntryID + OTWB.B(1590279) + CreatedBy + OTWB.B(1590402) + SysRowVersion);
            return DTO.PropertyOwnershipChangeProcessingException(data);
        }

        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(string searchText, string fieldName, int fieldValue, int currentPage, int rowsPerPage)
        {
            // fieldName is concatenated as raw text, so it must pass IsColumnName first. A
            // rejected name throws ArgumentException before any query.
            if (!IsColumnName(fieldName))
                throw new ArgumentException("Invalid field name.", nameof(fieldName));
            SqlDataReader data = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessingException.ALL(searchText, currentPage, rowsPerPage) + OTWB.B(1493668) + fieldName + OTWB.B(1493675) + fieldValue.ToString(CultureInfo.InvariantCulture));
            return DTO.PropertyOwnershipChangeProcessingException(data);
        }

        public static async Task<List<PropertyOwnershipChangeProcessingException>> PropertyOwnershipChangeProcessingException(string searchText, int currentPage, int rowsPerPage, string filter)
        {
            // filter is appended verbatim, so it must pass IsFilterCondition first.
            if (!IsFilterCondition(filter)) throw new Exception("Invalid filter");
            SqlDataReader data = await Utils.V(ErpWeb.Services.Models.PropertyOwnershipChangeProcessingException.ALL(searchText, currentPage, rowsPerPage) + filter);
            return DTO.PropertyOwnershipChangeProcessingException(data);
        }

        public static async Task<int> Delete(PropertyOwnershipChangeProcessingException item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);
            string Where = "";
            string ID = "";
            // The returned row is discarded, but GetCheckedOriginal can throw and so stop the
            // delete.
            await GetCheckedOriginal(item);
            ID = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ID))
                ID = OTWB.B(1525);
            Where = Where + OTWB.B(1492638) + ID;
            // Substring(5) removes the first five characters of the OTWB.B(1492638) prefix before
            // the pair of OTWB.B replacements is applied.
            return await Utils.M(OTWB.B(1976682), Where.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
        }

        private static async Task<PropertyOwnershipChangeProcessingException> GetCheckedOriginal(PropertyOwnershipChangeProcessingException item)
        {
            // Throws unless exactly one row comes back for the EntryID.
            List<PropertyOwnershipChangeProcessingException> original = await PropertyOwnershipChangeProcessingException(item.EntryID);
            if (original == null || original.Count != 1) throw new Exception(OTWB.B(1492669));
            PropertyOwnershipChangeProcessingException Exc = original[0];
            // A SysRowVersion different from the stored one means the row changed after the client
            // read it, so the delete is refused.
            if (!(Exc.SysRowVersion == item.SysRowVersion)) throw new Exception(OTWB.B(1492740));
            // The ownership checks run only when UpdatedBy and CreatedBy both have values and
            // differ.
            if (item.UpdatedBy.HasValue && (Exc.CreatedBy.HasValue && Exc.CreatedBy.Value != item.UpdatedBy.Value))
            {
                List<Config> configs = await DTO.Config(OTWB.B(14533) + item.UpdatedBy.Value.ToString() + OTWB.B(14705));
                // Any returned Config row ends the check at once and returns the stored row,
                // skipping the user queries.
                if (configs != null && configs.Count > 0)
                {
                    return Exc;
                }
                else
                {
                    List<UserData> users = await DTO.UserData(OTWB.B(393123) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + Exc.CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                    // The relation query runs only when the first returned user is active and not
                    // deleted.
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        DataTable UserCheck = await Utils.GetDTAsync(OTWB.B(1492892) + item.UpdatedBy.Value.ToString() + OTWB.B(2226) + Exc.CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                        // Throws when the relation query returns no table, no rows, or a first
                        // cell equal to OTWB.B(1534).
                        if (!(UserCheck != null && UserCheck.Rows.Count != 0) || UserCheck.Rows[0][0].ToString() == OTWB.B(1534))
                        {
                            throw new Exception(OTWB.B(1492988));
                        }
                        UserCheck = null;
                    }
                    users = null;
                }
            }
            return Exc;
        }

        public static async Task<List<PayrollManager>> Create(PayrollManager item)
        {
            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);
            string Created = "";
            string Updated = "";
            string IDs = "";
            string DataStr = "";
            string Values = "";
            IDs = Utils.valNull(item.UserDataFK.ToString(CultureInfo.InvariantCulture), true);
            // When the formatted UserDataFK equals either OTWB.B(1534) or OTWB.B(1525), the
            // session's user id is used instead.
            if (IDs == OTWB.B(1534) || IDs == OTWB.B(1525))
                IDs = Utils.valNull(Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)));
            Updated = Updated + OTWB.B(1559877) + IDs;
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1559914);
            Values = Values + OTWB.B(1559939) + IDs;
            // Each column adds to DataStr, Created and Values. Only UserDataFK and DepartmentFK
            // also add to Updated, so those two columns make up the last argument passed to
            // Utils.I.
            IDs = Utils.valNull(item.DepartmentFK.ToString(CultureInfo.InvariantCulture), true);
            Updated = Updated + OTWB.B(1596423) + IDs;
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1596464);
            Values = Values + OTWB.B(1596493) + IDs;
            IDs = Utils.valNull(Utils.ToDateString(item.StartDate));
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1512824);
            Values = Values + OTWB.B(1512847) + IDs;
            IDs = Utils.valNull(Utils.ToDateString(item.EndDate));
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1512907);
            Values = Values + OTWB.B(1512926) + IDs;
            IDs = Utils.valNull(item.CreatedBy.ToString(), true);
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1492285);
            Values = Values + OTWB.B(1492308) + IDs;
            IDs = Utils.valNull(Utils.ToDateString(item.CreatedOn));
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1492337);
            Values = Values + OTWB.B(1492360) + IDs;
            // The last three columns take fixed values from OTWB.B: OTWB.B(1525) twice, then
            // OTWB.B(1534), whatever the item holds.
            IDs = OTWB.B(1525);
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1492389);
            Values = Values + OTWB.B(1492412) + IDs;
            IDs = OTWB.B(1525);
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1492441);
            Values = Values + OTWB.B(1492464) + IDs;
            IDs = OTWB.B(1534);
            DataStr = DataStr + OTWB.B(2226) + IDs;
            Created = Created + OTWB.B(1492493);
            Values = Values + OTWB.B(1492516) + IDs;
            // Substring(2) trims Created, DataStr and Values, and Substring(5) trims Updated,
            // removing each string's leading separator before Utils.I receives them.
            SqlDataReader data = await Utils.I(OTWB.B(1977159), Created.Substring(2), DataStr.Substring(2), Values.Substring(2), Updated.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            return DTO.PayrollManager(data);
        }
    }
}
