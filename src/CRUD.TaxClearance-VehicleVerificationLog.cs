/*
 * Creates, edits and deletes TaxClearance rows and lists VehicleVerificationLog entries for the
 * shared CRUD class. Every write runs BusinessLogic.ValidateBeforePost first. Edit and Delete then
 * load the stored record through CRUD.Detail, which throws on a missing, stale or foreign record,
 * before calling Utils.K or Utils.M. Listing methods either call a stored procedure with
 * quote-escaped text or extend VehicleVerificationLog.ALL with extra conditions.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using static ErpWeb.Services.Models.DTO;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        internal async static Task<List<TaxClearance>> Create(TaxClearance oTaxClearance)
        {
            await BusinessLogic.ValidateBeforePost(oTaxClearance, Utils.CrudAction.Create);

            string ValusList, DefineList, ColumnList, InsertList;
            string colVal;
            ValusList = ""; ColumnList = ""; InsertList = ""; DefineList = "";

            colVal = Utils.valNull(oTaxClearance.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            ValusList += ",@CustomerTaxAuthorityFK" + colVal; ColumnList += "," + colVal; InsertList += ",0" + colVal; DefineList += "^CustomerTaxAuthorityFK|int";
            colVal = Utils.valNull(oTaxClearance.AppliedYear.ToString(CultureInfo.InvariantCulture), true);
            ValusList += ",@AppliedYear" + colVal; ColumnList += "," + colVal; InsertList += ",0" + colVal; DefineList += "^AppliedYear|int";
            colVal = Utils.valNull(Utils.ToDateString(oTaxClearance.DateApplied));
            ValusList += ",@DateApplied" + colVal; ColumnList += "," + colVal; DefineList += "^DateApplied|datetime";
            colVal = Utils.valNull(Utils.ToDateString(oTaxClearance.DateGranted));
            ValusList += ",@DateGranted" + colVal; ColumnList += "," + colVal; DefineList += "^DateGranted|datetime";
            colVal = Utils.valNull(oTaxClearance.CreatedBy.ToString(), true);
            ValusList += ",@CreatedBy" + colVal; ColumnList += "," + colVal; DefineList += "^CreatedBy|int";
            colVal = Utils.valNull(Utils.ToDateString(oTaxClearance.CreatedOn));
            ValusList += ",@CreatedOn" + colVal; ColumnList += "," + colVal; DefineList += "^CreatedOn|datetime";
            // UpdatedBy and UpdatedOn start as NULL and IsDeleted as 0, whatever the caller sent.
            colVal = "NULL";
            ValusList += ",@UpdatedBy" + colVal; ColumnList += "," + colVal; DefineList += "^UpdatedBy|bigint";
            colVal = "NULL";
            ValusList += ",@UpdatedOn" + colVal; ColumnList += "," + colVal; DefineList += "^UpdatedOn|datetime";
            colVal = "0";
            ValusList += ",@IsDeleted" + colVal; ColumnList += "," + colVal; DefineList += "^IsDeleted|bit";

            // The 'null' to NULL replacement applies only to the InsertList text.
            return DTO.TaxClearance(await Utils.I("TaxClearance", DefineList.Substring(2), ColumnList.Substring(2), ValusList.Substring(2), InsertList.Substring(5).Replace("'null'", "NULL")));
        }
        /// <summary>
        /// Sends Utils.K only the fields whose formatted value differs from the stored record,
        /// keyed by EntryID. CreatedBy and CreatedOn are never compared. Returns null when nothing
        /// differs.
        /// </summary>
        internal async static Task<List<TaxClearance>> Edit(TaxClearance newo)
        {
            await BusinessLogic.ValidateBeforePost(newo, Utils.CrudAction.Edit);

            string ValusList, ColumnList;
            string colVal;
            ValusList = ""; ColumnList = "";
            string reqV = "";
            string oriV = "";

            // Detail enforces existence, matching SysRowVersion and ownership; the loaded record
            // is kept in ooldo for the comparisons.
            TaxClearance oldo = await Models.CRUD.Detail(newo); var ooldo = oldo; oldo = null;
            colVal = Utils.valNull(newo.EntryID.ToString(CultureInfo.InvariantCulture), true);
            ValusList += ",@EntryID" + colVal;
            reqV = Utils.valNull(newo.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            colVal = Utils.valNull(ooldo.CustomerTaxAuthorityFK.ToString(CultureInfo.InvariantCulture), true);
            // Example: if AppliedYear differs from the stored year, ",@AppliedYear" plus the new
            // value is appended; an unchanged year adds nothing.
            if (reqV != colVal) { ColumnList += ",@CustomerTaxAuthorityFK" + reqV; }
            reqV = Utils.valNull(newo.AppliedYear.ToString(CultureInfo.InvariantCulture), true);
            colVal = Utils.valNull(ooldo.AppliedYear.ToString(CultureInfo.InvariantCulture), true);
            if (reqV != colVal) { ColumnList += ",@AppliedYear" + reqV; }
            reqV = Utils.valNull(Utils.ToDateString(newo.DateApplied));
            oriV = Utils.valNull(Utils.ToDateString(ooldo.DateApplied));
            if (reqV != oriV) { ColumnList += ",@DateApplied" + reqV; }
            reqV = Utils.valNull(Utils.ToDateString(newo.DateGranted));
            oriV = Utils.valNull(Utils.ToDateString(ooldo.DateGranted));
            if (reqV != oriV) { ColumnList += ",@DateGranted" + reqV; }
            reqV = Utils.valNull(newo.UpdatedBy.ToString(), true);
            oriV = Utils.valNull(ooldo.UpdatedBy.ToString(), true);
            if (reqV != oriV) { ColumnList += ",@UpdatedBy" + reqV; }
            reqV = Utils.valNull(Utils.ToDateString(newo.UpdatedOn));
            oriV = Utils.valNull(Utils.ToDateString(ooldo.UpdatedOn));
            if (reqV != oriV) { ColumnList += ",@UpdatedOn" + reqV; }
            reqV = Utils.valNull(newo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            oriV = Utils.valNull(ooldo.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (reqV != oriV) { ColumnList += ",@IsDeleted" + reqV; }
            if (ColumnList == "") { return null; }

            return DTO.TaxClearance(await Utils.K("TaxClearance", ColumnList.Substring(2), ValusList.Substring(5).Replace("'null'", "NULL")));
        }
        /// <summary>
        /// Returns the count from Utils.M. Detail runs first for its checks, so a missing, stale or
        /// foreign record throws before the delete.
        /// </summary>
        internal async static Task<int> Delete(TaxClearance oldo)
        {
            await BusinessLogic.ValidateBeforePost(oldo, Utils.CrudAction.Delete);

            string ValusList;
            string ColumnList;
            ValusList = "";
            ColumnList = "";
            TaxClearance xoldo = await Models.CRUD.Detail(oldo);
            TaxClearance tempo = xoldo;
            xoldo = null;
            ValusList = oldo.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(ValusList)) ValusList = "NULL";
            ColumnList += ",@EntryID" + ValusList;

            return await Utils.M("TaxClearance", ColumnList.Substring(5).Replace("'null'", "NULL"));
        }
        /// <summary>
        /// Calls TaxClearanceLogFTSRC with 1 and three quoted text arguments, doubling single
        /// quotes in each. A null argument becomes an empty quoted string, because concatenating
        /// null adds nothing.
        /// </summary>
        internal async static Task<List<VehicleVerificationLog>> TaxClearanceLogListing(string EntryID, string SortExpression, string Filter)
        {
            return DTO.VehicleVerificationLog(await Utils.V("TaxClearanceLogFTSRC 1, '" + EntryID?.Replace("'", "''") + "', '" + SortExpression?.Replace("'", "''") + "', '" + Filter?.Replace("'", "''") + "'"));
        }
        /// <summary>
        /// ALL takes the page number before the page size, hence the reversed argument order.
        /// </summary>
        internal async static Task<List<VehicleVerificationLog>> VehicleVerificationLogListing(string Filter, int PageSize, int CurrentPage)
        {
            return DTO.VehicleVerificationLog(await Utils.V(Models.VehicleVerificationLog.ALL(Filter, CurrentPage, PageSize)));
        }
        /// <summary>
        /// Condition is appended raw, so IsFilterCondition must accept it.
        /// </summary>
        internal async static Task<List<VehicleVerificationLog>> LogListing(string Filter, int PageSize, int CurrentPage, string Condition)
        {
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            return DTO.VehicleVerificationLog(await Utils.V(Models.VehicleVerificationLog.ALL(Filter, CurrentPage, PageSize) + Condition));
        }
        /// <summary>
        /// Keeps rows whose RefCode equals ChildCode and whose ParentFK is the highest EntryID in
        /// tblVehicleVerification with RefCode equal to ParentFK's text. ISNULL makes that 0 when
        /// nothing matches. Example: ParentFK 42 with matches at EntryID 5 and 9 selects 9.
        /// </summary>
        internal async static Task<List<VehicleVerificationLog>> LogListing(string Filter, string ChildCode, int ParentFK, int PageSize, int CurrentPage)
        {
            return DTO.VehicleVerificationLog(await Utils.V(Models.VehicleVerificationLog.ALL(Filter, CurrentPage, PageSize) + " AND a.RefCode='" + ChildCode?.Replace("'", "''") + "' AND a.ParentFK=(SELECT ISNULL(Max(EntryID), 0) FROM tblVehicleVerification WHERE RefCode='" + ParentFK.ToString(CultureInfo.InvariantCulture) + "')"));
        }

    }
}
