/*
 * Maps one tbLicenseApplicationAddress row, which links a license application to an address
 * location with a staff count, and turns it into the text the rest of the program reads and shows.
 * Every serializer starts from ToStringUrlParameters and reshapes its brace-and-comma output by
 * string replacement. The static builders produce exec commands for the procedure named in
 * SysDataSP, each tagged with the current session's user and session values. The two parent
 * properties load their rows through DTO on first use and cache them in private fields.
 */
using System;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using Newtonsoft.Json;
    using ErpWeb.Services.MyCode;

	// ---------------------------------------------------------------------------------------
	[Table("tbLicenseApplicationAddress", Schema="dbo")]
	public partial class LicenseApplicationAddress
	{
		public string _ModelName { get { return "LicenseApplicationAddress"; } }
		public string _TableName { get { return "tbLicenseApplicationAddress"; } }
		/// <summary>
		/// Returns every column, plus two _Display columns whose case always takes the first branch
		/// and so always hold empty strings, and the two foreign keys again under
		/// underscore-prefixed aliases.
		/// </summary>
		public string _SelectSQL { get { return "select *" +
			",(case when 'a'='a' then '' else '' end) _Display" +
			",(case when 'a'='a' then '' else '' end) _Display2" +
			",LicenseApplicationFK _LicenseApplicationFK" +
			",AddressLocationFK _AddressLocationFK" +
			" from tbLicenseApplicationAddress"; } }
		public override string ToString()
		{
			// Takes the form without parents and drops the opening brace, turns the closing brace
			// into an opening one and removes commas, so
			// {EntryID:5,IsActive:True,_DisplayInDropDown:''} becomes
			// EntryID:5IsActive:True_DisplayInDropDown:''{.
			return this.ToStringUrlParameters().Replace("{", "").Replace("}", "{").Replace(",", "");
		}
		public string ToStringJson(bool withParents=true)
		{
			// Embeds parents by default, applies the same brace rewrite, then escapes backslashes,
			// double quotes and single quotes; backslashes must be doubled first, or the
			// backslashes added before quotes would be doubled as well.
			return this.ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "{")
				.Replace("\\", @"\\").Replace("\"", @"\""").Replace("'", @"\'");
		}
		public string ToStringUrlParameters(bool withParents=false)
		{
			// Ids below 1 count as absent, so EntryID is written as null and a foreign key below 1
			// is left out. With withParents the parent property is read, which may query the
			// database, and the parent's own text, already ending in a brace, gets another closing
			// brace and comma. Empty nullables print null, SysRef is single-quoted unless null or
			// empty, and concatenation formats dates and booleans with the current culture.
			return "{" +
				"EntryID:" + (EntryID < 1 ? "null," : EntryID + ",") +
				(LicenseApplicationFK < 1 ? "" : withParents ? "LicenseApplicationFK:" + LicenseApplicationLicenseApplicationFK.ToStringUrlParameters(withParents) + "}," : "LicenseApplicationFK:" + LicenseApplicationFK + ",") +
				(AddressLocationFK < 1 ? "" : withParents ? "AddressLocationFK:" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "}," : "AddressLocationFK:" + AddressLocationFK + ",") +
				"IsActive:" + IsActive + "," +
				"CreatedBy:" + (!CreatedBy.HasValue ? "null," : CreatedBy + ",") +
				"CreatedOn:" + (!CreatedOn.HasValue ? "null," : CreatedOn + ",") +
				"UpdatedBy:" + (!UpdatedBy.HasValue ? "null," : UpdatedBy + ",") +
				"UpdatedOn:" + (!UpdatedOn.HasValue ? "null," : UpdatedOn + ",") +
				"IsDeleted:" + IsDeleted + "," +
				"SysRowVersion:" + SysRowVersion + "," +
				(string.IsNullOrEmpty(SysRef) ? "SysRef:null," : "SysRef:'" + SysRef + "',") +
				"StaffCount:" + (!StaffCount.HasValue ? "null," : StaffCount + ",") +
				"_DisplayInDropDown:''}";
		}
		public string ToStringUrl()
		{
			// Never includes parents, so only the outer braces occur; dropping the trailing
			// _DisplayInDropDown entry and all commas turns
			// {EntryID:5,IsActive:True,_DisplayInDropDown:''} into EntryID:5IsActive:True.
			return this.ToStringUrlParameters().Replace("{", "").Replace("_DisplayInDropDown:''}", "").Replace(",", "");
		}
		/// <summary>
		/// Page numbers use the invariant culture so their digits do not depend on the server
		/// locale. SysDataSP is static and must be assigned before any builder here runs, since a
		/// null value leaves the command without a procedure name.
		/// </summary>
		public static string ALL(string search="", int pageNo=1, int pageSize=25)
		{
			return "exec " + SysDataSP +
			" @GuidID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			",@PageNo="+ pageNo.ToString(CultureInfo.InvariantCulture) +
			",@PageSize="+ pageSize.ToString(CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext share this prefix and differ only in the name
		/// of the parameter that carries id.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return "exec " + SysDataSP +
			" @GuidID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			",@RowFirst="+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
			return "exec " + SysDataSP +
			" @GuidID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			",@RowLast="+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
			return "exec " + SysDataSP +
			" @GuidID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			",@RowPrevious="+ id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return "exec " + SysDataSP +
			" @GuidID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
			"', @ServiceID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + "'" +
			",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
			",@RowNext="+ id.ToString(CultureInfo.InvariantCulture);
		}


	/*	BEGIN PROPERTY: LicenseApplicationLicenseApplicationFK */
	/// <summary>
	/// Foreign Key Parent link:<br />
	/// FK: tbLicenseApplicationAddress(LicenseApplicationFK) __ to __ PK: tbLicenseApplication(EntryID) <br />
	/// This allows you to access the parent LicenseApplication from the LicenseApplicationAddress.<br />
	/// </summary>
	[ForeignKey("LicenseApplicationFK")]
	[InverseProperty("LicenseApplicationAddressLicenseApplicationFKs")]
	public virtual LicenseApplication LicenseApplicationLicenseApplicationFK
	{
		// A foreign key below 1 returns null without a query. Otherwise the first read runs a top
		// 1 select through DTO.LicenseApplication_X and stores the result; when no row matches,
		// null is stored and every later read queries again.
		get { return LicenseApplicationFK < 1 ? null : _LicenseApplicationLicenseApplicationFK ?? (_LicenseApplicationLicenseApplicationFK = DTO.LicenseApplication_X("select top 1 * from tbLicenseApplication where EntryID="+LicenseApplicationFK).FirstOrDefault()); }
	}
	/// <summary>
	/// Not cleared when LicenseApplicationFK changes, so a parent already loaded stays with this
	/// instance.
	/// </summary>
	private LicenseApplication _LicenseApplicationLicenseApplicationFK;
	/*	END PROPERTY: LicenseApplicationLicenseApplicationFK */


	/*	BEGIN PROPERTY: AddressLocationAddressLocationFK */
	/// <summary>
	/// Foreign Key Parent link:<br />
	/// FK: tbLicenseApplicationAddress(AddressLocationFK) __ to __ PK: tbAddressLocation(EntryID) <br />
	/// This allows you to access the parent AddressLocation from the LicenseApplicationAddress.<br />
	/// </summary>
	[ForeignKey("AddressLocationFK")]
	[InverseProperty("LicenseApplicationAddressAddressLocationFKs")]
	public virtual AddressLocation AddressLocationAddressLocationFK
	{
		// Same lazy load and null rules as the license application parent, keyed on
		// AddressLocationFK.
		get { return AddressLocationFK < 1 ? null : _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("select top 1 * from tbAddressLocation where EntryID="+AddressLocationFK).FirstOrDefault()); }
	}
	private AddressLocation _AddressLocationAddressLocationFK;
	/*	END PROPERTY: AddressLocationAddressLocationFK */
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int AddressLocationFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsActive { get; set; }
		public bool IsDeleted { get; set; }
		public int LicenseApplicationFK { get; set; }
		public int? StaffCount { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	// ---------------------------------------------------------------------------------------
}
