/*
 * Maps one row of tbAddressLocationGroupMembers, which links an address location to an address
 * location group and carries audit fields, a soft-delete flag and a row version. The converters
 * flatten the property values into query-string style text. They can optionally nest the linked
 * parent records' own text in place of the bare keys. Both parent records are fetched lazily
 * through DTO on first read and then cached on the instance. The static SQL helpers all build EXEC
 * statements around the one shared procedure name in SysDataSP, so it must be assigned before any
 * helper is called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using ErpWeb;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbAddressLocationGroupMembers", Schema = "dbo")]
	public class AddressLocationGroupMembers
	{
        public AddressLocationGroupMembers()
		{
        }

		#region Model Props
        [System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		public int EntryID { get; set; }

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AddressLocationAddressLocationFK")]
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.Display(Name = "Address Location")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AddressLocationFK { get; set; }

		[Required]
		[Display(Name = "Address Location Group")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int AddressLocationGroupFK { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }

		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public Int64 SysRowVersion { get; set; }

		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

		public string _ModelName { get { return @"AddressLocationGroupMembers"; } }

		public string _TableName { get { return @"tbAddressLocationGroupMembers"; } }

		public string _SelectSQL { get { return @"[dbo].[AddressLocationGroupMembers_Select]"; } }
		#endregion

		#region Converters
		public override string ToString()
		{
			// Strips the leading ?, turns each & into a space and drops every = sign. For example,
			// ?EntryID=5&IsDeleted=False&SysRowVersion=0& becomes EntryID5 IsDeletedFalse
			// SysRowVersion0 with a trailing space.
			return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&", @" ").Replace(@"=", @"");
        }
		/// <summary>
		/// Unlike the other converters, this defaults withParents to true, so both parent records
		/// are read and their own text is nested in.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// Only values holding double quotes are touched by the quote replacements: a quote
			// after a colon or before a comma becomes a single quote, and any other double quote
			// is removed.
			return ToStringUrlParameters(withParents).Replace(@"?", @"").Replace(@"&", @" ")
			.Replace(@":""", @":'").Replace(@""",", @"',").Replace(@"""", @"");
		}
		/// <summary>
		/// Keys below 1 and empty nullable fields are left out, while IsDeleted and SysRowVersion
		/// are always written, and every segment ends with &amp;. For example, EntryID 0,
		/// AddressLocationFK 3, no audit values, IsDeleted false, SysRowVersion 7 and no SysRef
		/// give ?AddressLocationFK=3&amp;IsDeleted=False&amp;SysRowVersion=7&amp;. With withParents
		/// true, each key is replaced by the parent's own parameter string, which reads the
		/// navigation property.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return @"?" + (EntryID < 1 ? @"" : @"EntryID=" + EntryID.ToString() + @"&")
			+ ((AddressLocationFK < 1) ? "" : ((withParents == false) ? (@"AddressLocationFK=" + AddressLocationFK.ToString() + @"&") : (@"AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + @"&")))
			+ ((AddressLocationGroupFK < 1) ? @"" : ((withParents == false) ? (@"AddressLocationGroupFK=" + AddressLocationGroupFK.ToString() + @"&") : (@"AddressLocationGroupAddressLocationGroupFK=" + AddressLocationGroupAddressLocationGroupFK.ToStringUrlParameters(withParents) + @"&")))
			+ (!CreatedBy.HasValue ? @"" : @"CreatedBy=" + CreatedBy.ToString() + @"&")
			+ (!CreatedOn.HasValue ? @"" : @"CreatedOn=" + CreatedOn.ToString() + @"&")
			+ (!UpdatedBy.HasValue ? @"" : @"UpdatedBy=" + UpdatedBy.ToString() + @"&")
			+ (!UpdatedOn.HasValue ? @"" : @"UpdatedOn=" + UpdatedOn.ToString() + @"&")
			+ @"IsDeleted=" + IsDeleted.ToString()
			+ @"&SysRowVersion=" + SysRowVersion.ToString() + @"&"
			+ (string.IsNullOrEmpty(SysRef)  ? @"" : @"SysRef=" + SysRef + @"&")
			+ @"";
		}
		/// <summary>
		/// Used for constructing a URL.
		/// </summary>
		public string ToStringUrl()
		{
			// Removes ?, & and = without inserting separators, so
			// ?AddressLocationFK=3&IsDeleted=False& becomes AddressLocationFK3IsDeletedFalse.
			return ToStringUrlParameters().Replace(@"?", @"").Replace(@"&", @"").Replace(@"=", @"");
        }
		#endregion

		#region Methods
		#endregion

		#region Children Collections

        /// <summary>
        /// Queries on every call and caches nothing, so repeated reads go back to the database.
        /// </summary>
        public async virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<AddressLocationGroupMembersManagement>> AddressLocationGroupMembersManagementAddressLocationGroupMembersFKs(string sqlFilter = @"")
        {
            // Matches child rows on this record's EntryID. sqlFilter is appended straight after
            // that condition, so it must begin with its own connector, such as an AND clause. The
            // empty default returns every child row.
            return await DTO.AddressLocationGroupMembersManagement(@"SELECT * FROM tbAddressLocationGroupMembersManagement WHERE AddressLocationGroupMembersFK=" + EntryID.ToString() + sqlFilter);
        }
		#endregion

        #region Navigation Properties (All)
		/// <summary>
		/// A null cache means either not loaded yet or no matching row, so a missing parent is
		/// queried again on each read.
		/// </summary>
		private AddressLocation _AddressLocationAddressLocationFK;
		private AddressLocationGroup _AddressLocationGroupAddressLocationGroupFK;

		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AddressLocationFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("AddressLocationGroupMembersAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK
        {
            // A key below 1 returns null without any query. Otherwise the first matching row is
            // fetched once and kept, so changing AddressLocationFK after the first read still
            // returns the old record.
            get { return AddressLocationFK < 1 ? null : (_AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK=DTO.AddressLocation_X(@"SELECT * FROM tbAddressLocation WHERE EntryID=" + AddressLocationFK.ToString()).FirstOrDefault())); }
        }
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("AddressLocationGroupFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("AddressLocationGroupMembersAddressLocationGroupFKs")]
		public virtual AddressLocationGroup AddressLocationGroupAddressLocationGroupFK
        {
            // Follows the same rules as the location getter: no query for keys below 1, and the
            // first row found is cached regardless of later key changes.
            get { return AddressLocationGroupFK < 1 ? null : (_AddressLocationGroupAddressLocationGroupFK ?? (_AddressLocationGroupAddressLocationGroupFK=DTO.AddressLocationGroup_X(@"SELECT * FROM tbAddressLocationGroup WHERE EntryID=" + AddressLocationGroupFK.ToString()).FirstOrDefault())); }
        }
		#endregion

		#region SQL Functions
		/// <summary>
		/// Static, so one value is shared by every instance and every caller in the process. Until
		/// it is set, each statement below reads EXEC followed directly by a space.
		/// </summary>
		private static string _SysDataSP = @"";
		/// <summary>
		/// Write-only from outside, so callers can assign the procedure name but only this class
		/// can read it back.
		/// </summary>
		public static string SysDataSP
		{
			set { _SysDataSP = value; }
			private get { return _SysDataSP; }
		}
		public static string ALL(string search = @"", int pageNo = 1, int pageSize = 25)
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				+ @",@Criteria=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @""
				+ @",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + @",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = @"")
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				+ @",@Criteria=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @""
				+ @",@RowFirstID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = @"")
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				+ @",@Criteria=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @""
				+ @",@RowLastID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = @"")
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				+ @",@Criteria=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @""
				+ @",@RowPreviousID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = @"")
		{
			return @"EXEC " + SysDataSP + @" @SessionUserFK=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
				+ @",@SessionGUID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'"
				+ @",@Criteria=" + ErpWeb.Services.MyCode.Utils.valNull(search) + @""
				+ @",@RowNextID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		#endregion
        /// <summary>
        /// These are static, so, like SysDataSP, their values are shared across all instances
        /// rather than held per record.
        /// </summary>
        public static int? _AddressLocationGroupMembersFK { get; set; }
        public static int _EntryID { get; set; }
	}
}
