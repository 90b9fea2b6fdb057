/*
 * Provides edit, delete and read operations for lien discount rows. POST and POSTDELETE first run
 * business validation, then SaveData reloads the stored row by EntryID. SaveData rejects the write
 * unless exactly one row exists, its SysRowVersion matches the caller's, and the creator check
 * passes. POST compares the caller's values with that stored row column by column and sends only
 * the changed assignments, keyed by EntryID, to Utils.K. POSTDELETE sends only the EntryID
 * condition to Utils.M. The CacCompanyLienDiscount overloads build query text for Utils.V and map
 * the reader through DTO.CacCompanyLienDiscount.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net.Http;
using Newtonsoft.Json.Linq;
namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public async static Task<List<CacCompanyLienDiscount>> POST(CacCompanyLienDiscount config)
        {
            // Validation is awaited before SaveData, so any exception it raises stops the edit
            // before the stored row is even read.
            await BusinessLogic.ValidateBeforePost(config, Utils.CrudAction.Edit);
            string pars="", colnames="", valColumn = "", orgValColumn = "";
            // orgConfig is the stored row returned after the concurrency and creator checks; each
            // compared column below is measured against it, so only values that really changed are
            // written.
            CacCompanyLienDiscount orgConfig = await CRUD.SaveData(config);
            valColumn = config.EntryID.ToString(CultureInfo.InvariantCulture);
            valColumn = Utils.valNull(valColumn, true);
            // colnames holds the key condition rather than a column list: for EntryID 42 it
            // becomes "[EntryID] = " followed by valNull's text for "42".
            colnames = colnames + "[EntryID] = " + valColumn;
            valColumn = config.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture);
            valColumn = Utils.valNull(valColumn, true);
            orgValColumn = orgConfig.CacCompanyLienFK.ToString(CultureInfo.InvariantCulture);
            orgValColumn = Utils.valNull(orgValColumn, true);
            // Both sides of each comparison go through Utils.valNull the same way, so a column is
            // appended only when its normalised text differs; the second argument true is passed
            // for numeric and flag columns and left off for dates and text.
            if (valColumn != orgValColumn) pars = pars + ", CacCompanyLienFK = " + valColumn;
            valColumn = Utils.valNull(config.ValuationDate.ToDateString());
            orgValColumn = Utils.valNull(orgConfig.ValuationDate.ToDateString());
            if (valColumn != orgValColumn) pars = pars + ", ValuationDate = " + valColumn;
            valColumn = Utils.valNull(config.Discount.ToString(CultureInfo.InvariantCulture), true);
            orgValColumn = Utils.valNull(orgConfig.Discount.ToString(CultureInfo.InvariantCulture), true);
            if (valColumn != orgValColumn) 	pars = pars + ", Discount = " + valColumn;

            valColumn = Utils.valNull(config.Notes);
            orgValColumn = Utils.valNull(orgConfig.Notes);
            if (valColumn != orgValColumn) pars = pars + ", Notes = " + valColumn;

            valColumn = Utils.valNull(config.UpdatedBy.ToString(), true);
            orgValColumn = Utils.valNull(orgConfig.UpdatedBy.ToString(), true);
            if (valColumn != orgValColumn) pars = pars + ", UpdatedBy = " + valColumn;

            valColumn = Utils.valNull(config.UpdatedOn.ToDateString());
            orgValColumn = Utils.valNull(orgConfig.UpdatedOn.ToDateString());
            if (valColumn != orgValColumn) pars = pars + ", UpdatedOn = " + valColumn;

            valColumn = Utils.valNull(config.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            orgValColumn = Utils.valNull(orgConfig.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (valColumn != orgValColumn) pars = pars + ", IsDeleted = " + valColumn;

            // With no changed column there is nothing to update, so null is returned and no
            // statement is issued; callers must handle a null result as well as a list.
            if (pars == "")
            {
                return null;
            }
            else
            {
                // Substring(2) removes the leading ", " that every pars fragment starts with: if
                // Discount and Notes changed, ", Discount = a, Notes = b" becomes "Discount = a,
                // Notes = b".
                SqlDataReader sqlReader = await Utils.K("CacCompanyLienDiscount", pars.Substring(2), colnames.Substring(0).Replace(",", "=").ToString());
                return DTO.CacCompanyLienDiscount(sqlReader);
            }
        }
        public async static Task<int> POSTDELETE(CacCompanyLienDiscount config)
        {
            await BusinessLogic.ValidateBeforePost(config, Utils.CrudAction.Delete);
            string pars = "", valColumn = "";
            // The stored row is not used afterwards; the call is made for its checks, whose
            // exceptions abort the delete before Utils.M runs.
            CacCompanyLienDiscount orgConfig = await CRUD.SaveData(config);
            valColumn = config.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(valColumn))
            {
                valColumn = "NULL";
            }
            pars = pars + "[EntryID] = " + valColumn;
            return await Utils.M("CacCompanyLienDiscount", pars.Substring(0).Replace(",", "=").ToString());
        }
        public async static Task<CacCompanyLienDiscount> SaveData(CacCompanyLienDiscount config)
        {
            // The single-row read overload is reused here. The row must come back exactly once, so
            // a missing EntryID and a duplicate both raise MainWeb.DBErrors.
            List<CacCompanyLienDiscount> registros = await CRUD.CacCompanyLienDiscount(config.EntryID);
            CacCompanyLienDiscount rec;
            if (registros == null || registros.Count != 1) throw new Exception(MainWeb.DBErrors);
            rec = registros[0];

            // Optimistic concurrency: if another save changed the row after the caller loaded it,
            // the row versions differ and the save is refused.
            if (!(rec.SysRowVersion == config.SysRowVersion)) throw new Exception(GetWeb.DBOptimisticConcurrencyException);
            // The permission chain applies only when UpdatedBy and the stored CreatedBy are both
            // set and name different users; a creator editing their own row skips it.
            if (config.UpdatedBy.HasValue && rec.CreatedBy.HasValue && rec.CreatedBy.Value != config.UpdatedBy.Value)
            {
                List<Config> pProfile = await DTO.Config(MainWeb.ExpertBackEnd + config.UpdatedBy.Value.ToString() + MainWeb.ExpertBackEndEnd);
                // A Config match for the updating user ends the check; only without one is the
                // creator's user record fetched.
                if (pProfile ==null || pProfile.Count == 0)
                {
                    List<UserData> userCreator = await DTO.UserData((MainWeb.ExpertBackEndRHS + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")+ MainWeb.ExpertBackEndRHSRHS + Utils.GetSessionValue(Sessions.SessionID, "NULL") +MainWeb.ExpertBackEndRHSRHSRHS+rec.CreatedBy.Value.ToString()+
                        MainWeb.ExpertBackEndRHSRHSRHSRHS+1.ToString()+ MainWeb.ExpertEndOfCommand+ 1.ToString()));
                    // The final query runs only while the creator is active and not deleted; an
                    // inactive or deleted creator lets the edit through.
                    if(userCreator !=null && userCreator.Count > 0 && userCreator[0].IsActive && !userCreator[0].IsDeleted)
                    {
                        DataTable orgUser = await Utils.GetDTAsync("Select Name From CacCompanyLienDiscounts Where EntryID =" + config.UpdatedBy.Value.ToString()+
                            " AND AccNum = (Select Top 1 AccNum From vw_AccMain where EntryID = "+rec.CreatedBy.Value.ToString()+")", false, "", "");
                        // The edit is refused when the query returns no table, no rows, or a first
                        // cell reading "NULL".
                        if (orgUser == null || orgUser.Rows.Count == 0 || orgUser.Rows[0][0].ToString() == "NULL") throw new Exception(MainWeb.DBErrorUserCreated);
                    }
                }
            }
            return rec;
        }
        /// <summary>
        /// With the default 0, the GET text is followed by "0". The list may hold zero, one or more
        /// rows, and SaveData counts them.
        /// </summary>
        public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(int pCacCompanyLienDiscountEntryID = 0)
        {
			SqlDataReader sqlReader =await Utils.V(ErpWeb.Services.Models.CacCompanyLienDiscount.GET + pCacCompanyLienDiscountEntryID.ToString(CultureInfo.InvariantCulture));
            return DTO.CacCompanyLienDiscount(sqlReader);
        }
		public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount()
		{
			// Fixed to page 1 with 25 rows and an empty filter.
			SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.CacCompanyLienDiscount.ALL("",1,25));
            return DTO.CacCompanyLienDiscount(sqlReader);
		}
        public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string filter)
        {
            // filter must be empty or parse as an int, so "17" passes while "17 or 1" throws
            // DBErrorFKColumn.
            if (filter.ToLower() != "" && !int.TryParse(filter, out var l)) throw new Exception(MainWeb.DBErrorFKColumn);
			SqlDataReader sqlReader = await Utils.V("entryid = " + filter);
            return DTO.CacCompanyLienDiscount(sqlReader);
        }
		public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string filter, int pPage, int pItemsPerPage)
        {
			SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.CacCompanyLienDiscount.ALL(filter,pPage,pItemsPerPage));
            return DTO.CacCompanyLienDiscount(sqlReader);
        }
        public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string filter, int pPage, int pItemsPerPage, string extrafilter)
        {
			// extrafilter is appended verbatim after the ALL text, so IsFilterCondition must
			// accept it first.
			if (!IsFilterCondition(extrafilter)) throw new Exception("Invalid filter");
			SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.CacCompanyLienDiscount.ALL(filter,pPage,pItemsPerPage) + extrafilter);
			return DTO.CacCompanyLienDiscount(sqlReader);
        }
		public async static Task<List<CacCompanyLienDiscount>> CacCompanyLienDiscount(string filter, string pCompanyColumn, int pCompanyEntryID, int pPage, int pItemsPerPage)
		{
			// The column name is concatenated into the query text, so IsColumnName gates it first;
			// the company id is an int formatted with the invariant culture, so for column X and
			// id 5 the text ends with " and X = 5".
			if (!IsColumnName(pCompanyColumn)) throw new ArgumentException("Invalid column name.", nameof(pCompanyColumn));
			SqlDataReader sqlReader = await Utils.V(ErpWeb.Services.Models.CacCompanyLienDiscount.ALL(filter, pPage, pItemsPerPage) + " and " + pCompanyColumn + " = " + pCompanyEntryID.ToString(CultureInfo.InvariantCulture));
			return DTO.CacCompanyLienDiscount(sqlReader);
		}

    }
}
