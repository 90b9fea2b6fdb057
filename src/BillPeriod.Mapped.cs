/*
 * Maps one row of dbo.tbBillPeriod and carries the validation and display attributes that MVC
 * forms use. ToStringUrlParameters builds a key=value text of every column, and ToString,
 * ToStringJson and ToStringUrl each derive their output from it by string replacement. The static
 * methods build EXEC text for the procedure held in the static SysDataSP; each call sends the
 * session user and session ID, the search text, and then either paging values or one
 * row-navigation id. BillTrackerBillPeriodFKs loads the related BillTracker rows by this row's
 * EntryID, with an optional extra filter.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbBillPeriod", Schema = "dbo")]
    public partial class BillPeriod
    {
        public BillPeriod()
        {
        }

        /// <summary>
        /// Key and identity column, so the database assigns it on insert. ToStringUrlParameters
        /// writes any value below 1 as 0.
        /// </summary>
        [Display(Name = "Id"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }
        [Required, Display(Name = "Bill Period Name"), MaxLength(150)]
        public string BillPeriodName { get; set; }
        [Required, Display(Name = "Startdate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime Startdate { get; set; }
        [Required, Display(Name = "Enddate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime Enddate { get; set; }
        [Display(Name = "Created By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders the value as a hidden field, so it goes back to the server with the
        /// form.
        /// </summary>
        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        public string _ModelName
        {
            get { return "BillPeriod"; }
        }
        public string _TableName
        {
            get { return "[dbo].[tbBillPeriod]"; }
        }
        public string _SelectSQL
        {
            // Columns are listed explicitly, in the same order as the properties above.
            get { return "SELECT [EntryID],[BillPeriodName],[Startdate],[Enddate],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion] FROM [dbo].[tbBillPeriod]"; }
        }
        public override string ToString()
        {
            // Every & becomes a comma and the leading ? stays, so "?emID=3&bPNam=May&" becomes
            // "?emID=3,bPNam=May,".
            return ToStringUrlParameters().Replace("&", ",").Replace("?", "?").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Pairs first become comma-separated, then each = gains an opening quote and each
            // comma a closing quote. For example, "?emID=3,bPNam=May," becomes
            // "?emID='3',bPNam='May',", and an empty "cBy=," becomes "cBy='',".
            return ToStringUrlParameters(withParents).Replace("&", ",").Replace("?", "?").Replace("=N", "=").Replace("=", "='").Replace(",", "',");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Every column is always written, and an empty or null value becomes an empty value
            // such as "cBy=&". Each pair ends with &. Dates and the bool use plain ToString(), so
            // their text follows the current culture.
            return "?"
                + (EntryID >= 1 ? "emID=" + EntryID.ToString() + "&" : "emID=0&")
                + (string.IsNullOrEmpty(BillPeriodName) ? "bPNam=&" : "bPNam=" + BillPeriodName + "&")
                + "strt=" + Startdate.ToString()
                + "&edt=" + Enddate.ToString()
                + "&"
                + (!CreatedBy.HasValue ? "cBy=&" : "cBy=" + CreatedBy.ToString() + "&")
                + (!CreatedOn.HasValue ? "cn=&" : "cn=" + CreatedOn.ToString() + "&")
                + (!UpdatedBy.HasValue ? "uBy=&" : "uBy=" + UpdatedBy.ToString() + "&")
                + (!UpdatedOn.HasValue ? "un=&" : "un=" + UpdatedOn.ToString() + "&")
                + "isD=" + IsDeleted.ToString()
                + "&sysR=" + SysRowVersion.ToString()
                + "&";
        }
        /// <summary>
        /// With ? and every &amp; removed, the pairs run together, so "?emID=3&amp;bPNam=May&amp;"
        /// becomes "emID=3bPNam=May".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        /// <summary>
        /// Static, so there is one value for the whole process. Setting SysDataSP changes the
        /// procedure for every later call from any code.
        /// </summary>
        static string sysDataSP = "[spAppWeb2_BillPeriod_REST]";
        /// <summary>
        /// Sets the sp to execute for data actions, base on controller
        /// </summary>
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// All arguments are named, so their order in the text doesn't matter to EXEC. Page number
        /// and size use the invariant culture, so no group separators appear. The session ID goes
        /// through SingleQuotesExceptNull, while the user ID is inserted as returned.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC "
                  + SysDataSP
                  + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", " + "@SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                  + ", " + "@_Search = " + Utils.valNull(search)
                  + ", " + "@_PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
                  + ", " + "@_PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get first row
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RowFirst(int id, string search = "")
        {
            // Identical to ALL except for the last argument. RowFirst, RowLast, RowPrevious and
            // RowNext differ only in which parameter carries the id: @_Id, @_Id2, @_Id3 or @_Id4.
            return "EXEC "
                  + SysDataSP
                  + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", " + "@SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                  + ", " + "@_Search = " + Utils.valNull(search)
                  + ", @_Id= " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get last row
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RowLast(int id, string search = "")
        {
            // Sends the id as @_Id2.
            return "EXEC "
                  + SysDataSP
                  + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", " + "@SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                  + ", " + "@_Search = " + Utils.valNull(search)
                  + ", @_Id2= " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get previous row
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RowPrevious(int id, string search = "")
        {
            // Sends the id as @_Id3.
            return "EXEC "
                  + SysDataSP
                  + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", " + "@SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                  + ", " + "@_Search = " + Utils.valNull(search)
                  + ", @_Id3= " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Get next row
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string RowNext(int id, string search = "")
        {
            // Sends the id as @_Id4.
            return "EXEC "
                  + SysDataSP
                  + " @SystemUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                  + ", " + "@SessionID =  " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                  + ", " + "@_Search = " + Utils.valNull(search)
                  + ", @_Id4= " + id.ToString(CultureInfo.InvariantCulture);
        }

        public virtual async Task<ICollection<BillTracker>> BillTrackerBillPeriodFKs(string sqlFilter = "")
        {
            // A filter that CRUD.IsFilterCondition rejects throws before any query is built.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            // A non-blank filter that doesn't already begin with "and " (checked
            // case-insensitively after trimming) gets " AND " in front. For example, "IsDeleted=0"
            // becomes " AND IsDeleted=0", and a blank filter adds nothing.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
            {
                sqlFilter = " AND " + sqlFilter;
            }
            // The filter is appended directly after this row's EntryID, so with EntryID 3 the
            // query ends "WHERE BillPeriodFK=3 AND IsDeleted=0 ".
            var result = await DTO.BillTracker("SELECT * FROM tbBillTracker WHERE BillPeriodFK=" + EntryID.ToString() + sqlFilter + " ");

            return result;
        }
    }
}
