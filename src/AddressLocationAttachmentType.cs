/*
 * Partial model for one address-location attachment type. It holds a name, a required flag,
 * nullable audit fields, a deletion flag, a row version, a count and a static SysDataSP.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using static System.Convert;

namespace ErpWeb.Services.Models{
	public partial class AddressLocationAttachmentType {
		public int EntryID {get; set ;}
		public string AddressLocationAttachmentTypeName {get; set ;}
		public bool IsRequired {get; set ;}
		public int? CreatedBy {get; set ;}
		public DateTime? CreatedOn {get; set ;}
		public int? UpdatedBy {get; set ;}
		public DateTime? UpdatedOn {get; set ;}
		public bool IsDeleted {get; set ;}
		public long SysRowVersion {get; set ;}
		public int AddressLocationAttachmentAttachmentTypesCount { get; set; }
		/// <summary>
		/// Because it is static, setting it changes the value seen through every instance; it reads
		/// and writes the _SysDataSP field.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
