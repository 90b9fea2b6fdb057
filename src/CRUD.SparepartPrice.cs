/*
 * Reads, searches, sorts, keyset-pages, updates and deletes sparepart price rows, all mapped
 * through DTO.SparepartPrice. Any sort column supplied by a caller first passes through
 * SparepartPriceSortColumn, which falls back to PrimaryKeyName. Update and Delete both validate
 * and then await CheckBeforeChange before building SQL. That check rejects a missing row or a
 * stale SysRowVersion and, in some cases, a change by someone other than the creator.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice()
        {
            //Get all 
            return DTO.SparepartPrice(await Utils.V(ErpWeb.Services.Models.SparepartPrice.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault))); 
        }
         

        /// <summary>
        /// This is the lookup CheckBeforeChange uses; it must return exactly one row for an update
        /// or delete to proceed.
        /// </summary>
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice(int intEntryID)
        {
            //Get By EntryID
            return DTO.SparepartPrice(await Utils.V("SELECT * FROM   SparepartPrice WHERE  EntryID = " + intEntryID.ToString(CultureInfo.InvariantCulture)));
        }
         

        /// <summary>
        /// Each string argument is either "null" in any case or a valid value. ISNULL makes a
        /// "null" EntryID or PromoCode match every row's own value. For example, strEntryID "null"
        /// yields "[EntryID] = ISNULL(null, [EntryID])".
        /// </summary>
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice(string strEntryID, string dteDateStarted, string strPromoCode, string intUpdatedBy)
        {
            int intOut;
            
            //Validation for text
            if (strEntryID.ToLower() != "null" && !int.TryParse(strEntryID, out intOut))
            {
                throw new Exception("Paramater EntryID needs to be numeric or null.");
            }
            
            // DateTime.TryParse uses the current culture only to validate. The original string,
            // not the parsed date, is what goes into the query.
            if (dteDateStarted.ToLower() != "null") 
            {
                DateTime dteOut;
                if (!DateTime.TryParse(dteDateStarted, out dteOut))
                {
                    throw new Exception("Paramater DateStarted needs to be date.");
                }
            }
            
            //Validation for PromoCode
            if (strPromoCode.ToLower() != "null" && strPromoCode.Length > 50)
            {
                throw new Exception("Paramater PromoCode exceeds the maximum char length of 50.");
            }
            
            if (intUpdatedBy.ToLower() != "null" && !int.TryParse(intUpdatedBy, out intOut))
            {
                throw new Exception("Paramater UpdatedBy needs to be numeric or null.");
            }

            
            return DTO.SparepartPrice(await Utils.V("SELECT * FROM [dbo].[SparepartPrice] WHERE [EntryID] = ISNULL(" + strEntryID +
                                                    ", [EntryID]) AND [DateStarted] = ISNULL(NULLIF('" + dteDateStarted +
                                                    "', 'null'), [DateStarted]) AND [PromoCode] = ISNULL(" + Utils.SingleQuotesExceptNull(strPromoCode) +
                                                    ", [PromoCode]) AND [UpdatedBy] = " + intUpdatedBy
                                                    ));
        }
         

        /// <summary>
        /// The parameters arrive as size then index, but ALL takes index then size, so the order is
        /// swapped here on purpose.
        /// </summary>
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice(string strSearch, int intPageSize, int intPageIndex)
        {

            //Search
            return DTO.SparepartPrice(await Utils.V(ErpWeb.Services.Models.SparepartPrice.ALL(strSearch, intPageIndex, intPageSize)));
        }

         

        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice(string strSearch, string strColumn, int intDesc, int intPageSize, int intPageIndex)
        {
            // The column is replaced by the primary key name unless it is a plain or bracketed
            // identifier.
            strColumn = SparepartPriceSortColumn(strColumn);

            //Sort
            return DTO.SparepartPrice(await Utils.V(ErpWeb.Services.Models.SparepartPrice.ALL(strSearch, intPageIndex, intPageSize) + " ORDER BY " + strColumn + " " + intDesc.ToString(CultureInfo.InvariantCulture))); 
        }

         

        /// <summary>
        /// Keyset paging: only rows whose primary key is greater than lastEntryID are requested,
        /// sorted ascending by the chosen column. An empty column means the primary key. With
        /// lastEntryID 40, the condition is "[&lt;PrimaryKeyName&gt;] &gt; 40 ".
        /// </summary>
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> SparepartPrice(string strSearch, int intPageSize, int lastEntryID, string strColumn)
        {

            if (strColumn == "")
            {
                strColumn = ErpWeb.Services.Models.SparepartPrice.PrimaryKeyName;
            }

            strColumn = SparepartPriceSortColumn(strColumn);

            //Sort
            return DTO.SparepartPrice(await Utils.V(ErpWeb.Services.Models.SparepartPrice.ALL(strSearch, "[" + ErpWeb.Services.Models.SparepartPrice.PrimaryKeyName + "] > " + lastEntryID.ToString(CultureInfo.InvariantCulture) + " ", intPageSize, strColumn + " ASC")));   
        }


        /// <summary>
        /// Accepts only letters, digits and underscores, optionally wrapped in brackets. "Price"
        /// and "[Price]" pass unchanged, while null, "" or "Price DESC" become PrimaryKeyName.
        /// </summary>
        private static string SparepartPriceSortColumn(string strColumn)
        {
            if (strColumn == null || !Regex.IsMatch(strColumn, @"^\[?[A-Za-z0-9_]+\]?$"))
            {
                return ErpWeb.Services.Models.SparepartPrice.PrimaryKeyName;
            }

            return strColumn;
        }

         
        /// <summary>
        /// Writes only the fields whose formatted value differs from the stored row returned by
        /// CheckBeforeChange. EntryID is used only as the condition and is never set.
        /// </summary>
        public static async Task<System.Collections.Generic.List<ErpWeb.Services.Models.SparepartPrice>> Update(SparepartPrice a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Edit);  //Validation check on object

            string strSQL = "";
            string strWhere = "";
            string strObjfield = "";
            string strPrevfield = "";

            // Must run before the comparisons, because it supplies aPrev and throws on a missing
            // row, a stale version or a refused ownership check.
            SparepartPrice aPrev = await CheckBeforeChange(a);

            strObjfield = Utils.valNull(a.EntryID.ToString(CultureInfo.InvariantCulture), true);
            strWhere = strWhere + " AND [EntryID] = " + strObjfield;

            strObjfield = Utils.valNull(a.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            strPrevfield = Utils.valNull(aPrev.SparepartFK.ToString(CultureInfo.InvariantCulture), true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [SparepartFK] = " + strObjfield;

            strObjfield = Utils.valNull(a.Price.ToString(CultureInfo.InvariantCulture), true);
            strPrevfield = Utils.valNull(aPrev.Price.ToString(CultureInfo.InvariantCulture), true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [Price] = " + strObjfield;

            strObjfield = Utils.valNull(Utils.ToDateString(a.DateStarted));
            strPrevfield = Utils.valNull(Utils.ToDateString(aPrev.DateStarted));
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [DateStarted] = " + strObjfield;

            strObjfield = Utils.valNull(Utils.ToDateString(a.DateStopped));
            strPrevfield = Utils.valNull(Utils.ToDateString(aPrev.DateStopped));
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [DateStopped] = " + strObjfield;

            strObjfield = Utils.valNull(a.UpdatedBy.ToString(), true);
            strPrevfield = Utils.valNull(aPrev.UpdatedBy.ToString(), true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [UpdatedBy] = " + strObjfield;

            strObjfield = Utils.valNull(Utils.ToDateString(a.UpdatedOn));
            strPrevfield = Utils.valNull(Utils.ToDateString(aPrev.UpdatedOn));
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [UpdatedOn] = " + strObjfield;

            strObjfield = Utils.valNull(a.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            strPrevfield = Utils.valNull(aPrev.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [IsDeleted] = " + strObjfield;

            // Null discounts become "" before valNull on both sides, so two nulls compare equal
            // and produce no assignment.
            strObjfield = Utils.valNull(a.DiscountedPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            strPrevfield = Utils.valNull(aPrev.DiscountedPrice?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [DiscountedPrice] = " + strObjfield;

            strObjfield = Utils.valNull(a.PromoCode);
            strPrevfield = Utils.valNull(aPrev.PromoCode);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [PromoCode] = " + strObjfield;

            strObjfield = Utils.valNull(a.SellerFK.ToString(CultureInfo.InvariantCulture), true);
            strPrevfield = Utils.valNull(aPrev.SellerFK.ToString(CultureInfo.InvariantCulture), true);
            if (strObjfield != strPrevfield) strSQL = strSQL + ", [SellerFK] = " + strObjfield;

            //Nothing changed
            if (strSQL == "") return null;

            // Substring(2) drops the leading ", " and Substring(5) drops the leading " AND "
            // before Utils.K is called.
            return DTO.SparepartPrice(await Utils.K("SparepartPrice", strSQL.Substring(2), strWhere.Substring(5).Replace("= null", "IS NULL")));
        }

         
        /// <summary>
        /// Returns the stored row after checking it. It throws when the row is not unique, when
        /// SysRowVersion differs, or when a non-creator with no Config row edits a row whose
        /// creator is an active user and dbo.SP_ReturnDenyOrAcceptance(updater, creator, 0) returns
        /// "0" or nothing.
        /// </summary>
        private static async Task<SparepartPrice> CheckBeforeChange(SparepartPrice a)
        {
            List<ErpWeb.Services.Models.SparepartPrice> l = await CRUD.SparepartPrice(a.EntryID);
            
            //Get the individual Object to get its values for comparison
            if (l == null || l.Count != 1) throw new Exception("No record found to update!"); 
            SparepartPrice aPrev = l[0];
            
            if (aPrev.SysRowVersion != a.SysRowVersion) throw new Exception("This record has been updated by another user in the meantime!"); 

            if (a.UpdatedBy.HasValue && aPrev.CreatedBy.HasValue && aPrev.CreatedBy.Value != a.UpdatedBy.Value)
            {
                // Any Config row for the updater skips the creator lookup and permission function
                // entirely.
                List<ErpWeb.Services.Models.Config> l2 = await DTO.Config(" UserFK = '" + a.UpdatedBy.Value.ToString() + "'");
                if (l2 == null || l2.Count == 0)
                {
                    //Get the User details
                    List<ErpWeb.Services.Models.UserData> l3 = await DTO.UserData(" EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " AND SessionId = " +
                                                                               Utils.GetSessionValue(Sessions.SessionID, "null") + " AND SavedAccountFK = " + aPrev.CreatedBy.Value.ToString() +
                                                                                " AND IsActive = " + 1 + " AND IsDeleted = " + 0);
                    // A creator that is missing, inactive or deleted skips the permission check,
                    // and the change is allowed.
                    if (l3 != null && l3.Count > 0 && l3[0].IsActive && !l3[0].IsDeleted)
                    {
                        //Check if the user has access to modify if they are not the orig creator
                        System.Data.DataTable a2 = await Utils.GetDTAsync("select dbo.SP_ReturnDenyOrAcceptance(" + a.UpdatedBy.Value.ToString() + ",'" + aPrev.CreatedBy.Value.ToString() + "' , 0)", false, "", "");
                        if (a2 == null || a2.Rows.Count == 0 || a2.Rows[0][0].ToString() == "0")  throw new Exception("User does not have rights to modify the original line creator!");
                        a2 = null;
                    }
                    l3 = null;
                }
                l2 = null;
            }

            return aPrev;
        }

         
        /// <summary>
        /// Deletes by EntryID alone and returns the int from Utils.M. CheckBeforeChange runs first,
        /// so a stale or refused delete throws before any SQL is sent.
        /// </summary>
        public static async Task<int> Delete(SparepartPrice a)
        {
            await BusinessLogic.ValidateBeforePost(a, Utils.CrudAction.Delete);  //Validation check on object

            string strSQL = "";

            SparepartPrice aPrev = await CheckBeforeChange(a);
            string strObjfield = "";

            strObjfield = a.EntryID.ToString(CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(strObjfield)) strObjfield = "null";
            strSQL = strSQL + " AND [EntryID] = " + strObjfield ;

            return await Utils.M("SparepartPrice", strSQL.Substring(5).Replace("= null", "IS NULL"));
             
        }



    }
}
