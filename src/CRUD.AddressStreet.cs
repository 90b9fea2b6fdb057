/*
 * Reads and writes street and street-valuation rows by building SQL text, passing it to Utils
 * helpers and turning each returned SqlDataReader into a list through the matching DTO method. The
 * AddressStreet overloads and both Get2 methods differ only in how they build the query: default
 * paging, a caller where-clause, an appended named argument, a checked filter, or a key lookup.
 * Create, Edit and Delete each run BusinessLogic.ValidateBeforePost first. Edit and Delete then
 * call Update, which must succeed before any write text is built: the record must be found, its
 * row version must match and the permission check must pass.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.Globalization;
    using System.Threading.Tasks;

    public partial class CRUD
    {
        /// <summary>
        /// Uses an empty where-clause with Utils.PageNumberDefault and Utils.PageSizeDefault.
        /// </summary>
        public static async Task<List<AddressStreet>> AddressStreet()
        {
            SqlDataReader reader = await Utils.V(Models.AddressStreet.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AddressStreet(reader);
        }
        public static async Task<List<AddressStreet>> Get2(int AddressStreetPK)
        {
            // The key is an int formatted with the invariant culture, so the appended text holds
            // only digits and an optional minus sign. For example, 42 gives "... WHERE
            // AddressStreetPK = 42".
            SqlDataReader reader = await Utils.V(Connections.SQLConn + Connections.SQLConnEntitisDB + ".[dbo].[AddressStreet] WHERE AddressStreetPK = " + AddressStreetPK.ToString(CultureInfo.InvariantCulture));

            return DTO.AddressStreet(reader);
        }
        /// <summary>
        /// Either argument may be the text null in any letter case, and that turns into an IS NULL
        /// test instead of an equality. Otherwise the key must parse as an int and the IRIS text
        /// may hold at most 850 characters; either failure throws before any query is built.
        /// </summary>
        public static async Task<List<AddressStreet>> Get2(string AddressStreetPK, string AddressStreetIRIS)
        {
            if (AddressStreetPK.ToLower() != "null" && !int.TryParse(AddressStreetPK, out int nAddressStreetPK))
            {
                throw new Exception("AddressStreetPK is not a valid int."); //throws new sqlInjection
            }
            if (AddressStreetIRIS.ToLower() != "null" && AddressStreetIRIS.Length > 850)
            {
                throw new Exception("AddressStreetIRIS is too long. Max length allowed is 850."); //throws new sqlInjection
            }

            // Example: ("12", "NULL") yields "... WHERE AddressStreetPK = 12 AND AddressStreetIRIS
            // IS NULL". The key is appended as the caller's original string, not the parsed int,
            // and the IRIS value goes through Utils.SingleQuotesExceptNull.
            SqlDataReader reader = await Utils.V(Connections.SQLConn + Connections.SQLConnEntitisDB + ".[dbo].[AddressStreet] WHERE AddressStreetPK" + (AddressStreetPK.ToLower() == "null" ? " IS NULL" : " = " + AddressStreetPK) + " AND AddressStreetIRIS" + (AddressStreetIRIS.ToLower() == "null" ? " IS NULL" : " = " + Utils.SingleQuotesExceptNull(AddressStreetIRIS)) + "");

            return DTO.AddressStreet(reader);
        }
        /// <summary>
        /// The where-clause and paging numbers go straight to Models.AddressStreet.ALL; this
        /// overload checks none of them.
        /// </summary>
        public static async Task<List<AddressStreet>> AddressStreet(string WhrCls, int Page, int Number_of_rows)
        {
            SqlDataReader reader = await Utils.V(Models.AddressStreet.ALL(WhrCls, Page, Number_of_rows));

            return DTO.AddressStreet(reader);
        }
        public static async Task<List<AddressStreet>> AddressStreet(string WhrCls, string ParameterName, int ParameterValue, int Page, int Number_of_rows)
        {
            // Appends a named argument after the ALL text. For example, ParameterName "TownFK"
            // with value 9 adds ", @TownFK = 9", and the value is an int in invariant form.
            SqlDataReader reader = await Utils.V(Models.AddressStreet.ALL(WhrCls, Page, Number_of_rows) + ", @" + ParameterName + " = " + ParameterValue.ToString(CultureInfo.InvariantCulture));

            return DTO.AddressStreet(reader);
        }
        public static async Task<List<AddressStreet>> AddressStreet(string WhrCls, int Page, int Number_of_rows, string Filter)
        {
            // The filter must pass IsFilterCondition before it is appended; otherwise an exception
            // is thrown and nothing is queried.
            if (!IsFilterCondition(Filter)) throw new System.Exception("Invalid filter");
            SqlDataReader reader = await Utils.V(Models.AddressStreet.ALL(WhrCls, Page, Number_of_rows) + Filter);

            return DTO.AddressStreet(reader);
        }
        /// <summary>
        /// Builds four parallel texts from the object. Columns lists the column names, ValuesOld
        /// the values in the same order, ValuesNEW the name = value pairs, and NewValues an
        /// AND-joined test on AddressStreetFK and ValuationYear only. Each piece starts with its
        /// separator, which is cut off just before the call.
        /// </summary>
        public static async Task<List<AddressStreetValuation>> Create(AddressStreetValuation aObject)
        {
            await BusinessLogic.ValidateBeforePost(aObject, Utils.CrudAction.Create);
            string NewValues = "", Columns, ValuesNEW, ValuesOld = "";
            string TempNEW;

            Columns = "";
            ValuesNEW = "";
            ValuesOld = "";

            TempNEW = Utils.valNull(aObject.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true);
            NewValues += " AND AddressStreetFK = " + TempNEW;
            ValuesOld += ", " + TempNEW;
            Columns += ", AddressStreetFK";
            ValuesNEW += ", AddressStreetFK = " + TempNEW;

            TempNEW = Utils.valNull(aObject.ValuationYear.ToString(CultureInfo.InvariantCulture), true);
            NewValues += " AND ValuationYear = " + TempNEW;
            ValuesOld += ", " + TempNEW;
            Columns += ", ValuationYear";
            ValuesNEW += ", ValuationYear = " + TempNEW;

            // The four averages are nullable: a null becomes an empty string before Utils.valNull,
            // and these columns take no part in the NewValues test.
            TempNEW = Utils.valNull(aObject.AverageLandRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ValuesOld += ", " + TempNEW;
            Columns += ", AverageLandRentPerSquareMeter";
            ValuesNEW += ", AverageLandRentPerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AverageLandSalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ValuesOld += ", " + TempNEW;
            Columns += ", AverageLandSalesPricePerSquareMeter";
            ValuesNEW += ", AverageLandSalesPricePerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AveragePropertyRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ValuesOld += ", " + TempNEW;
            Columns += ", AveragePropertyRentPerSquareMeter";
            ValuesNEW += ", AveragePropertyRentPerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AveragePropertySalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            ValuesOld += ", " + TempNEW;
            Columns += ", AveragePropertySalesPricePerSquareMeter";
            ValuesNEW += ", AveragePropertySalesPricePerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.CreatedBy.ToString(), true);
            ValuesOld += ", " + TempNEW;
            Columns += ", CreatedBy";
            ValuesNEW += ", CreatedBy = " + TempNEW;

            TempNEW = Utils.valNull(Utils.ToDateString(aObject.CreatedOn));
            ValuesOld += ", " + TempNEW;
            Columns += ", CreatedOn";
            ValuesNEW += ", CreatedOn = " + TempNEW;

            // A new row always starts with UpdatedBy and UpdatedOn written as null and IsDeleted
            // as 0, whatever the object holds.
            TempNEW = "null";
            ValuesOld += ", " + TempNEW;
            Columns += ", UpdatedBy";
            ValuesNEW += ", UpdatedBy = " + TempNEW;

            TempNEW = "null";
            ValuesOld += ", " + TempNEW;
            Columns += ", UpdatedOn";
            ValuesNEW += ", UpdatedOn = " + TempNEW;

            TempNEW = "0";
            ValuesOld += ", " + TempNEW;
            Columns += ", IsDeleted";
            ValuesNEW += ", IsDeleted = " + TempNEW;

            // Substring(2) drops the leading ", " and Substring(5) the leading " AND ". Neither
            // list is ever empty here, because AddressStreetFK and ValuationYear are always added.
            // For example, if valNull returns the digits, " AND AddressStreetFK = 7 AND
            // ValuationYear = 2020" becomes "AddressStreetFK = 7 AND ValuationYear = 2020".
            SqlDataReader reader = await Utils.I(Connections.SQLConnEntitisDB, Columns.Substring(2), ValuesOld.Substring(2), ValuesNEW.Substring(2), NewValues.Substring(5).Replace(",'0'", ",''"));

            return DTO.AddressStreetValuation(reader);
        }
        /// <summary>
        /// Only columns whose new text differs from the stored record's text are written. The
        /// stored record comes from Update, which throws when the record is missing, its
        /// SysRowVersion differs or the permission check fails.
        /// </summary>
        public static async Task<List<AddressStreetValuation>> Edit(AddressStreetValuation aObject)
        {
            await BusinessLogic.ValidateBeforePost(aObject, Utils.CrudAction.Edit);
            string ValuesNEW = "", ValuesOld = "";
            string TempNEW, TempOld;

            var aTemp = await Update(aObject);

            var aOldObject = aTemp;

            aTemp = null;

            // EntryID is the only key of the condition; it is not itself compared or written.
            TempNEW = Utils.valNull(aObject.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ValuesOld += " AND EntryID = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true);
            TempOld = Utils.valNull(aOldObject.AddressStreetFK.ToString(CultureInfo.InvariantCulture), true);
            if (TempNEW != TempOld) ValuesNEW += ", AddressStreetFK = " + TempNEW;

            TempNEW = Utils.valNull(aObject.ValuationYear.ToString(CultureInfo.InvariantCulture), true);
            TempOld = Utils.valNull(aOldObject.ValuationYear.ToString(CultureInfo.InvariantCulture), true);
            if (TempNEW != TempOld) ValuesNEW += ", ValuationYear = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AverageLandRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            TempOld = Utils.valNull(aOldObject.AverageLandRentPerSquareMeter.ToString(), true);
            if (TempNEW != TempOld) ValuesNEW += ", AverageLandRentPerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AverageLandSalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            TempOld = Utils.valNull(aOldObject.AverageLandSalesPricePerSquareMeter.ToString(), true);
            if (TempNEW != TempOld) ValuesNEW += ", AverageLandSalesPricePerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AveragePropertyRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            TempOld = Utils.valNull(aOldObject.AveragePropertyRentPerSquareMeter.ToString(), true);
            if (TempNEW != TempOld) ValuesNEW += ", AveragePropertyRentPerSquareMeter = " + TempNEW;

            TempNEW = Utils.valNull(aObject.AveragePropertySalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            TempOld = Utils.valNull(aOldObject.AveragePropertySalesPricePerSquareMeter.ToString(), true);
            if (TempNEW != TempOld) ValuesNEW += ", AveragePropertySalesPricePerSquareMeter = " + TempNEW;

            // UpdatedBy and UpdatedOn are taken from the caller's object as they are, since Edit
            // does not set them itself. CreatedBy and CreatedOn are never compared or written
            // here.
            TempNEW = Utils.valNull(aObject.UpdatedBy.ToString(), true);
            TempOld = Utils.valNull(aOldObject.UpdatedBy.ToString(), true);
            if (TempNEW != TempOld) ValuesNEW += ", UpdatedBy = " + TempNEW;

            TempNEW = Utils.valNull(Utils.ToDateString(aObject.UpdatedOn));
            TempOld = Utils.valNull(Utils.ToDateString(aOldObject.UpdatedOn));
            if (TempNEW != TempOld) ValuesNEW += ", UpdatedOn = " + TempNEW;

            TempNEW = Utils.valNull(aObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            TempOld = Utils.valNull(aOldObject.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (TempNEW != TempOld) ValuesNEW += ", IsDeleted = " + TempNEW;

            // When no field differs, the method returns null rather than an empty list and writes
            // nothing, so callers must handle a null result.
            if (ValuesNEW == "") return null;

            // ValuesNEW.Substring(2) removes the first ", " and ValuesOld.Substring(5) removes the
            // " AND " before EntryID.
            SqlDataReader reader = await Utils.K(Connections.SQLConnEntitisDB, ValuesNEW.Substring(2), ValuesOld.Substring(5).Replace(",'0'", ",''"));

            return DTO.AddressStreetValuation(reader);
        }
        /// <summary>
        /// Runs the same validation and Update checks as Edit, then builds a condition on EntryID
        /// alone. The stored record is loaded only for those checks, and the int result of Utils.M
        /// is returned as it is.
        /// </summary>
        public static async Task<int> Delete(AddressStreetValuation aObject)
        {
            await BusinessLogic.ValidateBeforePost(aObject, Utils.CrudAction.Delete);
            string sTemp, ValuesOld = "";

            var aTemp = await Update(aObject);

            var aOldObject = aTemp;

            aTemp = null;

            sTemp = aObject.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(sTemp)) sTemp = "null";
            ValuesOld += " AND EntryID = " + sTemp;

            return await Utils.M(Connections.SQLConnEntitisDB, ValuesOld.Substring(5).Replace(",'0'", ",''"));
        }
    }
}
