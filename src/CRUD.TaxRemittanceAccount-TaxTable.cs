/*
 * Reads tax remittance accounts, and reads, inserts, updates and deletes TaxTable rows, by
 * building SQL text from the item's fields and passing it to the Utils helpers, then turning each
 * returned reader into a list through DTO. Every write first calls
 * BusinessLogic.ValidateBeforePost with the matching CrudAction. Edit and Delete then load the
 * stored row through TaxTableById. Edit compares each field's formatted new value with the stored
 * one, so only changed columns are sent. TaxTableById also attaches the display names for the tax
 * year and position to the record it returns.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        #region Get
        public static async Task<List<TaxRemittanceAccount>> TaxRemittanceAccount(string vendor, string sales, string empNo)
        {
            // Each of the three arguments must be either the word "null", in any letter case, or
            // text that int.TryParse accepts; otherwise a distinct message is thrown, so "NULL"
            // passes and "12a" throws vendor_not_valid. The checked text is then placed in the SQL
            // unquoted.
            if (vendor.ToLower() != "null" && !int.TryParse(vendor, out int number))
            {
                throw new Exception("vendor_not_valid");
            }
            if (sales.ToLower() != "null" && !int.TryParse(sales, out number))
            {
                throw new Exception("sales_not_valid");
            }
            if (empNo.ToLower() != "null" && !int.TryParse(empNo, out number))
            {
                throw new Exception("empId_not_valid");
            }
            // In SQL, and binds before or, so a row matches when VendorClientId and
            // SalesConsultantId both match, or when EmployeeId matches on its own.
            SqlDataReader DR = await Utils.V("select * from TaxRemittanceAccounts where VendorClientId = " + vendor + " and SalesConsultantId = " + sales + " or EmployeeId = " + empNo);
            return DTO.TaxRemittanceAccount(DR);
        }
        #endregion

        #region Gets
        /// <summary>
        /// The where text, page and page size go to TaxRemittanceAccount.ALL, which builds the
        /// query text; itemsPerPage defaults to 0 and page to 1 when they are omitted.
        /// </summary>
        public static async Task<List<TaxRemittanceAccount>> Gets(string where, int page = 1, int itemsPerPage = 0)
        {
            SqlDataReader DR = await Utils.V(Models.TaxRemittanceAccount.ALL(where, page, itemsPerPage));
            return DTO.TaxRemittanceAccount(DR);
        }
        #endregion

        #region Gets (ordered)
        public static async Task<List<TaxRemittanceAccount>> Gets(string where, int page, int itemsPerPage, string order)
        {
            // The order text is appended directly after the ALL text, so it is first checked by
            // IsFilterCondition; a rejected value throws "Invalid filter" and no query is sent.
            if (!IsFilterCondition(order)) throw new Exception("Invalid filter");
            SqlDataReader DR = await Utils.V(Models.TaxRemittanceAccount.ALL(where, page, itemsPerPage) + order);
            return DTO.TaxRemittanceAccount(DR);
        }
        #endregion

        #region GetsBy
        public static async Task<List<TaxRemittanceAccount>> GetsBy(string where, string argName, int argValue, int page = 1, int itemsPerPage = 0)
        {
            // Only a name that passes IsColumnName is appended, and the value is an int written
            // with invariant culture; for example "Status" and 3 append " and Status = 3".
            if (!IsColumnName(argName)) throw new ArgumentException("Invalid column name.", nameof(argName));
            SqlDataReader DR = await Utils.V(Models.TaxRemittanceAccount.ALL(where, page, itemsPerPage) + " and " + argName + " = " + argValue.ToString(CultureInfo.InvariantCulture));
            return DTO.TaxRemittanceAccount(DR);
        }
        #endregion

        public static async Task<List<TaxTable>> Add(TaxTable item)
        {
            string s = null;
            string c = null;
            string r = null;
            string v = null;
            string d = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Create);
                s = "";
                c = "";
                r = "";
                v = "";
                d = "";
                // Invariant culture keeps numbers such as the decimal point the same on every
                // server locale.
                r = Utils.valNull(item.TaxYear.ToString(CultureInfo.InvariantCulture), true);
                c += ", TaxYear";
                s += ", " + r;
                v += ", @TaxYear" + r;
                d += ", @TaxYear" + r;
                r = Utils.valNull(item.Position.ToString(CultureInfo.InvariantCulture), true);
                c += ", [Position]";
                s += ", " + r;
                v += ", @Position" + r;
                d += ", @Position" + r;
                r = Utils.valNull(item.Amount.ToString(CultureInfo.InvariantCulture), true);
                c += ", Amount";
                s += ", " + r;
                v += ", @Amount" + r;
                r = Utils.valNull(item.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                c += ", AppliedRate";
                s += ", " + r;
                v += ", @AppliedRate" + r;
                r = Utils.valNull(item.TaxDeducted.ToString(CultureInfo.InvariantCulture), true);
                c += ", TaxDeducted";
                s += ", " + r;
                v += ", @TaxDeducted" + r;
                r = Utils.valNull(item.CreatedBy.ToString(), true);
                c += ", CreatedBy";
                s += ", " + r;
                v += ", @CreatedBy" + r;
                r = Utils.valNull(Utils.ToDateString(item.CreatedOn));
                c += ", CreatedOn";
                s += ", " + r;
                v += ", @CreatedOn" + r;
                // On insert, UpdatedBy, UpdatedOn and IsDeleted are always sent as the text null,
                // whatever the item holds.
                r = "null";
                c += ", UpdatedBy";
                s += ", " + r;
                v += ", @UpdatedBy" + r;
                r = "null";
                c += ", UpdatedOn";
                s += ", " + r;
                v += ", @UpdatedOn" + r;
                r = "null";
                c += ", IsDeleted";
                s += ", " + r;
                v += ", @IsDeleted" + r;
                // The table name, column list, values, name and value pairs, and the key pairs are
                // handed to Utils.I, and the resulting reader is mapped by DTO.TaxTable.
                SqlDataReader DR = await Utils.I("TaxTable", c.Substring(2), s.Substring(2), v.Substring(2), d.Substring(5).Replace(", @", ", "));
                return DTO.TaxTable(DR);
            }
            finally
            {
                c = null;
                r = null;
                v = null;
                d = null;
                s = null;
            }
        }

        /// <summary>
        /// Loads the stored row, then appends a field to c only when its formatted new value
        /// differs from the stored one. If TaxTableById returns null, the first read of
        /// Records.TaxYear throws a NullReferenceException.
        /// </summary>
        public static async Task<List<TaxTable>> Edit(TaxTable item)
        {
            string c = null;
            string e = null;
            string d = null;
            string r = null;
            TaxTable Records = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Edit);
                c = "";
                e = "";
                d = "";
                r = "";
                TaxTable OldItem = await CRUD.TaxTableById(item);
                Records = OldItem; OldItem = null;
                // e holds the row key; e.Substring(3) removes its leading ", @", so for EntryID 42
                // the key text starts "EntryID = ".
                r = Utils.valNull(item.EntryID.ToString(CultureInfo.InvariantCulture), true);
                e += ", @EntryID = " + r;
                // d is the new value and r the stored value, both formatted the same way. For
                // example, Amount 150.5 against a stored 150 gives "150.5" and "150", so ",
                // @Amount" and the value are added.
                d = Utils.valNull(item.TaxYear.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.TaxYear.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @TaxYear" + d;
                d = Utils.valNull(item.Position.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.Position.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @Position" + d;
                d = Utils.valNull(item.Amount.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.Amount.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @Amount" + d;
                d = Utils.valNull(item.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.AppliedRate.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @AppliedRate" + d;
                d = Utils.valNull(item.TaxDeducted.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.TaxDeducted.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @TaxDeducted" + d;
                d = Utils.valNull(item.UpdatedBy.ToString(), true);
                r = Utils.valNull(Records.UpdatedBy.ToString(), true);
                if (d != r) c += ", @UpdatedBy" + d;
                d = Utils.valNull(Utils.ToDateString(item.UpdatedOn));
                r = Utils.valNull(Utils.ToDateString(Records.UpdatedOn));
                if (d != r) c += ", @UpdatedOn" + d;
                d = Utils.valNull(item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                r = Utils.valNull(Records.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
                if (d != r) c += ", @IsDeleted" + d;
                // When no field changed, null is returned rather than an empty list, so callers
                // must handle null.
                if (c == "")
                {
                    return null;
                }
                SqlDataReader DR = await Utils.K("TaxTable", c.Substring(2), e.Substring(3).Replace(", @", ", "));
                return DTO.TaxTable(DR);
            }
            finally
            {
                c = null;
                e = null;
                d = null;
                r = null;
                Records = null;
            }
        }

        /// <summary>
        /// Validates, loads the stored row, and then builds only the EntryID key for the delete;
        /// the int from Utils.M is returned to the caller.
        /// </summary>
        public static async Task<int> Delete(TaxTable item)
        {
            string LegalFilter = null;
            string Where = null;
            TaxTable Records = null;
            try
            {
                await BusinessLogic.ValidateBeforePost(item, MyCode.Utils.CrudAction.Delete);
                LegalFilter = "";
                Where = "";
                TaxTable OldItem = await CRUD.TaxTableById(item);
                Records = OldItem; OldItem = null;
                Where = item.EntryID.ToString(CultureInfo.InvariantCulture);
                // Falls back to the literal null if the id text is empty.
                if (string.IsNullOrEmpty(Where))
                {
                    Where = "null";
                }
                LegalFilter = LegalFilter + ", @EntryID = " + Where;
                int Id = await Utils.M("TaxTable", LegalFilter.Substring(3).Replace(", @", ", "));
                return Id;
            }
            finally
            {
                LegalFilter = null;
                Where = null;
                Records = null;
            }
        }

        /// <summary>
        /// Returns null when the lookup by EntryID yields no list. Otherwise it takes the first row
        /// and attaches TaxYearName and PositionName, which are read from config rows tied to that
        /// row's TaxYear and Position. An empty list, rather than null, would throw at the [0]
        /// index.
        /// </summary>
        public static async Task<TaxTable> TaxTableById(TaxTable item)
        {
            string where = null;
            try
            {
                List<TaxTable> DTOTaxTable;
                List<Config> DTTaxi;
                List<UserData> DTUD;
                TaxTable Records;
                SqlDataReader DR = await Utils.V("select * from TaxTable where EntryID = " + item.EntryID + "");
                DTOTaxTable = DTO.TaxTable(DR);
                if (DTOTaxTable == null)
                {
                    DTOTaxTable = null;
                    DTTaxi = null;
                    DTUD = null;
                    Records = null;
                    where = null;
                    return null;
                }
                Records = DTOTaxTable[0];
                // The config list of type "TaSy" is loaded in OrderBy order so both name lookups
                // below can search it.
                DTTaxi = await Models.Config.All("TaSy", 0, " order by OrderBy");
                DTUD = await Models.UserData.GetLogin();
                where = "where ConfigType = 'TaxYear' and Deleted = 'False' and " +
                    "ConfigSource = '" + Records.TaxYear + "'";
                SqlDataReader DR1 = await Utils.NQ("TaxTable", "ConfigName Name", where);
                DataTable DTTaxYear = Utils.ToDataTable(DR1);
                Config ConfigTaxYear = DTTaxi.FirstOrDefault(P => where.Equals(P));
                // When no loaded config matches, a new Config is made whose Name comes from the
                // first row of the lookup result. If that result has no rows, Name keeps its
                // default value.
                if (ConfigTaxYear == null)
                {
                    ConfigTaxYear = new Config();
                    if (DTTaxYear != null && DTTaxYear.Rows.Count > 0)
                    {
                        ConfigTaxYear.Name = DTTaxYear.Rows[0]["Name"].ToString();
                    }
                }
                Records.Set("TaxYearName", ConfigTaxYear.Name);
                where = "where ConfigType = 'TaxPosition' and Deleted = 'False' and " +
                    "ConfigSource = '" + Records.TaxYear + "' and ConfigValue2 = '" + Records.Position + "'";
                SqlDataReader DR2 = await Utils.NQ("TaxTable", "ConfigName Name", where);
                DataTable DTTaxPosition = Utils.ToDataTable(DR2);
                Config ConfigTaxPosition = DTTaxi.FirstOrDefault(P => where.Equals(P));
                if (ConfigTaxPosition == null)
                {
                    ConfigTaxPosition = new Config();
                    if (DTTaxPosition != null && DTTaxPosition.Rows.Count > 0)
                    {
                        ConfigTaxPosition.Name = DTTaxPosition.Rows[0]["Name"].ToString();
                    }
                }
                Records.Set("PositionName", ConfigTaxPosition.Name);
                DTOTaxTable = null;
                DTTaxi = null;
                DTUD = null;
                DTTaxYear = null;
                ConfigTaxYear = null;
                DTTaxPosition = null;
                ConfigTaxPosition = null;
                return Records;
            }
            catch (Exception ex)
            {
                where = null;
                throw ex;
            }
        }
    }
}
