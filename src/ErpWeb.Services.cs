/*
 * Provides CRUD methods for two tables. Several overloads read EmployeePromotionsProcessingAction
 * rows by building SQL text and passing it to Utils.V. A create/update pair writes
 * EmployeePromotionsProcessingException rows through Utils.I and Utils.K. Every method hands the
 * awaited result to the matching DTO method to get its list. The write methods first await
 * BusinessLogic.ValidateBeforePost, then build column and value strings field by field with
 * valNull; the update reads the stored row and sends only fields whose formatted text differs from
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Uses the model's ALL query builder with an empty first argument and the default page
        /// number and size from Utils.
        /// </summary>
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction()
        {
            var reader = await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingAction.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(int PK)
        {
            // PK is an int, so the appended text is only digits with an optional minus sign.
            var reader = await Utils.V("select * from EmployeePromotionsProcessingAction where EntryID=" + PK.ToString());
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string PageSize, string PageNumber, string SortColumn)
        {
            // Each argument must be the word all, in any case, or parse as an int; for example
            // PageSize "20" passes and "20a" throws. A null argument throws from ToLower before
            // the check runs.
            if (PageSize.ToLower() != "all" && !int.TryParse(PageSize, out _))
                 throw new Exception("PageSize value is invalid");
            if (PageNumber.ToLower() != "all" && !int.TryParse(PageNumber, out _))
                 throw new Exception("PageNumber value is invalid");
            if (SortColumn.ToLower() != "all" && !int.TryParse(SortColumn, out _))
                 throw new Exception("SortColumn value is invalid");

            // The three values are appended unquoted, exactly as passed, so "all" goes into the
            // WHERE clause as bare text.
            var reader = await Utils.V("select * from EmployeePromotionsProcessingAction where PageSize=" + PageSize + " and PageNumber=" + PageNumber + " and SortColumn=" + SortColumn);
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string PageSize, int PageNumber, int SortColumn)
        {
            // Unlike the string overload, page number and sort column go to ALL instead of being
            // compared in a WHERE clause.
            var reader = await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingAction.ALL(PageSize, PageNumber, SortColumn));
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string PageSize, string Filter, int FilterID, int PageNumber, int SortColumn)
        {
            // Filter is quoted with each embedded quote doubled, so O'Neil becomes 'O''Neil' and
            // null becomes ''. FilterID is formatted with the invariant culture and appended
            // straight after the closing quote.
            var reader = await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingAction.ALL(PageSize, PageNumber, SortColumn) + " and LastName='" + (Filter ?? "").Replace("'", "''") + "'" + FilterID.ToString(CultureInfo.InvariantCulture));
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }
        public async Task<List<EmployeePromotionsProcessingAction>> EmployeePromotionsProcessingAction(string PageSize, int PageNumber, int SortColumn, string Condition)
        {
            // Condition is appended unchanged once IsFilterCondition accepts it; a rejected value
            // throws before any query runs.
            if (!IsFilterCondition(Condition)) throw new Exception("Invalid filter");
            var reader = await Utils.V(ErpWeb.Services.Models.EmployeePromotionsProcessingAction.ALL(PageSize, PageNumber, SortColumn) + Condition);
            List<EmployeePromotionsProcessingAction> blog = DTO.EmployeePromotionsProcessingAction(reader);

            return blog;
        }

        public async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingExceptionCreate(EmployeePromotionsProcessingException pa)
        {
            // Validation is awaited first, so an exception it throws stops the insert before any
            // SQL is built.
            await BusinessLogic.ValidateBeforePost(pa, MyCode.Utils.CrudAction.Create);

            // These four strings grow in parallel. valuepair holds " and X=v" match terms, column
            // the names, out_Value the values and insert_Value name=value pairs. Each piece starts
            // with a separator that the Substring calls at the end strip off.
            string valuepair = "";
            string column = "";
            string value = "";
            string out_Value = "";
            string insert_Value = "";
            // valNull(true) is the form used for the numeric fields; dates and text use the plain
            // form.
            value = pa.EmployeePromotionsFK.ToString().valNull(true);
            valuepair = valuepair + " and EmployeePromotionsFK=" + value;
            out_Value = out_Value + ",'" + value;
            column = column + ",EmployeePromotionsFK";
            insert_Value = insert_Value + ",EmployeePromotionsFK=" + value;

            value = pa.ExceptionTypeFK.ToString().valNull(true);
            valuepair = valuepair + " and ExceptionTypeFK=" + value;
            out_Value = out_Value + "," + value;
            column = column + ",ExceptionTypeFK";
            insert_Value = insert_Value + ",ExceptionTypeFK=" + value;

            value = pa.DateRaised.ToDateString().valNull();
            valuepair = valuepair + " and DateRaised=" + value;
            out_Value = out_Value + "," + value;
            column = column + ",DateRaised";
            insert_Value = insert_Value + ",DateRaised=" + value;

            // Only EmployeePromotionsFK, ExceptionTypeFK and DateRaised enter valuepair; this
            // field and the rest go only into the insert lists.
            value = pa.DateResolved.ToDateString().valNull();
            out_Value = out_Value + "," + value;
            column = column + ",DateResolved";
            insert_Value = insert_Value + ",DateResolved=" + value;

            value = pa.ExceptionNotes.valNull();
            out_Value = out_Value + "," + value;
            column = column + ",ExceptionNotes";
            insert_Value = insert_Value + ",ExceptionNotes=" + value;

            value = pa.ResolutionNotes.valNull();
            out_Value = out_Value + "," + value;
            column = column + ",ResolutionNotes";
            insert_Value = insert_Value + ",ResolutionNotes=" + value;

            value = pa.CreatedBy.ToString().valNull(true);
            out_Value = out_Value + "," + value;
            column = column + ",CreatedBy";
            insert_Value = insert_Value + ",CreatedBy=" + value;

            value = pa.CreatedOn.ToDateString().valNull();
            out_Value = out_Value + "," + value;
            column = column + ",CreatedOn";
            insert_Value = insert_Value + ",CreatedOn=" + value;

            // UpdatedBy, UpdatedOn and IsDeleted take fixed literals, not values from pa.
            value = "all";
            out_Value = out_Value + ",'" + value;
            column = column + ",UpdatedBy";
            insert_Value = insert_Value + ",UpdatedBy='" + value;

            value = "all";
            out_Value = out_Value + ",'" + value;
            column = column + ",UpdatedOn";
            insert_Value = insert_Value + ",UpdatedOn='" + value;

            value = "0.0.0.0";
            out_Value = out_Value + ",'" + value;
            column = column + ",IsDeleted";
            insert_Value = insert_Value + ",IsDeleted='" + value;

            // Substring(1) drops the leading comma of column and insert_Value, and Substring(2)
            // drops the ",'" before the first value. Substring(5) drops the leading " and " from
            // valuepair. The EntryID replace finds no match, since valuepair holds no EntryID term
            // here.
            var reader = await Utils.I("EmployeePromotionsProcessingException", column.Substring(1), out_Value.Substring(2), insert_Value.Substring(1), valuepair.Substring(5).Replace(",EntryID=", " EntryID="));
            List<EmployeePromotionsProcessingException> blog = DTO.EmployeePromotionsProcessingException(reader);

            return blog;
        }

        public async Task<List<EmployeePromotionsProcessingException>> EmployeePromotionsProcessingExceptionUpdate(EmployeePromotionsProcessingException pa)
        {
            // Edit validation runs before the stored row is read.
            await BusinessLogic.ValidateBeforePost(pa, MyCode.Utils.CrudAction.Edit);

            string valuepair = "";
            string column = ""; 
            string value = "";
            string ovalue = "";
            EmployeePromotionsProcessingException previous = null;


            // previous is the stored row used as the baseline for every comparison below, and its
            // fields are read directly.
            previous = await GetRecordForEdit(pa);

            int i = pa.EntryID;
            value = i.ToString().valNull(true);
            // EntryID only identifies the row: it goes into valuepair and never into the
            // changed-column list.
            valuepair = valuepair + ",EntryID=" + value; 

            // A null EmployeePromotionsFK becomes 0 on both sides, so null and 0 compare as equal
            // and no change is written.
            i = pa.EmployeePromotionsFK ?? 0;
            value = i.ToString().valNull(true);

            i = previous.EmployeePromotionsFK ?? 0;
            ovalue = i.ToString().valNull(true);

            // Comparing formatted strings means a change counts only when the generated SQL text
            // differs; for example, two dates that format the same are treated as unchanged.
            if (value != ovalue) column = column + ",EmployeePromotionsFK=" + value; 

            i = pa.ExceptionTypeFK;
            value = i.ToString().valNull(true);

            i = previous.ExceptionTypeFK;
            ovalue = i.ToString().valNull(true);

            if (value != ovalue) column = column + ",ExceptionTypeFK=" + value; 

            value = pa.DateRaised.ToDateString().valNull();

            ovalue = previous.DateRaised.ToDateString().valNull();

            if (value != ovalue) column = column + ",DateRaised=" + value; 

            value = pa.DateResolved.ToDateString().valNull();

            ovalue = previous.DateResolved.ToDateString().valNull();

            if (value != ovalue) column = column + ",DateResolved=" + value; 

            value = pa.ExceptionNotes.valNull();

            ovalue = previous.ExceptionNotes.valNull();

            if (value != ovalue) column = column + ",ExceptionNotes=" + value; 

            value = pa.ResolutionNotes.valNull();

            ovalue = previous.ResolutionNotes.valNull();

            if (value != ovalue) column = column + ",ResolutionNotes=" + value; 

            value = pa.UpdatedBy.ToString().valNull(true);

            ovalue = previous.UpdatedBy.ToString().valNull(true);

            if (value != ovalue) column = column + ",UpdatedBy=" + value; 

            value = pa.UpdatedOn.ToDateString().valNull();

            ovalue = previous.UpdatedOn.ToDateString().valNull();

            if (value != ovalue) column = column + ",UpdatedOn=" + value; 

            value = pa.IsDeleted.ToString().valNull(true);

            ovalue = previous.IsDeleted.ToString().valNull(true);

            if (value != ovalue) column = column + ",IsDeleted=" + value; 

            // When no field differs, no statement is sent and the caller gets null instead of an
            // empty list.
            if (column == "")
            {
                return null;
            }

            // column.Substring(1) drops the leading comma. valuepair ",EntryID=5" becomes
            // "EntryID=5" after Substring(1), so the Replace has nothing left to change.
            var reader = await Utils.K("EmployeePromotionsProcessingException", column.Substring(1), valuepair.Substring(1).Replace(",EntryID=", " EntryID="));
            List<EmployeePromotionsProcessingException> blog = DTO.EmployeePromotionsProcessingException(reader);

            return blog;
        }

    }
}
