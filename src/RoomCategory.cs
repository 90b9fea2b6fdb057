/*
 * Describes one room category row from table tbRoomCategory, with validation and display
 * attributes for MVC forms. It renders the record as query-string-like text and two brace-prefixed
 * variants, loads linked HotelRoomCategory rows by foreign key, and builds "Exec" command text for
 * a stored procedure to list, step through and search categories. The methods return command text
 * and do not run it. RoomCategory shares one static procedure name across all callers, while
 * RoomCategory_Search keeps its own copy per instance.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    [Table("tbRoomCategory", Schema = "dbo")]
    public class RoomCategory
    {
        public RoomCategory() { }

        /// <summary>
        /// Static, so setting SysDataSP changes the procedure named by ALL and every Row method for
        /// all callers at once.
        /// </summary>
        private static string sysDataSP = "SP_XE43908DB";

        [Key, Display(Name = "Id"), DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Required, MaxLength(250), Display(Name = "Category Name"), DataType(DataType.MultilineText)]
        public string CategoryName { get; set; }

        [Display(Name = "Created By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }


        public string _ModelName { get { return "RoomCategory"; } }
        public string _TableName { get { return "tbRoomCategory"; } }
        /// <summary>
        /// The text ends with an open parenthesis, so a caller must append the arguments and the
        /// closing parenthesis.
        /// </summary>
        public string _SelectSQL { get { return "select * from [Super_tbRoomCategory]("; } }

        public override string ToString()
        {
            // With EntryID 5, CategoryName "Suite", nulls elsewhere, IsDeleted false and
            // SysRowVersion 0, the result is "{EntryID5, CategoryNameSuite, IsDeletedFalse,
            // SysRowVersion0, ". Names and values run together, and a trailing ", " stays with no
            // closing brace.
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ", ").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Each "=" becomes "': '", giving "{EntryID': '5, " for the same record. Any "'Parent"
            // or "'Childs" in the text gets an underscore after its quote.
            return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ", ").Replace("=", "': '").Replace("'Parent", "'_Parent").Replace("'Childs", "'_Childs");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // EntryID appears only when it is 1 or more, and CategoryName only when non-empty.
            // Nullable fields appear only when set, while IsDeleted and SysRowVersion always
            // appear. Every pair ends with "&", the last one too. Values are not encoded, so a
            // "?", "&" or "=" in CategoryName is also altered by the Replace calls in the callers
            // above.
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") + (string.IsNullOrEmpty(CategoryName) ? "" : "CategoryName=" + CategoryName + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString()+
                "&";
        }

        public string ToStringUrl()
        {
            // Removes "?", every "&" and any "RoomCategory_" text, so
            // "?EntryID=5&IsDeleted=False&SysRowVersion=0&" becomes
            // "EntryID=5IsDeleted=FalseSysRowVersion=0".
            return ToStringUrlParameters().Replace("?", "").Replace("RoomCategory_", "").Replace("&", "");
        }

        public virtual async Task<System.Collections.Generic.ICollection<HotelRoomCategory>> HotelRoomCategoryRoomCategoryFKs(string sqlFilter = "")
        {
            // The caller's filter is checked before any other step, and a rejected filter throws
            // instead of returning an empty list.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            List<HotelRoomCategory> instance = new List<HotelRoomCategory>();
            {
                string strFilter = "";
                // EntryID 0 returns the empty list without calling DTO.
                if (this.EntryID == 0)
                {
                    return instance;
                }

                strFilter = "RoomCategoryID=" + this.EntryID.ToString();
                if (!string.IsNullOrEmpty(sqlFilter))
                {
                    // For EntryID 7 and sqlFilter "IsDeleted=0", the filter becomes
                    // "RoomCategoryID=7 and IsDeleted=0".
                    strFilter += " and " + sqlFilter;
                }

                instance = await DTO.HotelRoomCategory(strFilter);
            }

            return instance;
        }

        public static string SysDataSP
        {
            // The getter is private, so code outside the class can set the name but not read it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Produces "Exec &lt;proc&gt; 'ALL', '&lt;user&gt;', '&lt;session&gt;', &lt;search&gt;,
        /// '1', '25'" with the defaults. Unlike the other arguments, the search value goes in
        /// through valNull with no quotes added here. Page numbers use invariant culture so digits
        /// never pick up local formatting.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " '" + "ALL" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", '" + pageNo.ToString(CultureInfo.InvariantCulture) + "', '" + pageSize.ToString(CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// The four Row methods share one layout and differ only in the action word: Row_First,
        /// Row_Last, Row_Prev or Row_Next. The id goes fifth, after the search value.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + "Row_First" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + "Row_Last" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + "Row_Prev" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " '" + "Row_Next" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", '" + id.ToString(CultureInfo.InvariantCulture) + "'";
        }
    }

    /// <summary>
    /// Model binding never fills SysDataSP from request values, so the procedure name comes only
    /// from code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class RoomCategory_Search
    {
        /// <summary>
        /// An instance field, separate from RoomCategory's static value, so setting one does not
        /// change the other.
        /// </summary>
        private string sysDataSP = "SP_XE43908DB";

        public RoomCategory_Search() { }

        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "CategoryName"), MaxLength(250)]
        public string CategoryName_1 { get; set; }

        /// <summary>
        /// Validation fails when EntryID_2 is less than EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "CategoryName"), MaxLength(250)]
        public string CategoryName_2 { get; set; }


        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
        {
            // Each filter is added as a named @ argument only when set. For EntryID_1 3 and
            // nothing else, the text ends "'<session>', @EntryID_1 = " followed by valNull("3",
            // true). CategoryName_1 is checked only for null, so an empty string is still sent.
            return "Exec " + SysDataSP + " '" + "Search" + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + (CategoryName_1 == null ? "" : ", @CategoryName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CategoryName_1));
        }
    }

}
