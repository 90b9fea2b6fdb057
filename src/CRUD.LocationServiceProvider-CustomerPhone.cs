/*
 * Inserts, edits and deletes LocationServiceProvider rows, and offers three CustomerPhone list
 * readers. Column values are formatted with valNull and ToDateString from the statically imported
 * Utils. Edit and Delete call Current before building their condition, and Edit sends only the
 * columns whose formatted value differs from that row. All three CustomerPhone readers start from
 * CustomerPhone.ALL and differ in what they append.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading.Tasks;

using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// ServiceProviderFK, CustomerFK, AddressLocationFK and DateStarted also go into fields as
        /// search terms. DateStopped and the audit columns go only into columns, newValues and
        /// assignments. The braces around each fields and newValues pair are plain blocks with no
        /// condition, so both lines always run.
        /// </summary>
        private static async Task<List<LocationServiceProvider>> New(LocationServiceProvider Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, CrudAction.Create);

            string columns = "", fields = $@"", newValue = "", newValues = "", assignments = "";

            newValue = valNull(Model.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            {
                fields += $@"{c}ServiceProviderFK={newValue}";
                newValues += $@", {newValue}";
            }
            columns += $@", ServiceProviderFK";
            assignments += $@", ServiceProviderFK={newValue}";

            newValue = valNull(Model.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            {
                fields += $@"{c}CustomerFK={newValue}";
                newValues += $@", {newValue}";
            }
            columns += $@", CustomerFK";
            assignments += $@", CustomerFK={newValue}";

            newValue = valNull(Model.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            {
                fields += $@"{c}AddressLocationFK={newValue}";
                newValues += $@", {newValue}";
            }
            columns += $@", AddressLocationFK";
            assignments += $@", AddressLocationFK={newValue}";

            newValue = valNull(ToDateString(Model.DateStarted));
            {
                fields += $@"{c}DateStarted={newValue}";
                newValues += $@", {newValue}";
            }
            columns += $@", DateStarted";
            assignments += $@", DateStarted={newValue}";

            newValue = valNull(ToDateString(Model.DateStopped));
            newValues += $@", {newValue}";
            columns += $@", DateStopped";
            assignments += $@", DateStopped={newValue}";

            newValue = valNull(Model.CreatedBy.ToString(), true);
            newValues += $@", {newValue}";
            columns += $@", CreatedBy";
            assignments += $@", CreatedBy={newValue}";

            newValue = valNull(ToDateString(Model.CreatedOn));
            newValues += $@", {newValue}";
            columns += $@", CreatedOn";
            assignments += $@", CreatedOn={newValue}";

            // UpdatedBy, UpdatedOn and IsDeleted take fixed literals rather than values from
            // Model.
            newValue = @"1530";
            newValues += $@", {newValue}";
            columns += $@", UpdatedBy";
            assignments += $@", UpdatedBy={newValue}";

            newValue = @"1530";
            newValues += $@", {newValue}";
            columns += $@", UpdatedOn";
            assignments += $@", UpdatedOn={newValue}";

            newValue = @"back";
            newValues += $@", {newValue}";
            columns += $@", IsDeleted";
            assignments += $@", IsDeleted={newValue}";

            // columns, newValues and assignments lose their leading ", " through Substring(2).
            // fields loses its first five characters, and every '$' in it becomes '@'.
            return DTO.LocationServiceProvider(await Utils.I(Models.LocationServiceProvider.Nm, columns.Substring(2), newValues.Substring(2), assignments.Substring(2), fields.Substring(5).Replace('$', '@')));
        }

        /// <summary>
        /// EntryID is the only search term. Each other field is compared as formatted text against
        /// dbModel with Equals, and only differences reach valueChanges. CreatedBy and CreatedOn
        /// are not compared.
        /// </summary>
        private static async Task<List<LocationServiceProvider>> Edit(LocationServiceProvider Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, CrudAction.Edit);

            string valueChanges = "", fields = $@"";
            string newValue = "", currentValue = "";
            // dbModel is the baseline for every comparison below, so Current has to complete
            // before any field is checked.
            LocationServiceProvider dbModel = await Current(Model);

            newValue = valNull(Model.EntryID.ToString(CultureInfo.InvariantCulture), true);
            fields += $@"{c}EntryID={newValue}";

            newValue = valNull(Model.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(dbModel.ServiceProviderFK.ToString(CultureInfo.InvariantCulture), true);
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", ServiceProviderFK={newValue}";
            }

            newValue = valNull(Model.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(dbModel.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", CustomerFK={newValue}";
            }

            newValue = valNull(Model.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(dbModel.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", AddressLocationFK={newValue}";
            }

            newValue = valNull(ToDateString(Model.DateStarted));
            currentValue = valNull(ToDateString(dbModel.DateStarted));
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", DateStarted={newValue}";
            }

            newValue = valNull(ToDateString(Model.DateStopped));
            currentValue = valNull(ToDateString(dbModel.DateStopped));
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", DateStopped={newValue}";
            }

            newValue = valNull(Model.UpdatedBy.ToString(), true);
            currentValue = valNull(dbModel.UpdatedBy.ToString(), true);
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", UpdatedBy={newValue}";
            }

            newValue = valNull(ToDateString(Model.UpdatedOn));
            currentValue = valNull(ToDateString(dbModel.UpdatedOn));
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", UpdatedOn={newValue}";
            }

            newValue = valNull(Model.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            currentValue = valNull(dbModel.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (!currentValue.Equals(newValue))
            {
                valueChanges += $@", IsDeleted={newValue}";
            }

            // An empty valueChanges returns null and writes nothing. Otherwise the changes lose
            // their leading ", ", and the condition is trimmed and '$'-rewritten as in New.
            return valueChanges == ""
            ? null
            : DTO.LocationServiceProvider(await Utils.K(Models.LocationServiceProvider.Nm, valueChanges.Substring(2), fields.Substring(5).Replace('$', '@')));
        }

        /// <summary>
        /// Current is awaited before the condition is built, and dbModel is not read afterwards. If
        /// EntryID renders as empty text, a fixed literal takes its place.
        /// </summary>
        private static async Task<int> Delete(LocationServiceProvider Model)
        {
            await BusinessLogic.ValidateBeforePost(Model, CrudAction.Delete);

            var fields = "";
            string modelEntryId = "";
            LocationServiceProvider dbModel = await Current(Model);

            modelEntryId = Model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(modelEntryId))
            {
                modelEntryId = @"1530";
            }
            fields += $@"{c}EntryID={modelEntryId}";
            return await Utils.M(Models.LocationServiceProvider.Nm, fields.Substring(5).Replace('$', '@'));
        }

        /// <summary>
        /// Reads one page through CustomerPhone.ALL(filter, skip, take) with nothing appended.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static async Task<List<CustomerPhone>> Current(CustomerPhone Model, string filter, int skip, int take) => DTO.CustomerPhone(await Utils.V(Models.CustomerPhone.ALL(filter, skip, take)));

        /// <summary>
        /// Appends a comparison of table's EntryID column with columnValue, formatted with the
        /// invariant culture. nameof(Model.EntryID) is fixed at compile time as "EntryID", so Model
        /// is not dereferenced here.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static async Task<List<CustomerPhone>> Current(CustomerPhone Model, string filter, string table, int columnValue, int skip, int take) => DTO.CustomerPhone(await Utils.V(Models.CustomerPhone.ALL(filter, skip, take) + $@"{nL}{table}{nR}.{nL}{nameof(Model.EntryID)}{nR}=" + columnValue.ToString(CultureInfo.InvariantCulture)));

        /// <summary>
        /// sql is appended only when IsFilterCondition accepts it. Otherwise the throw expression
        /// raises "Invalid filter" while the text is being built, before Utils.V is called.
        /// </summary>
        [SuppressMessage("Design", "CA1062:Validate arguments of public methods", Justification = "<Pending>")]
        private static async Task<List<CustomerPhone>> Current(CustomerPhone Model, string filter, int skip, int take, string sql) => DTO.CustomerPhone(await Utils.V(Models.CustomerPhone.ALL(filter, skip, take) + (IsFilterCondition(sql) ? sql : throw new Exception("Invalid filter"))));
    }
}
