/*
 * Maps one row of the attachment-type table to an object and turns it into text or SQL. ToString,
 * ToStringJson and ToStringUrl all start from ToStringUrlParameters, which writes each column as
 * name='value'& and writes a missing or empty value as name=null&, then each one strips or
 * rewrites those markers. The static ALL and Row methods build a select from the table function
 * named in SysDataSP, always passing the session user and session id first, or -1 when either is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

#region Code Info
// Class: VehiclePlateNumberAppnAttachmentType
// The class represents a record (= class object) with the corresponding table structure
#endregion

namespace ErpWeb.Services.Models
{
	[Table("tbVehiclePlateNumberAppnAttachmentType", Schema = "dbo")]
	public partial class VehiclePlateNumberAppnAttachmentType
    {
		public VehiclePlateNumberAppnAttachmentType() { }

		#region Properties
		public string _ModelName { get { return "VehiclePlateNumberAppnAttachmentType"; } }	// Model Name
		public string _TableName { get { return "tbVehiclePlateNumberAppnAttachmentType"; } }	// Table Name in the Database
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehiclePlateNumberAppnAttachmentType();"; } }
		#endregion

		#region ToString Functions
		public override string ToString() {
			// The quotes around null are dropped, then every & is removed, so the pairs run
			// together, e.g. EntryID='3'VehiclePlateNumberAppnAttachmentTypeName=null...+.
			return ToStringUrlParameters().Replace("'null'", "null").Replace("'NULL'", "null").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			// Adds an extra & right after CreatedOn= and UpdatedOn= and strips <br>. withParents
			// is passed down, but ToStringUrlParameters here never reads it, so true and false
			// give the same text.
			return ToStringUrlParameters(withParents).Replace("'null'","null").Replace("'NULL'", "null").Replace("CreatedOn=", "CreatedOn=&").Replace("UpdatedOn=", "UpdatedOn=&").Replace("<br>","");
        }
		public string ToStringUrlParameters(bool withParents = false) {
			// An EntryID below 1, such as 0 on a row not yet saved, is written as null.
			// IsRequired, IsDeleted and SysRowVersion are not nullable, so they are always written
			// in quotes. The string starts with & and ends with +, which ToStringUrl strips.
			return "&" +
				(EntryID >= 1 ? "EntryID='" + EntryID + "'&" : "EntryID=null&") +
				(string.IsNullOrEmpty(VehiclePlateNumberAppnAttachmentTypeName) ? "VehiclePlateNumberAppnAttachmentTypeName=null&" : "VehiclePlateNumberAppnAttachmentTypeName='" + VehiclePlateNumberAppnAttachmentTypeName + "'&") +
				"IsRequired='" + IsRequired + "'&" +
				(!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy='" + CreatedBy + "'&") +
				(!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn + "'&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy='" + UpdatedBy + "'&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn + "'&") +
				"IsDeleted='" + IsDeleted + "'&SysRowVersion='" + SysRowVersion + "'&" +
				"+";
        }
		public string ToStringUrl() {
			// Removes every & and the closing +, which leaves the name='value' pairs back to back.
			return ToStringUrlParameters().Replace("&", "").Replace("+", "").Replace("'&", "");
        }
        #endregion

        #region Navigation Functions
		/// <summary>
		/// With EntryID 4 and no filter, the DTO call receives &amp;search=AttachmentType='4'.
		/// sqlFilter is appended after that as it stands.
		/// </summary>
		public virtual async Task<ICollection<VehiclePlateNumberAppnAttachment>> VehiclePlateNumberAppnAttachmentAttachmentTypes(string sqlFilter = "") {
			return DTO.VehiclePlateNumberAppnAttachment_X("&search=AttachmentType='" + EntryID + "'" + sqlFilter);
		}
		#endregion


		#region DTO
		/// <summary>
		/// Static, so a new value changes the table function for every instance and for all later
		/// ALL and Row calls. The getter is private, so only this class reads it.
		/// </summary>
		public static string SysDataSP { private get; set; } = "dbo.tbVehiclePlateNumberAppnAttachmentType";
		// SELECT: All
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			// The arguments are user id, quoted session id, the search through valNull, page
			// number and page size. Invariant culture keeps the numbers in plain digits whatever
			// the server locale is. With defaults, user 7 and session abc, this gives
			// ...(7,'abc',<valNull of "">,1,25).
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		// SELECT: Row
		public static string RowFirst(int id, string search= "") {
			// The Row methods pass 0,0 in the paging slots, then a direction code and the id. The
			// codes are -1 here, +1 in RowLast, -2 in RowPrevious and +2 in RowNext.
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",0,0,-1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowLast(int id, string search = "") {
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",0,0,+1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		public static string RowPrevious(int id, string search = "") {
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",0,0,-2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		} 
		public static string RowNext(int id, string search = "") {
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + ",0,0,+2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// ToStringUrlParameters treats values below 1 as having no id.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsRequired { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string VehiclePlateNumberAppnAttachmentTypeName { get; set; }
	}
}
