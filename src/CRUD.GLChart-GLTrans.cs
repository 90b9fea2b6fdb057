/*
 * Provides GLChart listing, searching and a pre-delete check, plus GLTrans creation, on the CRUD
 * partial class. Reads build query text from GLChart.ALL or from the GLChart_ByTop and
 * GLChart_ByField procedure calls, pass it to Utils.V and map the result with DTO.GLChart. Delete
 * reloads the record through GLChart(int), checks SysRowVersion and cross-user permission, and
 * returns the stored row without issuing a delete. Create concatenates GLTrans column names and
 * values into several strings and hands them to Utils.I with a batch that selects the row by
 * SCOPE_IDENTITY().
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Web.UI.WebControls.WebParts;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async Task<List<GLChart>> ListTop25()
        {
            // Uses an empty filter with the default page number and page size.
            return DTO.GLChart(await Utils.V(Models.GLChart.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }
        public static async Task<List<GLChart>> ListTop(int ItemsToListOnPg)
        {
            // The count is formatted with the invariant culture, so only digits and a possible
            // minus sign reach the procedure call.
            return DTO.GLChart(await Utils.V("  GLChart_ByTop " + ItemsToListOnPg.ToString(System.Globalization.CultureInfo.InvariantCulture)));
        }
        public static async Task<List<GLChart>> SearchBy(string FieldNumInt, string AnyTextString)
        {
            // FieldNumInt must be the word null in any case, or an integer.
            if (FieldNumInt.ToLower() != "null" && !int.TryParse(FieldNumInt, out int I3)) 
                throw new Exception("FieldNumInt Invalid");
            // Text longer than 50 characters is rejected unless it is the word null;
            // SingleQuotesExceptNull then formats the value.
            if (AnyTextString.ToLower() != "null" && AnyTextString.Length > 50) 
                throw new Exception("Max Char for SearchBy Exceeded 50 Char");
            return DTO.GLChart(await Utils.V("  GLChart_ByField " + FieldNumInt + "," + Utils.SingleQuotesExceptNull(AnyTextString)));
        }
        public static async Task<List<GLChart>> SearchTop(string Filter, string WhereClauseOnly, int ReferenceFK, int ItemsToListOnPg, int page)
        {
            if (!IsFilterCondition(WhereClauseOnly)) throw new Exception("Invalid filter");
            // The validated clause follows a literal " where " and is ANDed with ReferenceFK, an
            // int formatted with the invariant culture.
            return DTO.GLChart(await Utils.V(Models.GLChart.ALL(Filter, page, ItemsToListOnPg) + " where " + WhereClauseOnly + " and ReferenceFK = " + ReferenceFK.ToString(CultureInfo.InvariantCulture)));
        }
        public static async Task<List<GLChart>> SearchTop(string WhereClauseOnly, int ItemsToListOnPg, int page, string ReferenceFK)
        {
            // Despite its name, ReferenceFK here is the filter text that is validated and appended
            // after ALL's output.
            if (!IsFilterCondition(ReferenceFK)) throw new Exception("Invalid filter");
            return DTO.GLChart(await Utils.V(Models.GLChart.ALL(WhereClauseOnly, page, ItemsToListOnPg) + ReferenceFK));
        }
        public static async Task<List<GLChart>> SearchTop(string WhereClauseOnly, int ItemsToListOnPg, int page)
        {
            return DTO.GLChart(await Utils.V(Models.GLChart.ALL(WhereClauseOnly, page, ItemsToListOnPg)));
        }
        /// <summary>
        /// Performs checks only: the method never writes, and its result is the stored row that
        /// passed.
        /// </summary>
        public static async Task<GLChart> Delete(GLChart R)
        {
            List<GLChart> li = await CRUD.GLChart(R.EntryID);
            if (li == null || li.Count != 1) throw new Exception("GLChart NOT Found");
            GLChart t1 = li[0];
            // A SysRowVersion mismatch means the caller's copy is out of date.
            if (t1.SysRowVersion != R.SysRowVersion) throw new Exception("Delete Failed outof sync");
            // The permission chain runs only when both ids exist and differ.
            if (R.UpdatedBy != null && t1.CreatedBy != null && t1.CreatedBy.Value != R.UpdatedBy.Value)
            {
                List<Config> li1 = await DTO.Config("EntryID = " + R.UpdatedBy.Value.ToString() + " AND ConfigCategory = 'Entities'");
                // A non-empty config result for the updating user skips all further checks.
                if (li1 == null || li1.Count == 0)
                {
                    
                    List<UserData> lu = await DTO.UserData("IsActive=1 and companyFk = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + " and sessionid=" + Utils.GetSessionValue(Sessions.SessionID, "null") + " and userentryfk = " + t1.CreatedBy.Value.ToString() + " and tableid= " + 1.ToString() + " and rolefk= " + 1.ToString());
                    // If no active, non-deleted user row is returned, the role check is skipped
                    // and the delete is allowed.
                    if (lu != null && lu.Count > 0 && lu[0].IsActive && !lu[0].IsDeleted)
                    {
                        # region "original"
                        // The CASE turns dbo.GetUserWithRole(..., 3) into a bit. A first cell of
                        // "0", or no row at all, denies the delete.
                        DataTable dtc = await Utils.GetDTAsync(" SELECT  Cast( CASE WHEN dbo.GetUserWithRole(" + R.UpdatedBy.Value.ToString() + ", " + t1.CreatedBy.Value.ToString() + ",3) = 1 Then '1' ELSE '0' END AS bit)   AS IsPermitted ", false, "", "");
                        if (dtc == null || dtc.Rows.Count == 0 || (dtc.Rows[0][0]).ToString() == "0")
                        {
                            throw new Exception("Not Permitted");
                        }
                        dtc = null;
                        # endregion
                    }
                    li1 = null;
                    lu = null;
                }

            }
            return t1;
        }

        /// <summary>
        /// BusinessLogic.ValidateBeforePost runs before any SQL text is built.
        /// </summary>
        public static async Task<List<GLTrans>> Create(GLTrans R, int UserID, string By)
        {

            await BusinessLogic.ValidateBeforePost(R, Utils.CrudAction.Create);
            # region "Generate INSERT SQL script"
            // FieldList gathers column names, each followed by ", ". ExpandedSystemChangeNotes
            // gathers ", " + value for every column. BeforeEPrice joins every value as "[" + value
            // with ", [" between them. ValuesList concatenates only the seven values from
            // TransDate to JobFK, with no separator.
            string FieldList = "", ValuesList = "", fld = "", ExpandedSystemChangeNotes = "", BeforeEPrice = "";

            // TransRef goes into FieldList, ExpandedSystemChangeNotes and BeforeEPrice, but not
            // into ValuesList.
            fld = Utils.valNull(R.TransRef); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"TransRef, "; 
            BeforeEPrice += @"[" + fld;
            fld = Utils.valNull(Utils.ToDateString(R.TransDate)); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"TransDate, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"Amount, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.CurrencyFK.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"CurrencyFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.TransTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"TransTypeFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.AccountDebitFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"AccountDebitFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.AccountCreditFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"AccountCreditFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.JobFK.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            ValuesList = ValuesList + @"" + fld; 
            FieldList += @"JobFK, "; 
            BeforeEPrice += @", [" + fld;
            // From Notes onward, columns are added to every string except ValuesList.
            fld = Utils.valNull(R.Notes); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"Notes, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.Quantity.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"Quantity, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.UnitsOfMeasureFK.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"UnitsOfMeasureFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.IsDebitDetailsPosted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"IsDebitDetailsPosted, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.IsCreditDetailsPosted.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"IsCreditDetailsPosted, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.ReversalFK.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"ReversalFK, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.IsMemo.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"IsMemo, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.IsRecurring.ToString(System.Globalization.CultureInfo.InvariantCulture), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"IsRecurring, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(R.CreatedBy.ToString(), true); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"CreatedBy, "; 
            BeforeEPrice += @", [" + fld;
            fld = Utils.valNull(Utils.ToDateString(R.CreatedOn)); 
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"CreatedOn, "; 
            BeforeEPrice += @", [" + fld;
            // UpdatedBy and UpdatedOn are always the literal null on create, and RowVersion is
            // always 0.
            fld = @"null";
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"UpdatedBy, "; 
            BeforeEPrice += @", [" + fld;
            fld = @"null";
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            FieldList += @"UpdatedOn, "; 
            BeforeEPrice += @", [" + fld;
            fld = @"0";
            ExpandedSystemChangeNotes = ExpandedSystemChangeNotes + ", " + fld; 
            // The last column is followed by a space instead of ", ". TrimEnd(',', ' ') strips
            // trailing commas and spaces, so "..., UpdatedOn, RowVersion " becomes "...,
            // UpdatedOn, RowVersion".
            FieldList += @"RowVersion "; 
            BeforeEPrice += @", [" + fld;

            # endregion

            // The first argument declares @_EntryFK and selects the GLTrans row whose EntryID
            // equals SCOPE_IDENTITY(). The other strings are trimmed by Substring(2), Substring(2)
            // and Substring(5), and "SystemNote:" is removed from the last.
            return DTO.GLTrans(await Utils.I(" Declare @_EntryFK BIGINT " + System.Environment.NewLine + @" 
                                                           SELECT  TOP 1 * 
                                                           FROM    GLTrans 
                                                           where EntryID = SCOPE_IDENTITY();", FieldList.TrimEnd(',', ' '), ExpandedSystemChangeNotes.Substring(2), BeforeEPrice.Substring(2), ValuesList.Substring(5).Replace("SystemNote:", "")));
        }

        public static async Task<List<GLChart>> GLChart(int EntryID)
        {
            // EntryID is passed as the @EntryID SqlParameter rather than concatenated, and this
            // lookup supplies the stored row that Delete checks.
            return DTO.GLChart(await Utils.V("SELECT * FROM [dbo].[tbGLChart] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
