/*
 * Inserts, updates, deletes and reads missing person reports, building SQL text from
 * StringTable.Get fragments and running it through Utils.I, Utils.K, Utils.M and Utils.V. Save
 * fills four parallel lists field by field: columns, values, assignments and a lookup filter.
 * Update and Delete both go through ValidateCurrent first. ValidateCurrent reloads the stored
 * record with the EntryID reader, requires a matching SysRowVersion, applies the rule on editing
 * another user's record and returns the stored copy. Update uses that copy to send only the
 * columns whose formatted value changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Every field adds to values, columns and assignments. Only NonCorporateFK, ReportedBy,
        /// MissingDate and FoundDate also add to the filter handed to Utils.I.
        /// </summary>
        public static async Task<List<MissingPersonReport>> Save(MissingPersonReport item) // Insert
        {
string columns, filter, value, values, assignments;
SqlDataReader reader;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Create);

            // All lists start empty, and each field appends a leading separator that is trimmed
            // before the call.
            columns = filter = value = values = assignments = "";
            value = Utils.valNull(item.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            filter += StringTable.Get(2643742) + value;
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2643787);
            assignments += StringTable.Get(2643820) + value;

            value = Utils.valNull(item.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            filter += StringTable.Get(2474729) + value;
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2474766);
            assignments += StringTable.Get(2474791) + value;

            // Date fields use the ToDateString extension, and valNull gets no second argument for
            // them. Numeric fields pass true.
            value = Utils.valNull(item.MissingDate.ToDateString());
            filter += StringTable.Get(2474822) + value;
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2474861);
            assignments += StringTable.Get(2474888) + value;

            value = Utils.valNull(item.MissingLocation.ToString(CultureInfo.InvariantCulture), true);
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2474921);
            assignments += StringTable.Get(2474956) + value;

            value = Utils.valNull(item.PoliceReportDate.ToDateString());
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2474997);
            assignments += StringTable.Get(2475034) + value;

            value = Utils.valNull(item.FoundDate.ToDateString());
            // FoundDate joins the filter, unlike MissingLocation and PoliceReportDate just above.
            filter += StringTable.Get(2754099) + value;
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(2754134);
            assignments += StringTable.Get(2754157) + value;

            value = Utils.valNull(item.CreatedBy.ToString(), true);
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(1492285);
            assignments += StringTable.Get(1492308) + value;

            value = Utils.valNull(item.CreatedOn.ToDateString());
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(1492337);
            assignments += StringTable.Get(1492360) + value;

            // The last three slots take fixed fragments, not item values. Their assignment
            // fragments are the same ones Update uses for UpdatedBy, UpdatedOn and IsDeleted.
            value = StringTable.Get(1525);
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(1492389);
            assignments += StringTable.Get(1492412) + value;

            value = StringTable.Get(1525);
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(1492441);
            assignments += StringTable.Get(1492464) + value;

            value = StringTable.Get(1534);
            values += StringTable.Get(2226) + value;
            columns += StringTable.Get(1492493);
            assignments += StringTable.Get(1492516) + value;

            // The first two characters of columns, values and assignments and the first five of
            // the filter are dropped. Every list is non-empty because all fields append
            // unconditionally.
            reader = await Utils.I(StringTable.Get(2754186), columns.Substring(2), values.Substring(2),
                                                                                assignments.Substring(2), filter.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
            return DTO.MissingPersonReport(reader);
        }

        public static async Task<List<MissingPersonReport>> Update(MissingPersonReport item)
        {
string assignments, filter, value, valueFromDB;
SqlDataReader reader;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Edit);

            assignments = filter = value = valueFromDB = "";

            // Throws before any SQL is built when the record is missing, stale or not editable by
            // UpdatedBy.
            var currentItem = await ValidateCurrent(item); // Retrieving current object from Database

            value = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
            // The filter holds only EntryID, so exactly the loaded row is targeted.
            filter += StringTable.Get(1492638) + value;

            value = Utils.valNull(item.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            valueFromDB = Utils.valNull(currentItem.NonCorporateFK.ToString(CultureInfo.InvariantCulture), true);
            // For example, a stored NonCorporateFK of 5 and a new value of 7 format differently
            // and add an assignment. Equal values add nothing.
            if (value != valueFromDB) assignments += StringTable.Get(2643820) + value;

            value = Utils.valNull(item.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            valueFromDB = Utils.valNull(currentItem.ReportedBy.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueFromDB) assignments += StringTable.Get(2474791) + value;

            value = Utils.valNull(item.MissingDate.ToDateString());
            valueFromDB = Utils.valNull(currentItem.MissingDate.ToDateString());
            if (value != valueFromDB) assignments += StringTable.Get(2474888) + value;

            value = Utils.valNull(item.MissingLocation.ToString(CultureInfo.InvariantCulture), true);
            valueFromDB = Utils.valNull(currentItem.MissingLocation.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueFromDB) assignments += StringTable.Get(2474956) + value;

            value = Utils.valNull(item.PoliceReportDate.ToDateString());
            valueFromDB = Utils.valNull(currentItem.PoliceReportDate.ToDateString());
            if (value != valueFromDB) assignments += StringTable.Get(2475034) + value;

            value = Utils.valNull(item.FoundDate.ToDateString());
            valueFromDB = Utils.valNull(currentItem.FoundDate.ToDateString());
            if (value != valueFromDB) assignments += StringTable.Get(2754157) + value;

            value = Utils.valNull(item.UpdatedBy.ToString(), true);
            valueFromDB = Utils.valNull(currentItem.UpdatedBy.ToString(), true);
            if (value != valueFromDB) assignments += StringTable.Get(1492412) + value;

            value = Utils.valNull(item.UpdatedOn.ToDateString());
            valueFromDB = Utils.valNull(currentItem.UpdatedOn.ToDateString());
            if (value != valueFromDB) assignments += StringTable.Get(1492464) + value;

            value = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            valueFromDB = Utils.valNull(currentItem.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (value != valueFromDB) assignments += StringTable.Get(1492516) + value;

            // Update
            if (assignments == "")
            {
                // Null, not an empty list, signals that nothing changed.
                return null;
            }
            else
            {
                // Same table fragment as Save and Delete, with the assignments' leading separator
                // trimmed.
                reader = await Utils.K(StringTable.Get(2754186), assignments.Substring(2), filter.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
                return DTO.MissingPersonReport(reader);
            }
        }

        public static async Task<int> Delete(MissingPersonReport item)
        {
string filter, idValue;

            await BusinessLogic.ValidateBeforePost(item, Utils.CrudAction.Delete);

            filter = idValue = "";

            // Matters for its exceptions: a missing, stale or forbidden record stops the delete
            // before Utils.M runs.
            var currentItem = await ValidateCurrent(item); // Retrieving current object from Database

            idValue = item.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(idValue)) idValue = StringTable.Get(1525);
            filter += StringTable.Get(1492638) + idValue;

            // Returns Utils.M's integer unchanged.
            return await Utils.M(StringTable.Get(2754186), filter.Substring(5).Replace(StringTable.Get(1492606), StringTable.Get(1492621)));
        }

        /// <summary>
        /// Returns the stored record for comparison. It throws when the key does not resolve to
        /// exactly one row or when the row version differs. It also throws when UpdatedBy differs
        /// from CreatedBy and the checks below reject the edit.
        /// </summary>
        private static async Task<MissingPersonReport> ValidateCurrent(MissingPersonReport item)
        {
List<MissingPersonReport> currentList;
MissingPersonReport current;
List<Config> configs;
List<UserData> users;
DataTable admins;

            // Uses the EntryID overload at the end of this class.
            currentList = await CRUD.MissingPersonReport(item.EntryID);

            if (currentList == null || currentList.Count != 1) throw new Exception(StringTable.Get(1492669));
            current = currentList[0];

            if (current.SysRowVersion != item.SysRowVersion) throw new Exception(StringTable.Get(1492740));

            // validate if one user is trying to edit another user's data
            if (item.UpdatedBy.HasValue && current.CreatedBy.HasValue && current.CreatedBy.Value != item.UpdatedBy.Value)
            {
                // A non-empty result skips the remaining checks, so the stored record is returned.
                configs = await DTO.Config(StringTable.Get(14533) + item.UpdatedBy.Value.ToString() + StringTable.Get(14705));
                if (configs == null || configs.Count == 0)
                {
                    // Missing session values are replaced by the fragment Get(1525). When no
                    // active, undeleted row comes back, the edit is allowed without the admins
                    // query.
                    users = await DTO.UserData(StringTable.Get(393123) + Utils.GetSessionValue(Sessions.UserEntryID, StringTable.Get(1525)) + StringTable.Get(16392) + Utils.GetSessionValue(Sessions.SessionID, StringTable.Get(1525)) + StringTable.Get(393186) + current.CreatedBy.Value.ToString() + StringTable.Get(16452) + 1 + StringTable.Get(16477) + 1);
                    if (users != null && users.Count > 0 && users[0].IsActive && !users[0].IsDeleted)
                    {
                        // UpdatedBy and CreatedBy are both placed in the query. No row, or a first
                        // cell equal to Get(1534), throws.
                        admins = await Utils.GetDTAsync(StringTable.Get(1492892) + item.UpdatedBy.Value.ToString() + StringTable.Get(2226) + current.CreatedBy.Value.ToString() + StringTable.Get(1492969), false, "", "");
                        if (admins == null || admins.Rows.Count == 0 || admins.Rows[0][0].ToString() == StringTable.Get(1534))
                        {
                            throw new Exception(StringTable.Get(1492988));
                        }
                        else
                            admins = null;
                    }

                    configs = null;
                    users = null;
                }
            }

            return current;
        }

        public static async Task<List<MissingPersonReport>> MissingPersonReport()
        {
            // Asks for the default page number and page size defined in Utils, with an empty
            // search.
            SqlDataReader reader = await Utils.V(ErpWeb.Services.Models.MissingPersonReport.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.MissingPersonReport(reader);
        }

        public static async Task<List<MissingPersonReport>> MissingPersonReport(int EntryID)
        {
            // The key is formatted in invariant culture and appended to a fixed fragment.
            SqlDataReader reader = await Utils.V(StringTable.Get(2754237) + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.MissingPersonReport(reader);
        }
    }
}
