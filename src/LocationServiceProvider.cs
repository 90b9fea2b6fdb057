/*
 * Maps one row of dbo.tbLocationServiceProvider, which links a ServiceProviderFK, CustomerFK and
 * AddressLocationFK with start and stop dates and audit columns, and adds unmapped lookup fields
 * and string helpers. The three navigation getters read their parent rows lazily: each runs a
 * query on the first read and caches the result in a private field. ToStringUrlParameters is the
 * core serializer, and ToString, ToStringJson and ToStringUrl only rewrite its separators. The
 * static ALL and Row* methods return EXEC command text for the stored procedure named in the
 * static SysDataSP, which every caller shares, so changing it redirects all of them.
 */
using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models {
	/// <summary>
	/// This is the POCO class to contain SYSTEM data for talking to the database - from table 'tbLocationServiceProvider'
	///</summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbLocationServiceProvider", Schema = "dbo")]
	public class LocationServiceProvider 
	{
		// Lookup fields of BusinessLogic.ValidateBeforePost (BusinessLogic.BiometricIrisAttachmentType-DirectLoanRequestAttachment.cs); not columns of this table
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? currency_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string currency_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? location_service_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string location_service_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? location_service_provider_id => EntryID;
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string location_service_provider_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? moin_account_number_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string moin_account_number_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? nominal_ledger_account_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string nominal_ledger_account_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public int? service_provider_id { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public string service_provider_name { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? start_date { get; set; }
		[System.ComponentModel.DataAnnotations.Schema.NotMapped]
		public System.DateTime? stop_date { get; set; }

		/// <summary>
		/// Instantiate the SYSTEM LocationServiceProvider class.
		///</summary>
		public LocationServiceProvider()
		{
		}
		/// <summary>
		/// EntryID is the identity key that the database fills on insert. Everywhere below, a value
		/// under 1 counts as unsaved, so ToStringUrlParameters leaves EntryID out in that case.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		/// <summary>
		/// Gets or sets the value for EntryID which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Display(Name="Id")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID
		{
			get{ return _EntryID; }
			set { _EntryID = value; }
		}
		/// <summary>
		/// ServiceProviderFK names a LicensedCustomer row and is paired with
		/// LicensedCustomerServiceProviderFK through the two ForeignKey attributes. A value below 1
		/// makes that getter return null and makes ToStringUrlParameters skip this field.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _ServiceProviderFK;
		/// <summary>
		/// Gets or sets the value for ServiceProviderFK which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name="Service Provider")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey(@"LicensedCustomerServiceProviderFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int ServiceProviderFK
		{
			get{ return _ServiceProviderFK; }
			set { _ServiceProviderFK = value; }
		}
		/// <summary>
		/// The rule for ServiceProviderFK applies here too: below 1 means no Customer, so there is
		/// no lookup and no URL entry.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _CustomerFK;
		/// <summary>
		/// Gets or sets the value for CustomerFK which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name="Customer")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int CustomerFK
		{
			get{ return _CustomerFK; }
			set { _CustomerFK = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _AddressLocationFK;
		/// <summary>
		/// Gets or sets the value for AddressLocationFK which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name="Address Location")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AddressLocationFK
		{
			get{ return _AddressLocationFK; }
			set { _AddressLocationFK = value; }
		}
		/// <summary>
		/// DateStarted is non-nullable, so ToStringUrlParameters always writes it, using the
		/// current culture's default DateTime text rather than the display format.
		/// ApplyFormatInEditMode makes edit fields show the same day, three-letter month and
		/// four-digit year pattern as read-only views.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _DateStarted;
		/// <summary>
		/// Gets or sets the value for DateStarted which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.Display(Name="Date Started")]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime DateStarted
		{
			get{ return _DateStarted; }
			set { _DateStarted = value; }
		}
		/// <summary>
		/// A null DateStopped is left out of every URL or JSON string.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _DateStopped;
		/// <summary>
		/// Gets or sets the value for DateStopped which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Date Stopped")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? DateStopped
		{
			get{ return _DateStopped; }
			set { _DateStopped = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		/// <summary>
		/// Gets or sets the value for CreatedBy which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Created By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy
		{
			get{ return _CreatedBy; }
			set { _CreatedBy = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		/// <summary>
		/// Gets or sets the value for CreatedOn which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Created On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? CreatedOn
		{
			get{ return _CreatedOn; }
			set { _CreatedOn = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		/// <summary>
		/// Gets or sets the value for UpdatedBy which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get{ return _UpdatedBy; }
			set { _UpdatedBy = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		/// <summary>
		/// Gets or sets the value for UpdatedOn which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
		public DateTime? UpdatedOn
		{
			get{ return _UpdatedOn; }
			set { _UpdatedOn = value; }
		}
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		/// <summary>
		/// Gets or sets the value for IsDeleted which is a mandatory field.
		///</summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
		public bool IsDeleted
		{
			get{ return _IsDeleted; }
			set { _IsDeleted = value; }
		}
		/// <summary>
		/// HiddenInput renders SysRowVersion as a hidden form field, so the value read with the row
		/// is posted back with the edit. ToStringUrlParameters always writes it, even when it is 0.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		/// <summary>
		/// Gets or sets the value for SysRowVersion which is a mandatory field.
		///</summary>
		[System.Web.Mvc.HiddenInput]
		[System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
		public long SysRowVersion
		{
			get{ return _SysRowVersion; }
			set { _SysRowVersion = value; }
		}
		/// <summary>
		/// MaxLength caps SysRef at 150 characters during validation. A null or empty SysRef is
		/// left out of the URL strings.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		/// <summary>
		/// Gets or sets the value for SysRef which is a optional field.
		///</summary>
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
		public string SysRef
		{
			get{ return _SysRef; }
			set { _SysRef = value; }
		}
		/// <summary>
		/// Get information about this model class.
		///</summary>
		public string _ModelName
		{
			get { return "LocationServiceProvider"; }
		}
		public string _TableName
		{
			get { return "tbLocationServiceProvider"; }
		}
		/// <summary>
		/// Returns every column of every row, with no WHERE or ORDER BY.
		/// </summary>
		public string _SelectSQL
		{
			get { return @"SELECT * FROM [dbo].[tbLocationServiceProvider]"; }
		}
		/// <summary>
		/// To relationship classes that are part of this object graph.
		///</summary>
		private LicensedCustomer _LicensedCustomerServiceProviderFK;
		/// <summary>
		/// A null cache field means either that the row has not been loaded yet or that the last
		/// lookup found no row. Both cases cause the getter to query again.
		/// </summary>
		private Customer _CustomerCustomerFK;
		private AddressLocation _AddressLocationAddressLocationFK;
		/// <summary>
		/// Provide string value for class contents.
		/// Make a URL string that is functionally the same as ToStringUrlParameters()
		/// but is easier to read for debugging purpose.
		/// </summary>
		public override string ToString()
		{
			// Rewrites the URL form for reading. For example, "?EntryID=5&IsDeleted=False&dummy=1"
			// becomes "EntryID5; IsDeletedFalse; dummy1". Because every "=" is removed, names run
			// straight into their values. The replacements also change any "?", "&" or "=" inside
			// SysRef or the date text.
			return ToStringUrlParameters().Replace("?", "").Replace("&", "; ").Replace("=", "");
		}
		public string ToStringJson(bool withParents = true)
		{
			// withParents defaults to true here, so each set foreign key is expanded into its
			// parent's own parameters inside square brackets, and the nested "?" is also removed.
			// The result then has "&" turned into "," and "=" turned into ":", for example
			// "EntryID:5,ServiceProviderFK:[EntryID:3,...,dummy:1],...". If a foreign key is 1 or
			// more but its parent row is not found, the getter returns null and this call throws a
			// NullReferenceException.
			return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("=", ":").Replace(",}","}").Replace(",]","]");
		}
		/// <summary>
		/// Provide string value for URL parameters.
		/// This is a URL path that can be used to "get" the "row" returned.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each optional part ends with "&", and the fixed "dummy=1" closes the string so no
			// trailing "&" is left. For example, with EntryID 5, ServiceProviderFK 3, CustomerFK
			// 0, AddressLocationFK 7 and withParents false, the result is
			// "?EntryID=5&ServiceProviderFK=3&AddressLocationFK=7&DateStarted=...&IsDeleted=False&SysRowVersion=0&dummy=1".
			// With withParents true, each parent getter is read, which can run a query per parent,
			// and this recurses upward.
			return "?"
			+ (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")
			+ (ServiceProviderFK < 1? "" : (withParents ? "ServiceProviderFK=[" + LicensedCustomerServiceProviderFK.ToStringUrlParameters(withParents) + "]&" : "ServiceProviderFK=" + ServiceProviderFK.ToString() + "&"))
			+ (CustomerFK < 1? "" : (withParents ? "CustomerFK=[" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "]&" : "CustomerFK=" + CustomerFK.ToString() + "&"))
			+ (AddressLocationFK < 1? "" : (withParents ? "AddressLocationFK=[" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "]&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&"))
			+ "DateStarted="+DateStarted+"&"
			+ (!DateStopped.HasValue?"":"DateStopped="+DateStopped+"&")
			+ (!CreatedBy.HasValue?"":"CreatedBy="+CreatedBy+"&")
			+ (!CreatedOn.HasValue?"":"CreatedOn="+CreatedOn+"&")
			+ (!UpdatedBy.HasValue?"":"UpdatedBy="+UpdatedBy+"&")
			+ (!UpdatedOn.HasValue?"":"UpdatedOn="+UpdatedOn+"&")
			+ "IsDeleted=" + IsDeleted + "&"
			+ "SysRowVersion="+SysRowVersion+"&"
			+ (string.IsNullOrEmpty(SysRef) ? "" : "SysRef="+(SysRef)+"&")
			+ "dummy=1";
		}
		public string ToStringUrl()
		{
			// Removes "?", "dummy=1" and every "&". The pairs are left joined with no separator,
			// as in "EntryID=5ServiceProviderFK=3...".
			return ToStringUrlParameters().Replace("?", "").Replace("dummy=1", "").Replace("&", "");
		}
		public virtual async Task<ICollection<ServiceProviderBilling>> ServiceProviderBillingLocationServiceProviderFKs(string sqlFilter = "")
		{
			// Passes this row's EntryID as the value for the LocationServiceProviderFK column,
			// together with the optional sqlFilter. On an unsaved row, 0 is passed.
			return (await DataHelper.ObjectListAsync<ServiceProviderBilling>(null, "LocationServiceProviderFK", this.EntryID, sqlFilter));
		}
		/// <summary>
		/// Get the related LicensedCustomer object
		///</summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("ServiceProviderFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("LocationServiceProviderServiceProviderFKs")]
		public virtual LicensedCustomer LicensedCustomerServiceProviderFK
		{
			get
			{
				// The nested conditionals do three things in order. If ServiceProviderFK is below
				// 1, the getter returns null and runs no query. If the cache is empty, it queries
				// tbLicensedCustomer by key and stores the first row or null. Otherwise it returns
				// the cached object. Setting ServiceProviderFK does not reset the cache, so a
				// later read still returns the object loaded for the earlier key.
				return ServiceProviderFK < 1 ? null : _LicensedCustomerServiceProviderFK == null ? _LicensedCustomerServiceProviderFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID=" + ServiceProviderFK.ToString()).FirstOrDefault() : _LicensedCustomerServiceProviderFK;
			}
		}
		/// <summary>
		/// Get the related Customer object
		///</summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("LocationServiceProviderCustomerFKs")]
		public virtual Customer CustomerCustomerFK
		{
			get
			{
				// Uses the same three-way pattern as LicensedCustomerServiceProviderFK, against
				// tbCustomer and keyed by CustomerFK. It likewise keeps the first loaded object
				// after CustomerFK changes.
				return CustomerFK < 1 ? null : _CustomerCustomerFK == null ? _CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK.ToString()).FirstOrDefault() : _CustomerCustomerFK;
			}
		}
		/// <summary>
		/// Get the related AddressLocation object
		///</summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("LocationServiceProviderAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK
		{
			get
			{
				// Uses the same pattern against tbAddressLocation, keyed by AddressLocationFK.
				return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK == null ? _AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault() : _AddressLocationAddressLocationFK;
			}
		}
		/// <summary>
		/// This static name is shared by all threads and requests. The getter is private, so only
		/// this class can read it, while any caller can replace it through the public setter.
		/// </summary>
		private static string _spName = "SysData";
		public static string SysDataSP
		{
			private get { return _spName; }
			set { _spName = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds text such as "EXEC SysData <user id>, <session id>,
			// LocationServiceProvider_All, @pFilter=..., @pageNo=1, @pageSize=25". Both session
			// values fall back to an empty string when missing. T-SQL requires positional
			// arguments to come before named ones, so the three leading values must keep their
			// order. The InvariantCulture formatting keeps the numbers independent of the thread's
			// culture.
			return "EXEC " + LocationServiceProvider.SysDataSP + " " 
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", "
				+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", "
				+ "LocationServiceProvider_All, @pFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", "
				+ "@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +", "
				+ "@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			// Uses the same prefix and filter as ALL but sends no paging arguments. The id goes in
			// @pUpTo.
			return "EXEC " + LocationServiceProvider.SysDataSP + " " 
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", "
				+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", "
				+ "LocationServiceProvider_All, @pFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@pUpTo=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pFrom.
			return "EXEC " + LocationServiceProvider.SysDataSP + " " 
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", "
				+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", "
				+ "LocationServiceProvider_All, @pFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
				+ "@pFrom=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pPrevious.
			return "EXEC " + LocationServiceProvider.SysDataSP + " " 
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", "
					+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", "
					+ "LocationServiceProvider_All, @pFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
					+ "@pPrevious=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			// Identical to RowFirst except that the id is passed as @pNext. The stored procedure
			// decides which row comes back for each of these parameters.
			return "EXEC " + LocationServiceProvider.SysDataSP + " " 
					+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", "
					+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", "
					+ "LocationServiceProvider_All, @pFilter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + "," 
					+ "@pNext=" + id.ToString(CultureInfo.InvariantCulture);
		}
	} // class
} // namespace
