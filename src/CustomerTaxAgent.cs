/*
 * Maps rows of dbo.tbCustomerTaxAgent, each linking a licensed customer acting as tax agent to a
 * customer tax authority, with appointment and termination dates, audit columns, a deleted flag
 * and a row version. CustomerTaxAgent holds the validation and display attributes used by MVC
 * binding and loads its two parent records on demand through DTO query methods. It also turns
 * itself into query-string style text, which ToString, ToStringJson and ToStringUrl reuse by
 * removing separators. The static methods and CustomerTaxAgent_Search.Search only build Exec text
 * for one shared stored procedure, adding the session's user and session id, and leave running it
 * to the caller.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerTaxAgent", Schema = "dbo")]
    public class CustomerTaxAgent
    {
		#region ****** Field/Column Properties ******
        public string _ModelName{ get { return "CustomerTaxAgent"; } }
        public string _TableName { get { return "tbCustomerTaxAgent"; } }
        /// <summary>
        /// Lists every column of the table with no WHERE clause, so running it returns all rows,
        /// deleted-flagged ones included.
        /// </summary>
        public string _SelectSQL { get { return "Select [EntryID] , [TaxAgentFK] , [CustomerTaxAuthorityFK] , [DateAppointed] , [DateTerminated] , [CreatedBy] , [CreatedOn] , [UpdatedBy] , [UpdatedOn] , [IsDeleted] , [SysRowVersion] , [SysRef] From [dbo].[tbCustomerTaxAgent]"; } }
		 #region EntryID  
        /// <summary>
        /// The database generates this identity value, so a new unsaved instance holds 0, and
        /// ToStringUrlParameters leaves out any value below 1.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]		
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		 
        public int EntryID { get; set; }
		 #endregion
		 #region TaxAgentFK  
		/// <summary>
		/// The ForeignKey attribute points at the navigation property LicensedCustomerTaxAgentFK,
		/// whose getter runs a lookup only when this value is 1 or more.
		/// </summary>
		[Required]
		[Display(Name = "Tax Agent")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		 
        [ForeignKey("LicensedCustomerTaxAgentFK")]
        public int TaxAgentFK { get; set; }
		 #endregion
		 #region CustomerTaxAuthorityFK  
		/// <summary>
		/// Paired with CustomerTaxAuthorityCustomerTaxAuthorityFK, which loads the parent row only
		/// for values of 1 or more.
		/// </summary>
		[Required]
		[Display(Name = "Customer Tax Authority")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		 
        public int CustomerTaxAuthorityFK { get; set; }
		 #endregion
		 #region DateAppointed  
		[Required]
		[Display(Name = "Date Appointed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		 
        public DateTime DateAppointed { get; set; }
		 #endregion
		 #region DateTerminated  
        /// <summary>
        /// Nullable, so null is a valid stored state, and ToStringUrlParameters leaves the field
        /// out when it is null.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[Display(Name = "Date Terminated")]		 
        public DateTime? DateTerminated { get; set; }
		 #endregion
		 #region CreatedBy  
		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		 
        public Nullable<int> CreatedBy { get; set; }
		 #endregion
		 #region CreatedOn  
		[Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		 
        public DateTime? CreatedOn { get; set; }
		 #endregion
		 #region UpdatedBy  
		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		 
        public Nullable<int> UpdatedBy { get; set; }
		 #endregion
		 #region UpdatedOn  
		[Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		 
        public DateTime? UpdatedOn { get; set; }
		 #endregion
		 #region IsDeleted  
		[Required]
		[Display(Name = "Deleted?")]		 
        public bool IsDeleted { get; set; }
		 #endregion
		 #region SysRowVersion  
		/// <summary>
		/// HiddenInput keeps the value in posted forms so it returns on edit, and
		/// ToStringUrlParameters always writes it, even when it is 0.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]		 
        public long SysRowVersion { get; set; }
		 #endregion
		 #region SysRef  
		[Display(Name = "Sys Ref")]
		[MaxLength(150)]		 
        public string SysRef { get; set; }
		 #endregion
		#endregion

		#region ****** Table Field/Column Names ******
		/// <summary>
		/// Uses the non-parent form of ToStringUrlParameters and removes every '?', '&amp;' and
		/// '=', so names and values run together; EntryID 7 and TaxAgentFK 3 give
		/// "EntryID7TaxAgentFK3DateAppointed...". Any of those characters inside a value, such as
		/// SysRef, is removed too.
		/// </summary>
		public override string ToString()
        {
        	string Fields = this.ToStringUrlParameters().Replace("?","").Replace("&","").Replace("=", "");
			return Fields;
        }
        /// <summary>
        /// withParents defaults to true here, so both foreign keys are replaced by the parent
        /// objects' own parameter text, built recursively. The result has '?', '&amp;' and '='
        /// removed, each double quote replaced by a backslash and a single quote, and then the
        /// sequences 'u0022 and 'u0027 turned into double quotes, in that order.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
        	string Fields = this.ToStringUrlParameters(withParents).Replace("?","").Replace("&","").Replace("=", "").Replace("\"", @"\'").Replace("'u0022", "\"").Replace("'u0027", "\"");
			return Fields;
        }
        /// <summary>
        /// Starts with "?" and appends "Name=value&amp;" for each field it includes, so the text
        /// always ends with '&amp;'. Keys below 1, null nullables and an empty SysRef are skipped,
        /// while DateAppointed, IsDeleted and SysRowVersion always appear. Dates use
        /// DateTime.ToString, which depends on the current culture. With EntryID 0, TaxAgentFK 5,
        /// CustomerTaxAuthorityFK 2 and no optional values the result is
        /// "?TaxAgentFK=5&amp;CustomerTaxAuthorityFK=2&amp;DateAppointed=...&amp;IsDeleted=False&amp;SysRowVersion=0&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            string Fields = "?"
            	+ ((EntryID < 1) ? "" : "EntryID=" + EntryID.ToString() + "&") 
            	+ ((TaxAgentFK < 1) ? "" : (withParents) ? "LicensedCustomerTaxAgentFK=" + LicensedCustomerTaxAgentFK.ToStringUrlParameters(withParents) + "&" : "TaxAgentFK=" + TaxAgentFK.ToString() + "&") 
            	+ ((CustomerTaxAuthorityFK < 1) ? "" : (withParents) ? "CustomerTaxAuthorityCustomerTaxAuthorityFK=" + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "CustomerTaxAuthorityFK=" + CustomerTaxAuthorityFK.ToString() + "&") 
            	+ "DateAppointed=" + DateAppointed.ToString() + "&" 
            	+ ((DateTerminated == null) ? "" : "DateTerminated=" + DateTerminated.ToString() + "&") 
            	+ ((CreatedBy == null) ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") 
            	+ ((CreatedOn == null) ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") 
            	+ ((UpdatedBy == null) ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") 
            	+ ((UpdatedOn == null) ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") 
            	+ "IsDeleted=" + IsDeleted.ToString() + "&" 
            	+ "SysRowVersion=" + SysRowVersion.ToString() + "&" 
            	+ ((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef + "&") 
            	+ ""
            ;
			return Fields;
        }

        /// <summary>
        /// Removes only '?' and '&amp;' and keeps '=', so EntryID 7 and TaxAgentFK 3 give
        /// "EntryID=7TaxAgentFK=3DateAppointed=...".
        /// </summary>
        public string ToStringUrl()
        {
			string stringUrlParameters = ToStringUrlParameters().Replace("?","").Replace("&","");
            return stringUrlParameters;
        }

		 #endregion
		
        #region ****** ParentKeys ******
		// Parent Keys Object
		private LicensedCustomer _LicensedCustomerTaxAgentFK;
		/// <summary>
		/// These fields cache the parents loaded by the getters below. Nothing clears them when the
		/// key properties change, so a parent loaded once stays for the life of the instance.
		/// </summary>
		private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
		[ForeignKey("TaxAgentFK")]
		[InverseProperty("CustomerTaxAgentTaxAgentFKs")]
		public virtual LicensedCustomer LicensedCustomerTaxAgentFK 
		{
			get 
			{
				// A key below 1 means no parent is set, so null is returned with no query.
				if (TaxAgentFK >= 1)
				{
					// A lookup that finds no row leaves the cache null, so every later read runs
					// the query again.
					if (_LicensedCustomerTaxAgentFK == null)
					{
						// The key is an int, so its ToString gives only an optional sign and
						// digits, and only the first returned row is kept.
						_LicensedCustomerTaxAgentFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + TaxAgentFK.ToString()).FirstOrDefault();
					}
					return _LicensedCustomerTaxAgentFK;
				}
				else
				{
					return null;
				}
			}
		}
		[ForeignKey("CustomerTaxAuthorityFK")]
		[InverseProperty("CustomerTaxAgentCustomerTaxAuthorityFKs")]
		public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK 
		{
			get 
			{
				// Same pattern as LicensedCustomerTaxAgentFK: keys below 1 return null without a
				// query, and a found row is cached in the backing field.
				if (CustomerTaxAuthorityFK >= 1)
				{
					if (_CustomerTaxAuthorityCustomerTaxAuthorityFK == null)
					{
						_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault();
					}
					return _CustomerTaxAuthorityCustomerTaxAuthorityFK;
				}
				else
				{
					return null;
				}
			}
		}
		#endregion

        #region ****** CRUD SPs ******
        /// <summary>
        /// One procedure name is shared by every static Exec builder of this class. Setting it
        /// changes the text built by all later calls in the process, and the private getter means
        /// only this class reads it.
        /// </summary>
        static string _SysDataSP = "[ext].[sysDbData]";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        /// <summary>
        /// Returns text and does not run it. The user and session ids are read from the session on
        /// each call, the search text goes through Utils.valNull, and the paging numbers use the
        /// invariant culture so no separators get in. The defaults ask for page 1 of 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @Action = 'ALL', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @Action = 'RowFirst', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @Action = 'RowLast', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @Action = 'RowPrevious', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @Action = 'RowNext', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endregion
    }

    /// <summary>
    /// Bind Exclude stops MVC model binding from filling SysDataSP from request values, so the
    /// procedure name can only be set in code.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CustomerTaxAgent_Search
    {
        #region ****** Fields ******
		 #region EntryID_1  
		/// <summary>
		/// Fields ending in _1 hold the lower bound of a range filter and fields ending in _2 the
		/// upper bound. Either may be null, which leaves that side open.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		
        public Nullable<int> EntryID_1 { get; set; }
		 #endregion
		 #region TaxAgentFK_1  
		[Display(Name = "TaxAgentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		
        public Nullable<int> TaxAgentFK_1 { get; set; }
		 #endregion
		 #region CustomerTaxAuthorityFK_1  
		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]		
        public Nullable<int> CustomerTaxAuthorityFK_1 { get; set; }
		 #endregion
		 #region DateAppointed_1  
		[Display(Name = "DateAppointed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
        public Nullable<DateTime> DateAppointed_1 { get; set; }
		 #endregion
		 #region DateTerminated_1  
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[Display(Name = "DateTerminated")]		
        public Nullable<DateTime> DateTerminated_1 { get; set; }
		 #endregion
		 #region EntryID_2  
		/// <summary>
		/// GenericCompare asks for EntryID_2 to be greater than or equal to EntryID_1. Each later
		/// _2 field has the same check against its own _1 field.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]		
        public Nullable<int> EntryID_2 { get; set; }
		 #endregion
		 #region TaxAgentFK_2  
		[Display(Name = "TaxAgentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxAgentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]		
        public Nullable<int> TaxAgentFK_2 { get; set; }
		 #endregion
		 #region CustomerTaxAuthorityFK_2  
		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]		
        public Nullable<int> CustomerTaxAuthorityFK_2 { get; set; }
		 #endregion
		 #region DateAppointed_2  
		[Display(Name = "DateAppointed")]
		[GenericCompare(CompareToPropertyName = "DateAppointed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]		
        public Nullable<DateTime> DateAppointed_2 { get; set; }
		 #endregion
		 #region DateTerminated_2  
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
		[Display(Name = "DateTerminated")]
		[GenericCompare(CompareToPropertyName = "DateTerminated_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]		
        public Nullable<DateTime> DateTerminated_2 { get; set; }
		 #endregion
		#endregion
        #region ****** Search SPs ******
        /// <summary>
        /// Unlike the static name in CustomerTaxAgent, this is per instance, so each search object
        /// can target its own procedure without affecting others.
        /// </summary>
        string _SysDataSP = "[ext].[sysDbData]";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
            return "Exec " + SysDataSP + " @Action = 'Search', @Schema = 'dbo', @Table = 'tbCustomerTaxAgent', @LogInUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ""
               + ((EntryID_1 == null) ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + "")
               + ((EntryID_2 == null) ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) + "")
               + ((TaxAgentFK_1 == null) ? "" : ", @TaxAgentFK_1 = " + Utils.valNull(TaxAgentFK_1.ToString(), true) + "")
               + ((TaxAgentFK_2 == null) ? "" : ", @TaxAgentFK_2 = " + Utils.valNull(TaxAgentFK_2.ToString(), true) + "")
               + ((CustomerTaxAuthorityFK_1 == null) ? "" : ", @CustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) + "")
               + ((CustomerTaxAuthorityFK_2 == null) ? "" : ", @CustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) + "")
               + ((DateAppointed_1 == null) ? "" : ", @DateAppointed_1 = " + Utils.valNull(Utils.ToDateString(DateAppointed_1)) + "")
               + ((DateAppointed_2 == null) ? "" : ", @DateAppointed_2 = " + Utils.valNull(Utils.ToDateString(DateAppointed_2)) + "")
               + ((DateTerminated_1 == null) ? "" : ", @DateTerminated_1 = " + Utils.valNull(Utils.ToDateString(DateTerminated_1)) + "")
               + ((DateTerminated_2 == null) ? "" : ", @DateTerminated_2 = " + Utils.valNull(Utils.ToDateString(DateTerminated_2)) + "")
           ;
        }
        #endregion
    }

}
