/*
 * Reads sales tax payments and reads, creates, updates and deletes saved searches. The
 * SalesTaxPayment overloads append extra text to the model's ALL query, and the filter form checks
 * that text with IsFilterCondition first. Writes await BusinessLogic.ValidateBeforePost. Update
 * and Delete then call ValidatePrevious, which reloads the stored row and applies the version and
 * cross-user checks. Create and Update build comma- and And-joined strings for Utils.I and
 * Utils.K. Delete passes an EntryID condition to Utils.M and returns its count.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class CRUD
    /// </summary>
    public partial class CRUD
    {
        /// <summary>
        /// SalesTaxPayments filtered by the specified column value.
        /// </summary>
        /// <param name="p_Search">The search text.</param>
        /// <param name="p_ColumnName">Name of the column.</param>
        /// <param name="p_ID">The column value.</param>
        /// <param name="p_PageNo">The page number.</param>
        /// <param name="p_PageSize">Size of the page.</param>
        /// <returns>List&lt;SalesTaxPayment&gt;.</returns>
        public async static Task<List<SalesTaxPayment>> SalesTaxPayment(string p_Search, string p_ColumnName, int p_ID, int p_PageNo, int p_PageSize)
        {
            // p_ColumnName and p_ID, the latter formatted with the invariant culture, are joined
            // onto the ALL text with nothing inserted between them.
            var m_Cursor = await Utils.V(Models.SalesTaxPayment.ALL(p_Search, p_PageNo, p_PageSize)
                + "" + p_ColumnName + "" + p_ID.ToString(CultureInfo.InvariantCulture));
            return (DTO.SalesTaxPayment(m_Cursor));
        }

        /// <summary>
        /// SalesTaxPayments with the specified filter appended.
        /// </summary>
        /// <param name="p_Search">The search text.</param>
        /// <param name="p_PageNo">The page number.</param>
        /// <param name="p_PageSize">Size of the page.</param>
        /// <param name="p_Filter">The filter.</param>
        /// <returns>List&lt;SalesTaxPayment&gt;.</returns>
        public async static Task<List<SalesTaxPayment>> SalesTaxPayment(string p_Search, int p_PageNo, int p_PageSize, string p_Filter)
        {
            // p_Filter is appended raw, so a filter that fails IsFilterCondition throws before any
            // query runs.
            if (!IsFilterCondition(p_Filter)) throw new Exception("Invalid filter");
            var m_Cursor = await Utils.V(Models.SalesTaxPayment.ALL(p_Search, p_PageNo, p_PageSize) + p_Filter);
            return (DTO.SalesTaxPayment(m_Cursor));
        }

        /// <summary>
        /// Creates the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>List&lt;SavedSearch&gt;.</returns>
        public async static Task<List<SavedSearch>> Create(SavedSearch model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Create);

            // Four strings grow in step: the column list, the value list, column=value pairs in
            // m_Set and an And-joined condition in m_Where. m_Temp and m_Value only hold the
            // current formatted value.
            string m_ValueString = "";
            string m_ColumnString = "";
            string m_Value = "";

            string m_Where = "";
            string m_Temp = "";
            string m_Set = "";
            #region INSERT QUERY

            m_Temp = model.UserDataFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            m_ColumnString += ", UserDataFK"; m_ValueString += ", " + m_Temp;
            // Only UserDataFK and SearchName go into m_Where, so the condition handed to Utils.I
            // matches on those two columns.
            m_Where += " And UserDataFK=" + m_Temp; m_Set += ", UserDataFK=" + m_Temp;

            m_Value = model.SearchName.valNull();
            m_ColumnString += ", SearchName"; m_ValueString += ", " + m_Value;
            m_Where += " And SearchName=" + m_Value; m_Set += ", SearchName=" + m_Value;

            m_Value = model.SearchSQL.valNull();
            m_ColumnString += ", SearchSQL"; m_ValueString += ", " + m_Value;
            m_Set += ", SearchSQL=" + m_Value;

            // CreatedBy is nullable, so ToString gives an empty string when it has no value,
            // before valNull sees it.
            m_Temp = model.CreatedBy.ToString().valNull(true);
            m_ColumnString += ", CreatedBy"; m_ValueString += ", " + m_Temp;
            m_Set += ", CreatedBy=" + m_Temp;

            m_Temp = model.CreatedOn.ToDateString().valNull();
            m_ColumnString += ", CreatedOn"; m_ValueString += ", " + m_Temp;
            m_Set += ", CreatedOn=" + m_Temp;

            // UpdatedBy, UpdatedOn and IsDeleted are fixed to NULL, NULL and 0 for every new row,
            // whatever the model holds.
            m_Temp = "NULL";
            m_ColumnString += ", UpdatedBy"; m_ValueString += ", " + m_Temp;
            m_Set += ", UpdatedBy=" + m_Temp;

            m_Temp = "NULL";
            m_ColumnString += ", UpdatedOn"; m_ValueString += ", " + m_Temp;
            m_Set += ", UpdatedOn=" + m_Temp;

            m_Temp = "0";
            m_ColumnString += ", IsDeleted"; m_ValueString += ", " + m_Temp;
            m_Set += ", IsDeleted=" + m_Temp;

            // Substring(2) strips the leading ", " of the three lists and Substring(5) strips the
            // leading " And " of the condition. For example, " And UserDataFK=A And SearchName=B"
            // becomes "UserDataFK=A And SearchName=B", and Replace then turns any remaining comma
            // into " And ".
            var m_Cursor = await Utils.I("SavedSearch"
                , m_ColumnString.Substring(2)
                , m_ValueString.Substring(2)
                , m_Set.Substring(2)
                , m_Where.Substring(5).Replace(",", " And "));
            #endregion
            return (DTO.SavedSearch(m_Cursor));
        }

        /// <summary>
        /// Updates the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>List&lt;SavedSearch&gt;.</returns>
        public async static Task<List<SavedSearch>> Update(SavedSearch model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Edit);

            string m_Set = "";
            string m_ColumnValue = "";

            // ValidatePrevious must run before the comparisons: it throws on a stale or refused
            // edit and returns Prev, the stored values that each column is compared against.
            SavedSearch Prev = await ValidatePrevious(model);

            string m_Prev = "";
            string m_New = "";

            #region UPDATE QUERY

            // The row is picked by EntryID alone.
            m_ColumnValue += " And EntryID=" + model.EntryID.ToString(CultureInfo.InvariantCulture).valNull(true);

            m_Prev = Prev.UserDataFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            m_New = model.UserDataFK.ToString(CultureInfo.InvariantCulture).valNull(true);
            // A column joins m_Set only when its formatted new text differs from the stored one.
            // CreatedBy and CreatedOn are never compared, so they are never sent.
            if (m_Prev != m_New) m_Set = m_Set + ", UserDataFK=" + m_New;

            m_Prev = Prev.SearchName.valNull();
            m_New = model.SearchName.valNull();
            if (m_Prev != m_New) m_Set = m_Set + ", SearchName=" + m_New;

            m_Prev = Prev.SearchSQL.valNull();
            m_New = model.SearchSQL.valNull();
            if (m_Prev != m_New) m_Set = m_Set + ", SearchSQL=" + m_New;

            m_Prev = Prev.UpdatedBy.ToString().valNull(true);
            m_New = model.UpdatedBy.ToString().valNull(true);
            if (m_Prev != m_New) m_Set = m_Set + ", UpdatedBy=" + m_New;

            m_Prev = Prev.UpdatedOn.ToDateString().valNull();
            m_New = model.UpdatedOn.ToDateString().valNull();
            if (m_Prev != m_New) m_Set = m_Set + ", UpdatedOn=" + m_New;

            m_Prev = Prev.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            m_New = model.IsDeleted.ToString(CultureInfo.InvariantCulture).valNull(true);
            if (m_Prev != m_New) m_Set = m_Set + ", IsDeleted=" + m_New;

            if (m_Set == "")                // No data changed.
            {
                // Callers get null, not an empty list, when nothing changed.
                return (null);
            }
            // m_Set loses its leading ", " and the condition loses its leading " And ", leaving
            // "EntryID=<id>".
            var m_Cursor = await Utils.K("SavedSearch"
                , m_Set.Substring(2)
                , m_ColumnValue.Substring(5).Replace(",", " And "));
            #endregion
            return (DTO.SavedSearch(m_Cursor));
        }

        /// <summary>
        /// Deletes the specified model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>System.Int32.</returns>
        public async static Task<int> Delete(SavedSearch model)
        {
            await BusinessLogic.ValidateBeforePost(model, Utils.CrudAction.Delete);

            string m_Set = "";
            string m_Value = "";

            // Prev is not used afterwards; the call is there for the exceptions ValidatePrevious
            // throws.
            SavedSearch Prev = await ValidatePrevious(model);

            m_Value = model.EntryID.ToString(CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(m_Value)) m_Value = "NULL";
            m_Set = m_Set + " And EntryID=" + m_Value;

            // The number from Utils.M is returned unchanged.
            var m_Count = await Utils.M("SavedSearch", m_Set.Substring(5).Replace(",", " And "));
            return (m_Count);
        }

        /// <summary>
        /// Loads the stored record and checks that it may still be changed by the current user.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns>SavedSearch.</returns>
        private async static Task<SavedSearch> ValidatePrevious(SavedSearch model)
        {
            // The lookup goes through SavedSearch(int), so EntryID is sent as its @OrderID
            // parameter. Zero rows or several rows throw.
            var m_List = await SavedSearch(model.EntryID);
            if (m_List == null || m_List.Count != 1) throw new Exception("");

            SavedSearch Prev = m_List[0];
            // A SysRowVersion different from the caller's means the row changed after it was read,
            // so the write is refused.
            if (Prev.SysRowVersion != model.SysRowVersion) throw new Exception("");

            // Only an editor who differs from the stored creator, with both ids set, reaches the
            // checks below; everyone else gets Prev straight back.
            if (model.UpdatedBy.HasValue && Prev.CreatedBy.HasValue && Prev.CreatedBy.Value != model.UpdatedBy.Value)
            {
                var m_Config = await DTO.Config("" + model.UpdatedBy.Value.ToString() + "");
                // Any config row found for the editor's id allows the change without the user and
                // role checks.
                if (m_Config != null && m_Config.Count > 0) return Prev;

                var m_Users = await DTO.UserData(""
                    + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                    + "" + Utils.GetSessionValue(Sessions.SessionID, "NULL")
                    + "" + Prev.CreatedBy.Value.ToString()
                    + "" + 1
                    + "" + 1);
                // The role query runs only when the user lookup returns an active, undeleted first
                // row; otherwise Prev is returned without it.
                if (m_Users != null && m_Users.Count > 0 && m_Users[0].IsActive && !m_Users[0].IsDeleted)
                {
                    var m_Table = await Utils.GetDTAsync("" + model.UpdatedBy.Value.ToString() + ", " + Prev.CreatedBy.Value.ToString() + "", false, "", "");
                    // No table, no rows, or a first cell of "0" refuses the change.
                    if (m_Table == null || m_Table.Rows.Count == 0 || m_Table.Rows[0][0].ToString() == "0")
                    {
                        throw new Exception("");
                    }
                }
            }
            return Prev;
        }

        /// <summary>
        /// SavedSearches this instance.
        /// </summary>
        /// <returns>List&lt;SavedSearch&gt;.</returns>
        public async static Task<List<SavedSearch>> SavedSearch()
        {
            // Uses an empty filter with the Utils default page number and page size.
            var m_Cursor = await Utils.V(Models.SavedSearch.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return (DTO.SavedSearch(m_Cursor));
        }

        /// <summary>
        /// SavedSearches the specified p_order identifier.
        /// </summary>
        /// <param name="p_OrderID">The p_order identifier.</param>
        /// <returns>List&lt;SavedSearch&gt;.</returns>
        public async static Task<List<SavedSearch>> SavedSearch(int p_OrderID)
        {
            // The ID is sent as the @OrderID SqlParameter of SavedSearchVR rather than joined into
            // the text.
            var m_Cursor = await Utils.V("EXEC SavedSearchVR @OrderID"
                , new System.Data.SqlClient.SqlParameter("@OrderID", p_OrderID));
            return (DTO.SavedSearch(m_Cursor));
        }
    }
}
