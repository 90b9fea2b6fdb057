/*
 * Updates, deletes and reads AddressLocationValuation rows for the shared CRUD class. Update and
 * Delete run BusinessLogic.ValidateBeforePost, then AddressLocationValuationGetbyID. That method
 * reloads the stored row, checks SysRowVersion and, for an editor who is not the creator, checks
 * configured rights through Config, UserData and TaskData queries. Update builds a list of changed
 * bracketed columns plus a key condition and hands both to K; Delete hands the key condition to M.
 * The read overloads build paged or filtered SQL through AddressLocationValuation.ALL, run it with
 * V and map the reader with DTO.AddressLocationValuation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Returns null when no column changed, otherwise the list DTO.AddressLocationValuation
        /// maps from K's reader.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> Update(AddressLocationValuation value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Edit);
            string queryColumns = "";
            string queryValues = "";
            AddressLocationValuation valuationFromDB = null;
            String dbVal = "", formVal = "";
            // Throws before any comparison if the row is missing, stale, or not editable by
            // UpdatedBy.
            valuationFromDB = await CRUD.AddressLocationValuationGetbyID(value);


            // The key builds queryValues as " AND EntryID=…"; its first five characters are
            // stripped before the call.
            formVal = Utils.valNull(value.EntryID.ToString(CultureInfo.InvariantCulture), true);
            queryValues = queryValues + " AND EntryID=" + formVal;


            // Each field is rendered the same way for the form value and the stored value. A
            // differing pair appends ",[Column]=value" to queryColumns.
            formVal = Utils.valNull(value.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);

            dbVal = Utils.valNull(valuationFromDB.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if(formVal != dbVal) queryColumns = queryColumns + ",[AddressLocationFK]=" + formVal;
            formVal = Utils.valNull(value.ValuationYear.ToString(CultureInfo.InvariantCulture), true);

            dbVal = Utils.valNull(valuationFromDB.ValuationYear.ToString(CultureInfo.InvariantCulture), true);
            if (formVal != dbVal) queryColumns = queryColumns + ",[ValuationYear]=" + formVal;
            // The average price fields are nullable. The ?. and ?? pair turns a missing value into
            // an empty string, so null on both sides compares equal, while null against a number
            // counts as a change.
            formVal = Utils.valNull(value.AvgLandRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            dbVal = Utils.valNull(valuationFromDB.AvgLandRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (formVal != dbVal) queryColumns = queryColumns + ",[AvgLandRentPerSquareMeter]=" + formVal;
            formVal = Utils.valNull(value.AvgLandSalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            dbVal = Utils.valNull(valuationFromDB.AvgLandSalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (formVal != dbVal) queryColumns = queryColumns + ",[AvgLandSalesPricePerSquareMeter]=" + formVal;
            formVal = Utils.valNull(value.AvgPropertyRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            dbVal = Utils.valNull(valuationFromDB.AvgPropertyRentPerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (formVal != dbVal) queryColumns = queryColumns + ",[AvgPropertyRentPerSquareMeter]=" + formVal;
            formVal = Utils.valNull(value.AvgPropertySalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);

            dbVal = Utils.valNull(valuationFromDB.AvgPropertySalesPricePerSquareMeter?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (formVal != dbVal) queryColumns = queryColumns + ",[AvgPropertySalesPricePerSquareMeter]=" + formVal;
            

            // UpdatedBy uses the parameterless ToString, which yields an empty string for a
            // nullable without a value.
            formVal = Utils.valNull(value.UpdatedBy.ToString(), true);

            dbVal = Utils.valNull(valuationFromDB.UpdatedBy.ToString(), true);
            if (formVal != dbVal)
                queryColumns = queryColumns + ",[UpdatedBy]=" + formVal;


            // Dates are compared by their ToDateString text rather than as DateTime values.
            formVal = Utils.valNull(Utils.ToDateString(value.UpdatedOn));
            dbVal = Utils.valNull(Utils.ToDateString(valuationFromDB.UpdatedOn));
            if (formVal != dbVal)
                queryColumns = queryColumns + ",[UpdatedOn]=" + formVal;



            formVal = Utils.valNull(value.IsDeleted.ToString(CultureInfo.InvariantCulture), true);

            dbVal = Utils.valNull(valuationFromDB.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (formVal != dbVal)
                queryColumns = queryColumns + ",[IsDeleted]=" + formVal;

            // An unchanged record makes no call and returns null.
            if (queryColumns == "")
            {

                return null;
            }
            else
            {
                // Substring(1) removes the leading comma, so ",[UpdatedBy]=x,[IsDeleted]=y"
                // becomes "[UpdatedBy]=x,[IsDeleted]=y".
                queryColumns = queryColumns.Substring(1);
                // Substring(5) removes " AND ", so " AND EntryID=5" becomes "EntryID=5".
                queryValues = queryValues.Substring(5);




                SqlDataReader reader = await Utils.K("dbo.[AddressLocationValuation]", queryColumns,
                    queryValues);

                return DTO.AddressLocationValuation(reader);

            }
        }

        /// <summary>
        /// Returns the integer from M once validation and the checks in
        /// AddressLocationValuationGetbyID pass. The loaded row itself is not used.
        /// </summary>
        public async static Task<int> Delete(AddressLocationValuation value)
        {
            await BusinessLogic.ValidateBeforePost(value, Utils.CrudAction.Delete);
            string queryColumns = "";
            string queryValues = "";
            AddressLocationValuation valuationFromDB = null;



            valuationFromDB = await CRUD.AddressLocationValuationGetbyID(value);
            queryValues = value.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(queryValues)) queryValues = "";

            // " AND EntryID = 5" loses its first five characters below and is passed on as
            // "EntryID = 5".
            queryColumns = queryColumns + " AND EntryID = " + queryValues;

            return await Utils.M("dbo.[AddressLocationValuation]",
                queryColumns.Substring(5).Replace(",@", "&@"));
        }

        /// <summary>
        /// Shared guard for Update and Delete: the row must exist exactly once, and its
        /// SysRowVersion must match the client's. When UpdatedBy and CreatedBy both have values and
        /// differ, a Config row with keyval 'OThan' for the editor allows the change. Otherwise, if
        /// UserData finds an active, non-deleted row, TaskData must show at least one row for the
        /// editor under FetchCode 'AChart' with TaskCode equal to the creator. Any failure throws;
        /// otherwise the stored row is returned.
        /// </summary>
        private async static Task<AddressLocationValuation> AddressLocationValuationGetbyID(AddressLocationValuation value)
        {
            List<AddressLocationValuation> valuations = await CRUD.AddressLocationValuation(value.EntryID);
            if (valuations == null || valuations.Count != 1) throw new Exception("Record not found.");
            AddressLocationValuation valuationFromDB = valuations[0];
            if (valuationFromDB.SysRowVersion != value.SysRowVersion) throw new Exception("Record was changed by another user.");

            if (value.UpdatedBy.HasValue && valuationFromDB.CreatedBy.HasValue && valuationFromDB.CreatedBy.Value != value.UpdatedBy.Value)
            {
                List<Config> cfg = await DTO.Config("select 1 as xx from dbo.config c where c.keyval='OThan' and c.intval1=" + (value.UpdatedBy.Value).ToString() + ";");
                if(cfg == null || cfg.Count == 0)
                {
                    // The query requires EntryID to equal both the session user and the creator,
                    // so it returns a row only when those two ids are the same. Missing session
                    // values fall back to an empty string.
                    List<UserData> ud = await DTO.UserData("SELECT * FROM dbo.UserData td WHERE td.EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") + " AND td.UserGuid='" + Utils.GetSessionValue(Sessions.SessionID, "") + "' "
                            + "AND td.EntryID=" + (valuationFromDB.CreatedBy.Value).ToString() + " AND td.IsActive=" + (1).ToString() + " AND td.IsDeleted=" + (0).ToString());
                    if(ud != null && ud.Count > 0 && ud[0].IsActive && !ud[0].IsDeleted)
                    {
                        // Only the first column, the distinct count, decides access below. The
                        // summed right columns are selected but not read here.
                        DataTable dtSec = await Utils.GetDTAsync(""
                            + "SELECT COUNT(DISTINCT(td.EntryID)) " 
                            + ",ISNULL(SUM(CAST(td.CanEdit as int)),0) as CanEdit " 
                            + ",ISNULL(SUM(CAST(td.CanView as int)),0) as CanView " 
                            + ",ISNULL(SUM(CAST(td.CanDelete as int)),0) as CanDelete "
                            + ",ISNULL(SUM(CAST(td.CanAdd as int)),0) as CanAdd "
                            + ",ISNULL(SUM(CAST(td.IsActive as int)),0) as IsActive " 
                            + "FROM dbo.TaskData td WHERE td.EntryID=" + (value.UpdatedBy.Value).ToString() + " AND td.FetchCode='AChart'"
                            + " AND td.TaskCode=" + (valuationFromDB.CreatedBy.Value).ToString() + ";"); 

                        // No row, or a count of 0, refuses the change.
                        if (dtSec == null || dtSec.Rows.Count == 0 || dtSec.Rows[0][0].ToString() == "0")
                        {
                            throw new Exception("Acess denied, No rights defined");
                        }
                        dtSec = null;
                    }
                    cfg = null;
                    ud = null;
                }
            }

            return valuationFromDB;
        }

        /// <summary>
        /// AddressLocationValuationGetbyID requires the list returned here to hold exactly one row.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(int EntryID)
        {

            SqlDataReader reader = await Utils.V("SELECT * FROM dbo.[AddressLocationValuation] where EntryID=@EntryID;" + EntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.AddressLocationValuation(reader);

        }

        /// <summary>
        /// IDColName must pass IsColumnName before being placed into the SQL. The id filter is
        /// appended after the paged ALL text.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(String FilterWhereClause, String IDColName, int IDColValue, int PageSize, int PageNumber)
        {
            SqlDataReader reader = null;


            if (!IsColumnName(IDColName)) throw new ArgumentException("Invalid column name.", nameof(IDColName));
            reader = await Utils.V(ErpWeb.Services.Models.AddressLocationValuation.ALL(FilterWhereClause, PageNumber, PageSize)
                + " AND " + IDColName + "=" + IDColValue.ToString(CultureInfo.InvariantCulture));

            
                        
            return DTO.AddressLocationValuation(reader);

        }
        /// <summary>
        /// AppendClause is concatenated directly after the paged ALL text with no separator added,
        /// so it must supply its own leading space and keyword.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(String FilterWhereClause, int PageSize, int PageNumber, String AppendClause)
        {
            SqlDataReader reader = null;


            reader = await Utils.V(ErpWeb.Services.Models.AddressLocationValuation.ALL(FilterWhereClause, PageNumber, PageSize)
                + AppendClause);

            
                        
            return DTO.AddressLocationValuation(reader);

        }

        /// <summary>
        /// Both arguments must be empty or integer text; anything else throws before the query is
        /// built. The result is capped at 15000 rows.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(String KeyCol,String ForJSONAuto)
        {
            int ExportChoice;
            if(KeyCol.ToLower() != "" && !Int32.TryParse(KeyCol,out ExportChoice))
            {
                throw new Exception("Script Injection detected!");
            }
            if (ForJSONAuto.ToLower() != "" && !Int32.TryParse(ForJSONAuto, out ExportChoice))
            {
                throw new Exception("Script Injection detected!");
            }
            string SSQL = "";

            SSQL = "SELECT top(15000) * FROM dbo.[AddressLocationValuation]  WHERE "+ KeyCol + " for JSON " + ForJSONAuto;

            SqlDataReader reader = await Utils.V(SSQL);
            return DTO.AddressLocationValuation(reader);

        }

        /// <summary>
        /// Passes PageNumber before PageSize to ALL, the reverse of this overload's parameter
        /// order.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation(String FilterWhereClause, int PageSize, int PageNumber)
        {
            SqlDataReader reader = null;

            reader = await Utils.V(ErpWeb.Services.Models.AddressLocationValuation.ALL(FilterWhereClause, PageNumber, PageSize));

            return DTO.AddressLocationValuation(reader);

        }

        /// <summary>
        /// Returns the default first page, not every row.
        /// </summary>
        public async static Task<List<AddressLocationValuation>> AddressLocationValuation()
        {
            SqlDataReader reader = null;

            reader = await Utils.V(ErpWeb.Services.Models.AddressLocationValuation.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));

            return DTO.AddressLocationValuation(reader);

        }
    }
}
