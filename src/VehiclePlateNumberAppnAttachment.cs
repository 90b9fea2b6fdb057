using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using ErpWeb.Services.MyCode;

#region Code Info
// Class: VehiclePlateNumberAppnAttachment
// The class represents a record (= class object) with the corresponding table structure
#endregion

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
	[Table("tbVehiclePlateNumberAppnAttachment", Schema = "dbo")]
	#endif
	public partial class VehiclePlateNumberAppnAttachment
    {
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public VehiclePlateNumberAppnAttachment() { }
		#endif

		#region Properties
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public string _ModelName { get { return "VehiclePlateNumberAppnAttachment"; } }	// Model Name
		public string _TableName { get { return "tbVehiclePlateNumberAppnAttachment"; } }	// Table Name in the Database
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbVehiclePlateNumberAppnAttachment();"; } }
		#endif
		#endregion

		#region ToString Functions
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public override string ToString() {
			return ToStringUrlParameters().Replace("'null'", "null").Replace("'NULL'", "null").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("'null'","null").Replace("'NULL'", "null").Replace("CreatedOn=", "CreatedOn=&").Replace("UpdatedOn=", "UpdatedOn=&").Replace("<br>","");
        }
		public string ToStringUrlParameters(bool withParents = false) {
			return "&" +
				(EntryID >= 1 ? "EntryID='" + EntryID + "'&" : "EntryID=null&") +
				(VehiclePlateNumberAppnFK >= 1 ? (withParents ? "VehiclePlateNumberAppnFK='" + VehiclePlateNumberAppnVehiclePlateNumberAppnFK.ToStringUrlParameters(withParents) + "'&" : "VehiclePlateNumberAppnFK='" + VehiclePlateNumberAppnFK + "'&") : "") +
				(string.IsNullOrEmpty(Filename) ? "Filename=null&" : "Filename='" + Filename + "'&") +
				(!FileSize.HasValue ? "FileSize=null&" : "FileSize='" + FileSize + "'&") +
				(string.IsNullOrEmpty(MimeType) ? "MimeType=null&" : "MimeType='" + MimeType + "'&") +
				(string.IsNullOrEmpty(Notes) ? "Notes=null&" : "Notes='" + Notes + "'&") +
				(!AttachmentType.HasValue ? "" : (withParents ? "AttachmentType='" + VehiclePlateNumberAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "'&" : "AttachmentType='" + AttachmentType + "'&")) +
				(!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy='" + CreatedBy + "'&") +
				(!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn='" + CreatedOn + "'&") +
				(!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy='" + UpdatedBy + "'&") +
				(!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn='" + UpdatedOn + "'&") +
				"IsDeleted='" + IsDeleted + "'&SysRowVersion='" + SysRowVersion + "'&" +
				(string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef='" + SysRef + "'&") +
				"+";
        }
		public string ToStringUrl() {
			return ToStringUrlParameters().Replace("&", "").Replace("+", "").Replace("'&", "");
        }
		#endif
        #endregion

        #region Navigation Functions
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		private VehiclePlateNumberAppn _VehiclePlateNumberAppnVehiclePlateNumberAppnFK;
		private VehiclePlateNumberAppnAttachmentType _VehiclePlateNumberAppnAttachmentTypeAttachmentType;
		#endif

        [InverseProperty("VehiclePlateNumberAppnAttachmentVehiclePlateNumberAppnFKs")]
		[ForeignKey("VehiclePlateNumberAppnFK")]
		public virtual VehiclePlateNumberAppn VehiclePlateNumberAppnVehiclePlateNumberAppnFK {
			get {
				if(VehiclePlateNumberAppnFK >= 1) {
					return _VehiclePlateNumberAppnVehiclePlateNumberAppnFK ?? (_VehiclePlateNumberAppnVehiclePlateNumberAppnFK = DTO.VehiclePlateNumberAppn_X("SELECT * FROM tbVehiclePlateNumberAppn WHERE EntryID = " + VehiclePlateNumberAppnFK).FirstOrDefault());
                } else
						return null;
			}

		}

		[ForeignKey("AttachmentType")]
		[InverseProperty("VehiclePlateNumberAppnAttachmentAttachmentTypes")]
		public virtual VehiclePlateNumberAppnAttachmentType VehiclePlateNumberAppnAttachmentTypeAttachmentType {
			get {
				if(AttachmentType.HasValue) {
					return _VehiclePlateNumberAppnAttachmentTypeAttachmentType ?? (_VehiclePlateNumberAppnAttachmentTypeAttachmentType = DTO.VehiclePlateNumberAppnAttachmentType_X("SELECT * FROM tbVehiclePlateNumberAppnAttachmentType WHERE EntryID = " + AttachmentType).FirstOrDefault());
                } else
						return null;
			}

		}
		#endregion


		#region DTO
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public static string SysDataSP { private get; set; } = "dbo.tbVehiclePlateNumberAppnAttachment";
		#endif
		// SELECT: All
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "select * from " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "-1") + "'," + Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";
		}
		#endif
		// SELECT: Row
		#if REPEAT // built in VehiclePlateNumberAppnAttachment-VehiclePlateNumberAppnAttachment_Search.cs
		public static string RowFirst(int id, string search= "") {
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
		#endif
		#endregion
	}
}
