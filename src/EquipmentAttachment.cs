using System;
using System.Linq;
using System.Globalization;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace ErpWeb.Services.Models
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2100:Review SQL queries for security vulnerabilities")]
	[Table("tbEquipmentAttachment", Schema = "dbo")]
	public partial class EquipmentAttachment
	{	
		#region Init
		public EquipmentAttachment() { }
		#region _ModelName
		#if REPEAT // built in EquipmentAttachmentModels.cs
		public string _ModelName { get { return "EquipmentAttachment"; } }
		#endif
		#endregion
		#region _TableName
		#if REPEAT // built in EquipmentAttachmentModels.cs
		public string _TableName { get { return "tbEquipmentAttachment"; } }
		#endif
		#endregion
		#region _SelectSQL
		#if REPEAT // built in EquipmentAttachmentModels.cs
		public string _SelectSQL { 
			get { return "SELECT * FROM tbEquipmentAttachment"; }
		}
		#endif
		#endregion
		#if REPEAT // built in EquipmentAttachmentModels.cs
		public override string ToString() { return ToStringUrlParameters().Replace(@"""", "").Replace(@"""", "").Replace(",", "");} 
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace(@", isDeleted: """, "\u0002 isDeleted\u0001 ").Replace(@", SysrowVersion: """, "\u0002 SysrowVersion\u0001 ").Replace(@""":""", "\u0001").Replace(@""": ", "\u0001 ").Replace(@", """, "\u0002 ").Replace(@"""", "").Replace(@"""", "").Replace("\u0001", @""":""").Replace("\u0002", @""",""").Replace(" ", " ");
        }
		public string ToStringUrlParameters(bool withParents = false)
	 	{
	 		return string.Concat(@"""" // Normally Skipped
			, EntryID < 1 ? "" : ", \"__KeyValue\":\"" + EntryID.ToString() + @""""
			, EquipmentFK < 1 ? "" : withParents == false ? ", \"EquipmentFK\":\"" + EquipmentFK.ToString() + @"""" : ", " + EquipmentEquipmentFK.ToStringUrlParameters(withParents)
			, String.IsNullOrEmpty(Filename) ? ", \"__Filename__isNull\": true" : ", \"Filename\":\"" + Filename + @""""
			, ! FileSize.HasValue ? ", \"__FileSize__isNull\": true" : ", \"FileSize\":\"" + FileSize.ToString() + @""""
			, String.IsNullOrEmpty(MimeType) ? ", \"__MimeType__isNull\": true" : ", \"MimeType\":\"" + MimeType + @""""
			, String.IsNullOrEmpty(Notes) ? ", \"__Notes__isNull\": true" : ", \"Notes\":\"" + Notes + @""""
			, ! AttachmentType.HasValue ? "" : withParents == false ? ", \"AttachmentType\":\"" + AttachmentType.ToString() + @"""" : ", " + EquipmentAttachmentTypeAttachmentType.ToStringUrlParameters(withParents)
			, ! CreatedBy.HasValue ? ", \"__CreatedBy__isNull\": true" : ", \"CreatedBy\":\"" + CreatedBy.ToString() + @""""
			, ! CreatedOn.HasValue ? ", \"__CreatedOn__isNull\": true" : ", \"CreatedOn\":\"" + CreatedOn.ToString() + @""""
			, ! UpdatedBy.HasValue ? ", \"__UpdatedBy__isNull\": true" : ", \"UpdatedBy\":\"" + UpdatedBy.ToString() + @""""
			, ! UpdatedOn.HasValue ? ", \"__UpdatedOn__isNull\": true" : ", \"UpdatedOn\":\"" + UpdatedOn.ToString() + @""""
			, @", isDeleted: """, IsDeleted.ToString()
			, @""", SysrowVersion: """, SysRowVersion.ToString()
			, @""""
			, String.IsNullOrEmpty(SysRef) ? ", \"__SysRef__isNull\": true" : ", \"SysRef\":\"" + SysRef + @""""
			, @"""");
	 	}
		#endif
		public string ToStringUrl()
	 	{
	 		return this.ToStringUrlParameters().Replace(", \"", "").Replace(@"""", "").Replace(",", "");
		}
		#region _Parents
		
		#region EquipmentEquipmentFK
		Equipment _EquipmentEquipmentFK;
		#if REPEAT // built in EquipmentAttachmentModels.cs
		[ForeignKey("EquipmentFK")]
		[InverseProperty("EquipmentAttachmentEquipmentFKs")]
		public virtual Equipment EquipmentEquipmentFK { 
			get {
				if (this.EquipmentFK < 1) return null;
				if (this._EquipmentEquipmentFK == null)
				{
					this._EquipmentEquipmentFK = DTO.Equipment_X("SELECT * FROM tbEquipment WHERE [EntryID] = " + this.EquipmentFK.ToString()).FirstOrDefault();
				}
				return this._EquipmentEquipmentFK;
			}
		}
		#endif
		#endregion
		
		#region EquipmentAttachmentTypeAttachmentType
		EquipmentAttachmentType _EquipmentAttachmentTypeAttachmentType;
		#if REPEAT // built in EquipmentAttachmentModels.cs
		[ForeignKey("AttachmentType")]
		[InverseProperty("EquipmentAttachmentAttachmentTypes")]
		public virtual EquipmentAttachmentType EquipmentAttachmentTypeAttachmentType { 
			get {
				if (this.AttachmentType == null) return null;
				if (this._EquipmentAttachmentTypeAttachmentType == null)
				{
					this._EquipmentAttachmentTypeAttachmentType = DTO.EquipmentAttachmentType_X("SELECT * FROM tbEquipmentAttachmentType WHERE [EntryID] = " + this.AttachmentType.ToString()).FirstOrDefault();
				}
				return this._EquipmentAttachmentTypeAttachmentType;
			}
		}
		#endif
		#endregion

		#endregion
		#endregion
		#region Static

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value;} }
		#endif
		private static string _SysDataSP = "SysAppEquipmentAttachment_Search2Json";

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @PageNo=", pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture),
				", @PageSize=", pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endif

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string RowFirst(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowFirst=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endif

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string RowLast(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowLast=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endif

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string RowPrevious(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowPrevious=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endif

		#if REPEAT // built in EquipmentAttachmentModels.cs
		public static string RowNext(int id, string search = "") {
			return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				", @Search=", Utils.valNull(search),
				", @RowNext=", id.ToString(System.Globalization.CultureInfo.InvariantCulture)
			);
		}
		#endif
		#endregion
	} // end class EquipmentAttachment
} // end namespace
