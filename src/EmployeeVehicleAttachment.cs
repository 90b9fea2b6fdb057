using System.Linq;
using System;
using System.Web;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
	[Table("tbEmployeeVehicleAttachment"  , Schema="dbo")]
	#endif
	public partial class EmployeeVehicleAttachment
	{
		int _EntryID ;
		int _EmployeeVehicleFK ;
		string _Filename;
		int? _FileSize ;
		string _MimeType;
		string _Notes;
		int? _AttachmentType ;
		int? _CreatedBy ;
		DateTime? _CreatedOn ;
		int? _UpdatedBy ;
		DateTime? _UpdatedOn ;
		bool _IsDeleted ;
		long _SysRowVersion ;
		string _SysRef ;
		string _Search;
		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		EmployeeVehicle _EmployeeVehicleEmployeeVehicleFK ;
		EmployeeVehicleAttachmentType _EmployeeVehicleAttachmentTypeAttachmentType ;
		#endif

		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		public string _ModelName { get{ return "EmployeeVehicleAttachment";} }
		public string _TableName { get{ return "tbEmployeeVehicleAttachment";} }
		public string _SelectSQL { get{ return "SELECT * FROM dbo.tbEmployeeVehicleAttachment";} }
		#endif

		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		public override string ToString()
		{
			return this.ToStringUrlParameters().Replace("?","").Replace("&","&&&&").Replace("=","");
		}
		public  string ToStringJson(bool withParents = true)
		{
			return this.ToStringUrlParameters(withParents).Replace("?","").Replace("&","&&&&").Replace("=","==").Replace("&&&&","</br>").Replace("=='","='*****'");
		}
		#endif
		public  string ToStringUrlParameters(bool withParents = false)
		{
			return 
			"?"
			+ (this.EntryID >=1  ? "&EntryID=" + EntryID.ToString() + "" : "")
			+ (this.EmployeeVehicleFK < 1 ? "" : !withParents ? "&EmployeeVehicleFK=" + EmployeeVehicleFK.ToString() + "" : "&EmployeeVehicleEmployeeVehicleFK=" + EmployeeVehicleEmployeeVehicleFK.ToStringUrlParameters(withParents) + "'")
			+ (string.IsNullOrEmpty(this.Filename) ? "'" : "&Filename=" + Filename + "" )
			+ (!this.FileSize.HasValue ? "'" : "&FileSize=" + FileSize.ToString()+ "" )
			+ (string.IsNullOrEmpty(this.MimeType) ? "'" : "&MimeType=" + MimeType + "" )
			+ (string.IsNullOrEmpty(this.Notes) ? "'" : "&Notes=" + Notes + "" )
			+ (!this.AttachmentType.HasValue ? "" : !withParents ? "&AttachmentType=" + AttachmentType.ToString()+ "" : "&EmployeeVehicleAttachmentTypeAttachmentType=" + EmployeeVehicleAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "'" )
			+ (!this.CreatedBy.HasValue ? "'" : "&CreatedBy=" + CreatedBy.ToString() + "" )
			+ (!this.CreatedOn.HasValue ? "'" : "&CreatedOn=" + CreatedOn.ToString()+ "" )
			+ (!this.UpdatedBy.HasValue ? "'" : "&UpdatedBy=" + UpdatedBy.ToString() + "" )
			+ (!this.UpdatedOn.HasValue ? "'" : "&UpdatedOn=" + UpdatedOn.ToString()+ "" )
			+ "&IsDeleted=" + IsDeleted.ToString()
			+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
			+ (string.IsNullOrEmpty(this.SysRef) ? "'" : "&SysRef=" + SysRef + "" )
			+ "'";
		}
		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters().Replace("?","").Replace("'","").Replace("&","");
		}
		#endif

		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		[ForeignKey("EmployeeVehicleFK")]
		[InverseProperty("EmployeeVehicleAttachmentEmployeeVehicleFKs")]	
		public virtual EmployeeVehicle EmployeeVehicleEmployeeVehicleFK
		{
			get
			{
				return  this.EmployeeVehicleFK < 1 ? null : _EmployeeVehicleEmployeeVehicleFK ?? (_EmployeeVehicleEmployeeVehicleFK = DTO.EmployeeVehicle_X("SELECT * FROM tbEmployeeVehicle WHERE EntryID = " + this.EmployeeVehicleFK.ToString()).FirstOrDefault());
			}
		}
		[ForeignKey("AttachmentType")]
		[InverseProperty("EmployeeVehicleAttachmentAttachmentTypes")]	
		public virtual EmployeeVehicleAttachmentType EmployeeVehicleAttachmentTypeAttachmentType
		{
			get
			{
				return  !AttachmentType.HasValue ? null : _EmployeeVehicleAttachmentTypeAttachmentType ?? (_EmployeeVehicleAttachmentTypeAttachmentType = DTO.EmployeeVehicleAttachmentType_X("SELECT * FROM tbEmployeeVehicleAttachmentType WHERE EntryID = " + this.AttachmentType.ToString()).FirstOrDefault());
			}
		}
		#endif
		//Stored Procedure Wrappers
		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		static string _SysDataSP = "DESKTOP_DATA";
		public static string SysDataSP { get {return _SysDataSP; }set { _SysDataSP = value;} }
		#endif
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "exec "  + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  Utils.GetSessionValue(Sessions.SessionID) +  "', 	'tbEmployeeVehicleAttachment','MODEL','ALL', " +Utils.valNull(search)+ ",		"
										+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +", "
										+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) 
										;
		}
		#if REPEAT // built in EmployeeVehicleAttachment.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "exec "  + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  Utils.GetSessionValue(Sessions.SessionID) +  "', 'tbEmployeeVehicleAttachment','MODEL','ROW_FIRST', " +Utils.valNull(search)+ ",		"
										+ id.ToString(System.Globalization.CultureInfo.InvariantCulture) ;
		}
		public static string RowLast(int id, string search = "")
		{
			return "exec "  + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  Utils.GetSessionValue(Sessions.SessionID) +  "', 'tbEmployeeVehicleAttachment', 'MODEL','ROW_LAST', " +Utils.valNull(search)+ ",	"
										+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "exec "  + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  Utils.GetSessionValue(Sessions.SessionID) +  "', 'tbEmployeeVehicleAttachment','MODEL','ROW_PREVIOUS', " +Utils.valNull(search)+ ",	"
										+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "exec "  + SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" +  Utils.GetSessionValue(Sessions.SessionID) +  "', 'tbEmployeeVehicleAttachment','MODEL','ROW_NEXT', " +Utils.valNull(search)+ ",			"
										+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

	}
}
