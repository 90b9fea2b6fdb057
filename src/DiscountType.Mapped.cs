/*
 * Maps one row of dbo.tbDiscountType and builds SQL text for it as strings: a select by key, a
 * name search, and EXEC calls to a stored procedure that pages or steps through rows. Only the two
 * join methods run anything; they hand their SELECT to DTO and await the child rows that point at
 * this row's EntryID. The stored procedure name is a static field, so setting SysDataSP changes
 * every later ALL and Row* call from any instance. The ToString family turns the current values
 * into query-string-like text in several separator styles.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Net.Http;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    #region Methods
    [Table("tbDiscountType", Schema="dbo")]
    public partial class DiscountType
    {
		/// <summary>
		/// Backing fields are hidden from the debugger so that only the annotated properties show
		/// when inspecting an instance.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _DiscountTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _CreatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _CreatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _UpdatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _UpdatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private Boolean _IsDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _SysRowVersion;
        #region Methods

		#region Getters Setters
		/// <summary>
		/// The database assigns this identity key, so a new, unsaved object keeps the default 0
		/// until it is reloaded.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get { return _EntryID;} set { _EntryID = value; } }
		
		[Display(Name = "Discount Type Name")]
		[Required]
		[MaxLength(150)]
		public string DiscountTypeName { get { return _DiscountTypeName; } set { _DiscountTypeName = value; } }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		
		[Required]
		[Display(Name = "Deleted?")]
		public Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		
		/// <summary>
		/// HiddenInput keeps this value in a hidden form field so that it is posted back with the
		/// edited row.
		/// </summary>
		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		#endregion
		#region Auxiliars
		public string _ModelName { get { return "DiscountType"; } }
        public string _TableName { get { return "tbDiscountType"; } }
        /// <summary>
        /// Every query built in this class starts from this text, e.g. "SELECT * FROM
        /// [dbo].[tbDiscountType]".
        /// </summary>
        public string _SelectSQL
        {
            get {
                    return "SELECT * FROM [dbo].[" + _TableName + "]";
            }
        }
        /// <summary>The query of the row with this EntryID (CRUD.DiscountType-InspectionTypeFees.cs).</summary>
        public static string ByPK(int id)
        {
            // The invariant culture keeps the id as plain digits, e.g. ByPK(7) gives "SELECT *
            // FROM [dbo].[tbDiscountType] WHERE EntryID = 7".
            return new DiscountType()._SelectSQL + " WHERE EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>The query of the rows whose name holds the search phrase (CRUD.DiscountType-InspectionTypeFees.cs).</summary>
        public static string SearchDiscountType(string searchPhrase)
        {
            // The phrase is wrapped in % on both sides before quoting, so "gold" matches any name
            // containing gold.
            return new DiscountType()._SelectSQL + " WHERE DiscountTypeName LIKE " + MyCode.Utils.SingleQuotes("%" + searchPhrase + "%");
        }
		#endregion
		        #endregion Methods

		#region Overrides
        public override string ToString()
        {
            // "/?" is replaced before "?" is stripped, so the leading marker becomes "{" and any
            // other "?" is removed, e.g.
            // "{EntryID=5|DiscountTypeName=Cash|IsDeleted=False|SysRowVersion=3|".
            return ToStringUrlParameters().Replace("/?", "{").Replace("&", "|").Replace("?", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // This is the same conversion as ToString, but it also removes every single and double
            // quote from the values.
            return ToStringUrlParameters(withParents).Replace("/?", "{").Replace("&", "|").Replace("'", "").Replace("\"", "");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Unset values are left out: EntryID below 1, an empty name and null audit fields.
            // IsDeleted and SysRowVersion are always written, e.g.
            // "/?EntryID=5&DiscountTypeName=Cash&IsDeleted=False&SysRowVersion=3&".
            return "/?" + 
			(EntryID < 1 ? "" : "EntryID="+EntryID.ToString()+"&") +
			(string.IsNullOrEmpty(DiscountTypeName) ? "" : "DiscountTypeName="+DiscountTypeName+"&") +
			(!CreatedBy.HasValue ? "" : "CreatedBy="+CreatedBy.ToString()+"&") +
			(!CreatedOn.HasValue ? "" : "CreatedOn="+CreatedOn.ToString()+"&") +
			(!UpdatedBy.HasValue ? "" : "UpdatedBy="+UpdatedBy.ToString()+"&") +
			(!UpdatedOn.HasValue ? "" : "UpdatedOn="+UpdatedOn.ToString()+"&") +
			"IsDeleted=" + IsDeleted + "&" +
			"SysRowVersion=" + SysRowVersion + "&" +
				"";
        }
        public string ToStringUrl()
        {
                // All "&" separators are removed, so the pairs run together with no delimiter
                // between them.
                return ToStringUrlParameters().Replace("/?", "").Replace("?", "").Replace("&", "");
        }
		#endregion Overrides

		#region Joins
		
		public virtual async Task<ICollection<BillingServiceDiscount>> BillingServiceDiscountDiscountTypeFKs(string sqlFilter = "")
		{
			// The method throws before any query is built when CRUD.IsFilterCondition rejects the
			// filter.
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			// A non-empty filter gets an "AND " prefix unless, once trimmed, it already starts
			// with "and " in any letter case. An empty filter adds nothing, so only this row's
			// children are selected.
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = "AND " + sqlFilter;
			}
			// The child rows are selected by their foreign key column, which holds this row's
			// EntryID.
			List<BillingServiceDiscount> listFKs = await DTO.BillingServiceDiscount("SELECT *" + " FROM " + new BillingServiceDiscount()._TableName + " WHERE tbDiscountType_Id_DiscountType_Fk = " + this.EntryID + sqlFilter);
            return listFKs;
		}
		public virtual async Task<ICollection<InvoiceDiscount>> InvoiceDiscountDiscountTypeFKs(string sqlFilter = "")
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = "AND " + sqlFilter;
			}
			List<InvoiceDiscount> listFKs = await DTO.InvoiceDiscount("SELECT *" + " FROM " + new InvoiceDiscount()._TableName + " WHERE tbDiscountType_Id_DiscountType_Fk = " + this.EntryID + sqlFilter);
            return listFKs;
		}
		#endregion Joins

		#region Sync Functions
		/// <summary>
		/// This field is static, so one value is shared by all instances. Its getter is private, so
		/// outside code can replace the procedure name but cannot read it.
		/// </summary>
		private static string sysDataSP = "DiscountType_SysData";
		public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
			// The text is built as "EXEC DiscountType_SysData <user>, <quoted session>, <search>,
			// 'ALL', 1, 25". The session lookups are given "0" as their fallback, and the page
			// numbers are formatted with the invariant culture.
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'ALL', " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowFirst(int id, string search = "")
        {
			// Each Row* method uses the same argument layout, with a mode word and the current id
			// in place of the paging numbers. The procedure then chooses which row to return
			// relative to that id.
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'FIRST', " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowLast(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'LAST', " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowPrevious(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'PREVIOUS', " + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowNext(int id, string search = "")
        {
			return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", " + Utils.valNull(search) + ", 'NEXT', " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endregion 
    }
    #endregion Methods
}
