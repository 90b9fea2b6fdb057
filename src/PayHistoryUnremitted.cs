/*
 * Maps one row of the tbPayHistoryUnremitted table and provides text forms of it along with
 * generated SQL. Instance members render the row as query-string style text, lazily load the
 * parent PayHistory through DTO and cache it, and query the remitted rows that point back to this
 * entry. The static members share one procedure name, SysDataSP. They build exec strings for paged
 * listing and for first, last, previous and next row navigation, each carrying the current
 * session's user and session values. These builders only return text; running it is left to their
 * callers.
 */
using System.Linq;
namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbPayHistoryUnremitted", Schema = "dbo")]
    public class PayHistoryUnremitted
    {
        #region Class Properties

        /// <summary>
        /// Cache for the parent PayHistory, filled on the first read of PayHistoryPayHistoryFK.
        /// Nothing here clears it when PayHistoryFK changes, so after a key change the getter keeps
        /// returning the previously loaded parent.
        /// </summary>
        private PayHistory PayHistory_myPayHistoryPayHistoryFK;

        /// <summary>
        /// Static, so one value is shared by every instance and thread; setting it through
        /// SysDataSP changes all later ALL and Row calls.
        /// </summary>
        private static string _sysDataSP = "tbPayHistoryUnremitted_X_DataBrowse";
        /// <summary>
        /// Marked as key and as a database-generated identity, so the database assigns the value on
        /// insert. The text builders below write any value under 1 as EntryID=0.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// Tied to the PayHistoryPayHistoryFK navigation property. A value under 1 makes that
        /// property return null without running a query.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PayHistoryPayHistoryFK")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Pay History")]
        public int PayHistoryFK { get; set; }

        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount Unremitted")]
        public decimal AmountUnremitted { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Created On")]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? CreatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public System.DateTime? UpdatedOn { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        [System.ComponentModel.DataAnnotations.Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden input, so the row version is carried through edit forms.
        /// </summary>
        [System.Web.Mvc.HiddenInputAttribute]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "PayHistoryUnremitted"; }
        }
        public string _TableName
        {
            get { return "tbPayHistoryUnremitted"; }
        }

        /// <summary>
        /// Filter fragment keeping rows with a positive EntryID; the leading and trailing spaces
        /// let it be concatenated without extra separators.
        /// </summary>
        public string _SelectSQL
        {
            get { return " where EntryID>0 "; }
        }

        #endregion Class Properties

        #region ToString

        /// <summary>
        /// Drops the EntryID=0 pair of an unsaved row: with EntryID 0 and PayHistoryFK 3, the text
        /// starts ?&amp;PayHistoryFK=3. Parents are not expanded, because the call relies on the
        /// default withParents of false.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?,", "").Replace(",&", "&").Replace("&EntryID=0", "");
        }

        #endregion ToString

        #region ToStringJson

        /// <summary>
        /// Expands the parent inline by default and drops the zero SysRowVersion and false
        /// IsDeleted pairs. The replacements run over the whole string, so matching pairs inside
        /// the parent's text are removed too.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?,", "").Replace(",&", "&").Replace("&SysRowVersion=0", "").Replace("&IsDeleted=False", "").Replace("IsDeleted=True&", "IsDeleted=True");
        }

        #endregion ToStringJson

        #region ToStringUrlParameters

        /// <summary>
        /// Every field is written, with null, empty or zero values spelled out as null or 0, so the
        /// Replace calls in the methods above can strip known defaults. With withParents true, the
        /// PayHistoryFK pair becomes the parent's own parameter text, which loads the parent
        /// through PayHistoryPayHistoryFK. AmountUnremitted and the dates use the current culture,
        /// so their decimal and date formats follow the thread's culture.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
            (EntryID < 1 ? "&EntryID=0" : "&EntryID=" + EntryID.ToString() + "") +
            (PayHistoryFK < 1 ? "" : !withParents ? "&PayHistoryFK=" + PayHistoryFK.ToString() + "" : "&" + PayHistoryPayHistoryFK.ToStringUrlParameters(withParents)) +
            (AmountUnremitted == 0 ? "&AmountUnremitted=0" : "&AmountUnremitted=" + AmountUnremitted.ToString() + "") +
            (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") +
            (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") +
            (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
            (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
            "&IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() +
            (string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "") +
            "";
        }

        #endregion ToStringUrlParameters

        #region ToStringUrl

        /// <summary>
        /// Removes every ? character, including any inside SysRef, along with the EntryID=0 pair.
        /// For a saved row this leaves text starting with &amp;EntryID=.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&EntryID=0", "");
        }

        #endregion ToStringUrl

#pragma warning disable 1591

        #region Foreign Keys

        /// <summary>
        /// Returns null for a key under 1, otherwise the cached row or the first row of a lookup by
        /// EntryID. When the lookup finds nothing, the cache stays null, so each later read queries
        /// again.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("PayHistoryUnremittedPayHistoryFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("PayHistoryFK")]
        public virtual PayHistory PayHistoryPayHistoryFK
        {
            get { return PayHistoryFK < 1 ? null : (PayHistory_myPayHistoryPayHistoryFK ?? (PayHistory_myPayHistoryPayHistoryFK = DTO.PayHistory_X("SELECT * FROM tbPayHistory WHERE EntryID=" + PayHistoryFK.ToString()).FirstOrDefault())); }
        }

        /// <summary>
        /// Loads the remitted rows whose PayHistoryUnremittedFK equals this EntryID. The filter
        /// must pass CRUD.IsFilterCondition; otherwise an exception with the message Invalid filter
        /// is thrown.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<PayHistoryRemitted>> PayHistoryRemittedPayHistoryUnremittedFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new System.Exception("Invalid filter");
            // A non-blank filter that does not start with "order " is joined with and.
            // AmountRemitted>0 with EntryID 12 gives WHERE PayHistoryUnremittedFK='12'  and
            // AmountRemitted>0, while order by DateRemitted is appended as is.
            if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("order ")) { sqlFilter = " and " + sqlFilter; }
            return await DTO.PayHistoryRemitted("SELECT * FROM tbPayHistoryRemitted WHERE PayHistoryUnremittedFK='" + EntryID.ToString() + "' " + sqlFilter);
        }
        #endregion Foreign Keys

        #region Auto Web API

        /// <summary>
        /// Any code can set this, and the new name then applies to every instance; only this class
        /// can read it.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            "',@pSearch =" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@pPageNo ='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "',@pPageSize =" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            "',@pSearch =" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@pRowFirst =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            "',@pSearch =" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@pRowLast =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            "',@pSearch =" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@pRowPrevious =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP +
            " @Custom_EntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "null") +
            "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "null") +
            "',@pSearch =" + ErpWeb.Services.MyCode.Utils.valNull(search) +
            ",@pRowNext =" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion Auto Web API

#pragma warning restore 1591
    }
}
