/*
 * Reads, updates and deletes rows of TaxResidencyEntries. Rows can be read by id, by a paged
 * search, by a column filter, with an appended condition, with default paging, or by a date range
 * that overlaps each row's start and stop dates. PutAsync and DeleteAsync validate first and then
 * call TaxResidencyAsync. That method loads the stored row, checks that its row version still
 * matches and, when someone other than the creator makes the change, applies the ownership checks.
 * PutAsync sends only the columns whose formatted value changed.
 */
using ErpWeb.Services.Controllers;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Bson;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Reflection.Emit;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Web.UI;


namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidency(int Id)
        {
            // The int id is written with invariant culture, so the query text has no
            // locale-specific digits or signs.
            return DTO.TaxResidency(await MyCode.Utils.V("SELECT * FROM [dbo].[TaxResidencyEntries] WHERE [EntryID] = " + Id.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidency(string Search, int Page, int Size)
        {
            return DTO.TaxResidency(await MyCode.Utils.V(ErpWeb.Services.Models.TaxResidency.ALL(Search, Page, Size)));
        }

        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidency(string Search, string Field, int Value, int Page, int Size)
        {
            if (!IsColumnName(Field)) throw new ArgumentException("Invalid column name.", nameof(Field));
            // The field name must pass IsColumnName before it is appended; the value is an int, so
            // it cannot add further SQL text.
            return DTO.TaxResidency(await MyCode.Utils.V(ErpWeb.Services.Models.TaxResidency.ALL(Search, Page, Size) + " AND " + Field + " = " + Value.ToString(CultureInfo.InvariantCulture)));
        }

        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidency(string Search, int Page, int Size, String Botom)
        {
            if (!IsFilterCondition(Botom)) throw new Exception("Invalid filter");
            // The trailing text is appended straight after the ALL query, so IsFilterCondition
            // must accept it first.
            return DTO.TaxResidency(await MyCode.Utils.V(ErpWeb.Services.Models.TaxResidency.ALL(Search, Page, Size) + Botom));
        }

        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidency()
        {
            // Uses an empty search with the default page number and page size from Utils.
            return DTO.TaxResidency(await MyCode.Utils.V(ErpWeb.Services.Models.TaxResidency.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault)));
        }

        public static async System.Threading.Tasks.Task<List<TaxResidency>> TaxResidencyBetweenDatesAsync(string customerFK, string addresLocationFK, string dateStarted, string dateStopped)
        {
            Int32 id;
            // Each argument is either the word "null" or must parse; the dates use
            // DateTime.TryParse with the current culture. A bad value throws before any query is
            // built.
            if ((customerFK.ToLower() != "null") && (!Int32.TryParse(customerFK, out id))) throw (new System.Exception("Invalid Customer"));
            if ((addresLocationFK.ToLower() != "null") && (!Int32.TryParse(addresLocationFK, out id))) throw (new System.Exception("Invalid AddressLocation"));
            if ((dateStarted.ToLower() != "null") && (!System.DateTime.TryParse(dateStarted, out DateTime dt))) throw (new System.Exception("Invalid DateStarted"));
            if ((dateStopped.ToLower() != "null") && (!System.DateTime.TryParse(dateStopped, out dt))) throw (new System.Exception("Invalid DateStopped"));

            // Finds date ranges that overlap. A row matches when it stops on or after the given
            // start and starts on or before the given stop, so a row from day 10 to day 20 matches
            // a search from day 15 to day 30. Deleted rows are left out, and the newest start
            // comes first.
            return DTO.TaxResidency(await MyCode.Utils.V(
             "SELECT * FROM [dbo].[TaxResidencyEntries] WHERE ([CustomerFK] = " + customerFK +
             ") AND ([AddressLocationFK] = " + addresLocationFK +
             ") AND ([DateStopped] >= " + MyCode.Utils.SingleQuotesExceptNull(dateStarted) +
             ") AND ([DateStarted] <= " + MyCode.Utils.SingleQuotesExceptNull(dateStopped) +
             ") AND ([IsDeleted] = 0) ORDER BY [DateStarted] DESC"
                ));
        }

        /// <summary>
        /// Requires exactly one stored row and an equal SysRowVersion, otherwise it throws, which
        /// blocks a write over someone else's newer change. The ownership checks run only when
        /// UpdatedBy and the stored CreatedBy are both set and differ.
        /// </summary>
        private static async System.Threading.Tasks.Task<TaxResidency> TaxResidencyAsync(TaxResidency C)
        {
            System.Collections.Generic.List<TaxResidency> Old_C;
            TaxResidency Old_C_Item;

            Old_C = await TaxResidency(C.EntryID);
            if ((Old_C == null) || (Old_C.Count != 1)) throw (new System.Exception("No single old register was found"));
            Old_C_Item = Old_C[0];
            if (Old_C_Item.SysRowVersion != C.SysRowVersion) throw (new System.Exception("Register new versión was found"));

            if (C.UpdatedBy.HasValue && Old_C_Item.CreatedBy.HasValue && (Old_C_Item.CreatedBy.Value != C.UpdatedBy.Value))
            {
                // An active, non-deleted Config entry keyed on the updater's id followed by "
                // Update New Versions" lets the change through without further checks.
                var Cfg = await DTO.Config($"Select * From dbo.Config WHERE (KeyName = '{C.UpdatedBy.Value} Update New Versions') AND (IsDeleted = 0) AND (IsActive = 1)");
                if (Cfg != null && Cfg.Count > 0) return Old_C_Item;

                var Ud = await DTO.UserData($"Select * From dbo.UserData({MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")}, '{MyCode.Utils.GetSessionValue(Sessions.SessionID, "null")}', {Old_C_Item.CreatedBy.Value}, {1}, {1})");
                // The owner query runs only if the creator's user record is found, active and not
                // deleted; otherwise the stored row is returned without it.
                if ((Ud != null) && (Ud.Count > 0) && (Ud[0].IsActive) && (!Ud[0].IsDeleted))
                {
                    DataTable rs = await MyCode.Utils.GetDTAsync($"SELECT CASE WHEN CreatedBy = {C.UpdatedBy.Value} THEN 'True' ELSE 'False' END" +
                                                                $" FROM dbo.TaxResidencyEntries WHERE (CreatedBy = {Old_C_Item.CreatedBy.Value}) AND (IsDeleted = 0)", false, "", "");
                    // Throws "TaxResidency Owner Error" when the owner query returns no rows or
                    // its first value is 'False'.
                    if ((rs == null) || (rs.Rows.Count == 0) || (rs.Rows[0][0].ToString() == "False")) throw (new System.Exception("TaxResidency Owner Error"));
                }
            }

            return Old_C_Item;
        }

        /// <summary>
        /// Validation runs first, and TaxResidencyAsync then throws if the row is missing, changed
        /// or not owned. Only then is the delete key built.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DeleteAsync(TaxResidency C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);

            string Id = "";
            string p = "";
            TaxResidency OldTaxResidency = await TaxResidencyAsync(C);
            p = C.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(p)) { p = "null"; }
            Id += " AND [EntryID] = " + p;
            // Substring(5) removes the leading " AND ", leaving "[EntryID] = n", and any text null
            // becomes NULL.
            return await MyCode.Utils.M("[dbo].[TaxResidencyEntries]", Id.Substring(5).Replace("null", "NULL"));
        }

        /// <summary>
        /// Works in a fixed order: validate, load and check the stored row, then compare each
        /// field. Each field whose formatted new value differs from the stored one is added to
        /// Columns as "[Column] = value". For example, changing Notes alone yields the single pair
        /// for [Notes].
        /// </summary>
        public static async System.Threading.Tasks.Task<List<TaxResidency>> PutAsync(TaxResidency C)
        {
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);

            string Columns = "";
            string Id = "";
            string New_C_Value = "";
            string Old_C_Value = "";
            TaxResidency Old_C_Item = await TaxResidencyAsync(C);

            New_C_Value = MyCode.Utils.valNull(C.EntryID.ToString(CultureInfo.InvariantCulture), true);
            Id += " AND [EntryID] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.CustomerFK.ToString(CultureInfo.InvariantCulture), true);
            if (New_C_Value != Old_C_Value) Columns += ", [CustomerFK] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.AddressLocationFK.ToString(CultureInfo.InvariantCulture), true);
            if (New_C_Value != Old_C_Value) Columns += ", [AddressLocationFK] = " + New_C_Value;

            // Both dates pass through the same ToDateString and valNull steps, so the comparison
            // is between like-formatted text.
            New_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateStarted));
            Old_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old_C_Item.DateStarted));
            if (New_C_Value != Old_C_Value) Columns += ", [DateStarted] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.DateStopped));
            Old_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old_C_Item.DateStopped));
            if (New_C_Value != Old_C_Value) Columns += ", [DateStopped] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.ResidencyID);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.ResidencyID);
            if (New_C_Value != Old_C_Value) Columns += ", [ResidencyID] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.Notes);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.Notes);
            if (New_C_Value != Old_C_Value) Columns += ", [Notes] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.UpdatedBy.ToString(), true);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.UpdatedBy.ToString(), true);
            if (New_C_Value != Old_C_Value) Columns += ", [UpdatedBy] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(C.UpdatedOn));
            Old_C_Value = MyCode.Utils.valNull(MyCode.Utils.ToDateString(Old_C_Item.UpdatedOn));
            if (New_C_Value != Old_C_Value) Columns += ", [UpdatedOn] = " + New_C_Value;

            New_C_Value = MyCode.Utils.valNull(C.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            Old_C_Value = MyCode.Utils.valNull(Old_C_Item.IsDeleted.ToString(CultureInfo.InvariantCulture), true);
            if (New_C_Value != Old_C_Value) Columns += ", [IsDeleted] = " + New_C_Value;

            // With no changed column, null is returned and nothing is written.
            if (Columns == "") return null;
            // Columns.Substring(2) drops the leading ", " and the key loses its leading " AND "
            // before both go to Utils.K.
            return DTO.TaxResidency(await MyCode.Utils.K("[dbo].[TaxResidencyEntries]", Columns.Substring(2), Id.Substring(5).Replace("null", "NULL")));
        }
    }
}
