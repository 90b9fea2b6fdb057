using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		[System.ComponentModel.DataAnnotations.Schema.Table("tbEmployeeEquipment", Schema = "dbo")]
		#endif

	public partial class EmployeeEquipment
	{
		public EmployeeEquipment(){}
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		public int EntryID { get; set; }
		public int EquipmentFK { get; set; }
		public int EmployeeFK { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		#endif
		public string _ModelName { get { return "EmployeeEquipment"; } }
		public string _TableName { get { return "tbEmployeeEquipment"; } }
		public string _SelectSQL { get { return $"Select {this._TableName}.* From {this._TableName}"; } }
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		public override string ToString() {
			return this.ToStringUrlParameters().Replace("\r", "").Replace("|", "\r").Replace("&", "");
		}
		public string ToStringJson(bool withParents = true) {
			return this.ToStringUrlParameters(withParents).Replace("\r", "").Replace("|", "\r").Replace("&", "\",\"").Replace("=", "\":\"").Replace("{", "{\"");
		}
		public string ToStringUrlParameters(bool withParents = false) {
			return "&" + "EntryID=" + (this.EntryID < 1 ? "" : this.EntryID + "") +
				(this.EquipmentFK < 1 ? "" : "&" + "EquipmentFK=" + (withParents ? "{" + this.EquipmentEquipmentFK.ToStringUrlParameters(withParents) + "}" : this.EquipmentFK + "")) +
				(this.EmployeeFK < 1 ? "" : "&" + "EmployeeFK=" + (withParents ? "{" + this.EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "}" : this.EmployeeFK + "")) +
				"&" + "StartDate=" + this.StartDate + 
				"&" + "EndDate=" + (!this.EndDate.HasValue ? "" : this.EndDate + "") +
				"&" + "CreatedBy=" + (!this.CreatedBy.HasValue ? "" : this.CreatedBy + "") +
				"&" + "CreatedOn=" + (!this.CreatedOn.HasValue ? "" : this.CreatedOn + "") +
				"&" + "UpdatedBy=" + (!this.UpdatedBy.HasValue ? "" : this.UpdatedBy + "") +
				"&" + "UpdatedOn=" + (!this.UpdatedOn.HasValue ? "" : this.UpdatedOn + "") +
				"&" + "IsDeleted=" + this.IsDeleted +
				"&" + "SysRowVersion=" + this.SysRowVersion + 
				"&" + (string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef) +
				"&" + "SysRef" + 
				"&";
		}
		public string ToStringUrl() {
			return this.ToStringUrlParameters().Replace("&", "").Replace("SysRef", "").Replace("|", "");
		}		
		#endif
			
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		[ForeignKey("EquipmentFK")]
		[InverseProperty("EmployeeEquipmentEquipmentFKs")]
		public virtual Equipment EquipmentEquipmentFK
		{
			get
			{
				return (this.EquipmentFK < 1 ? null : _EquipmentEquipmentFK ?? (_EquipmentEquipmentFK = DTO.Equipment_X($"SELECT * FROM tbEquipment WHERE EntryID = {(this.EquipmentFK)}").FirstOrDefault()));
			}
		}
		private Equipment _EquipmentEquipmentFK;
		#endif

			
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		[ForeignKey("EmployeeFK")]
		[InverseProperty("EmployeeEquipmentEmployeeFKs")]
		public virtual Employee EmployeeEmployeeFK
		{
			get
			{
				return (this.EmployeeFK < 1 ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X($"SELECT * FROM tbEmployee WHERE EntryID = {(this.EmployeeFK)}").FirstOrDefault()));
			}
		}
		private Employee _EmployeeEmployeeFK;
		#endif


		#region Display
			private static String _SysDataSP = "dbo.SysData";
			#if REPEAT // built in EmployeeEquipment.Mapped.cs
			public static String SysDataSP { private get { return EmployeeEquipment._SysDataSP; } set { EmployeeEquipment._SysDataSP = value; } }
			#endif
		#endregion
		#region
			#if REPEAT // built in EmployeeEquipment.Mapped.cs
			public static String ALL(string search = "", int pageNo = 1, int pageSize = 25) {
				return "Exec " + EmployeeEquipment.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "EmployeeEquipment_ALL" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);				
			}
			public static String RowFirst(int id, string search = "") {
				return "Exec " + EmployeeEquipment.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "EmployeeEquipment_First" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowLast(int id, string search = "") {
				return "Exec " + EmployeeEquipment.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "EmployeeEquipment_Last" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowPrevious(int id, string search = "") {
				return "Exec " + EmployeeEquipment.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "EmployeeEquipment_Previous" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			public static String RowNext(int id, string search = "") {
				return "Exec " + EmployeeEquipment.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ",'" + "EmployeeEquipment_Next" + "','','',0" + "," + Utils.valNull(search) + ",0,0,'',''" + ",1,00001," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			#endif
		#endregion
		public int Iid { get; set; }
		public bool IsPopup { get; set; }
		public string MailerBaseUrl { get; set; }
		public string RequestUrl { get; set; }
		public string TestAppReplAt { get; set; }
		public string TestAppUrl { get; set; }
	}
	public partial class EmployeeEquipment_Search
	{
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		public EmployeeEquipment_Search(){}	
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? EquipmentFK_1 { get; set; }
		public int? EquipmentFK_2 { get; set; }
		public int? EmployeeFK_1 { get; set; }
		public int? EmployeeFK_2 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }
		#endif

		private string _SysDataSP = "dbo.SysData";
		#if REPEAT // built in EmployeeEquipment.Mapped.cs
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		public String Search()
		{
			return "Exec " + this.SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) 
					+ (!this.EntryID_1.HasValue ? "" : ",' EntryID',' < '," + Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : ",' EntryID',' > '," + Utils.valNull(this.EntryID_2.ToString(), true)) 
					+ (!this.EquipmentFK_1.HasValue ? "" : ",' EquipmentFK',' < '," + Utils.valNull(this.EquipmentFK_1.ToString(), true)) + (!this.EquipmentFK_2.HasValue ? "" : ",' EquipmentFK',' > '," + Utils.valNull(this.EquipmentFK_2.ToString(), true)) 
					+ (!this.EmployeeFK_1.HasValue ? "" : ",' EmployeeFK',' < '," + Utils.valNull(this.EmployeeFK_1.ToString(), true)) + (!this.EmployeeFK_2.HasValue ? "" : ",' EmployeeFK',' > '," + Utils.valNull(this.EmployeeFK_2.ToString(), true)) 
					+ (!this.StartDate_1.HasValue ? "" : ",' StartDate',' > '," + Utils.valNull(Utils.ToDateString(this.StartDate_1)))
					+ (!this.StartDate_2.HasValue ? "" : ",' StartDate',' < '," + Utils.valNull(Utils.ToDateString(this.StartDate_2)))
					+ (!this.EndDate_1.HasValue ? "" : ",' EndDate',' > '," + Utils.valNull(Utils.ToDateString(this.EndDate_1)))
					+ (!this.EndDate_2.HasValue ? "" : ",' EndDate',' < '," + Utils.valNull(Utils.ToDateString(this.EndDate_2)));
		}
		#endif
	}
}
