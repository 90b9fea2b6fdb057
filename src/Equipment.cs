using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
	[Table("tbEquipment", Schema = "dbo")]
	public partial class Equipment
	{

		static string _sysDataSP = "CA_Equipment_Data";
		public string _ModelName
        {
			get { return "Equipment"; }
        }

		public string _TableName
		{
			get { return "tbEquipment"; }
		}

		public string _SelectSQL
		{
			get { return "SELECT tbEquipment.EntryID,tbEquipment.EquipmentName,tbEquipment.GoodsReceivedNotesFK,tbEquipment.CreatedBy,tbEquipment.CreatedOn,tbEquipment.UpdatedBy,tbEquipment.UpdatedOn,tbEquipment.IsDeleted,tbEquipment.SysRowVersion,tbEquipment.SysRef,tbEquipment.SerialNumber FROM tbEquipment"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(@"@","").Replace("?","~").Replace("&","");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(@"@", "").Replace("?", "~").Replace("&", ";").Replace(";", "").Replace("'", @"\'");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return @"" + 
				(EntryID < 1 ? "" : "@EntryID=" + EntryID.ToString() + "&") +
				(string.IsNullOrEmpty(EquipmentName) ? "" : "@EquipmentName=" + EquipmentName + "&") +
				(GoodsReceivedNotesFK == null ? "" : withParents ? "<GoodsReceivedNotesGoodsReceivedNotesFK>" + GoodsReceivedNotesGoodsReceivedNotesFK.ToStringUrlParameters(withParents) + "</GoodsReceivedNotesGoodsReceivedNotesFK>&" : "@GoodsReceivedNotesFK=" + GoodsReceivedNotesFK.ToString() + "&") +
				(CreatedBy == null ? "" : "@CreatedBy=" + CreatedBy.ToString() + "&") +
				(CreatedOn == null ? "" : "@CreatedOn=" + CreatedOn.ToString() + "&") +
				(UpdatedBy == null ? "" : "@UpdatedBy=" + UpdatedBy.ToString() + "&") +
				(UpdatedOn == null ? "" : "@UpdatedOn=" + UpdatedOn.ToString() + "&") +
				"@IsDeleted=" + IsDeleted.ToString() + "&" +
				"@SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef) ? "" : "@SysRef=" + SysRef + "&") +
				(string.IsNullOrEmpty(SerialNumber) ? "" : "@SerialNumber=" + SerialNumber + "&") +
			"&";
		}

		public string ToStringUrl()
        {
			return ToStringUrlParameters().Replace("@", "").Replace("&", "").Replace("?","");
        }

		//Navigation Source
		public virtual async Task<ICollection<EmployeeEquipment>> EmployeeEquipmentEquipmentFKs(string sqlFilter = "")
		{

			return await DTO.EmployeeEquipment(sqlFilter != "" ? sqlFilter : "WHERE EquipmentFK = " + EntryID);
		}
		//Navigation Source
		public virtual async Task<ICollection<EquipmentAttachment>> EquipmentAttachmentEquipmentFKs(string sqlFilter = "")
		{

			return await DTO.EquipmentAttachment(sqlFilter != "" ? sqlFilter : "WHERE EquipmentFK = " + EntryID);
		}
		//Navigation Source
		public virtual async Task<ICollection<HospitalDiagnosis>> HospitalDiagnosisMedicalDeviceFKs(string sqlFilter = "")
		{

			return await DTO.HospitalDiagnosis(sqlFilter != "" ? sqlFilter : "WHERE MedicalDeviceFK = " + EntryID);
		}
		//Navigation Source
		public virtual async Task<ICollection<JobBandwidth>> JobBandwidthEquipmentFKs(string sqlFilter = "")
		{

			return await DTO.JobBandwidth(sqlFilter != "" ? sqlFilter : "WHERE EquipmentFK = " + EntryID);
		}
		//Navigation Source
		public virtual async Task<ICollection<JobEquipmentMtce>> JobEquipmentMtceEquipmentFKs(string sqlFilter = "")
		{

			return await DTO.JobEquipmentMtce(sqlFilter != "" ? sqlFilter : "WHERE EquipmentFK = " + EntryID);
		}
		//Navigation Parent Column

		[ForeignKey("GoodsReceivedNotesFK")]
		[InverseProperty("EquipmentGoodsReceivedNotesFKs")]
		public virtual GoodsReceivedNotes GoodsReceivedNotesGoodsReceivedNotesFK
		{
			get
			{
				return GoodsReceivedNotesFK == null ? null : _GoodsReceivedNotesGoodsReceivedNotesFK ?? (_GoodsReceivedNotesGoodsReceivedNotesFK = DTO.GoodsReceivedNotes_X("SELECT * FROM tbGoodsReceivedNotes WHERE EntryID = " + GoodsReceivedNotesFK.ToString()).FirstOrDefault());
			}
		}

        GoodsReceivedNotes _GoodsReceivedNotesGoodsReceivedNotesFK = null;


		public static string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "SELECT * FROM fnListFromQuery ('" + SysDataSP + "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "&UserID=" + Utils.GetSessionValue(Sessions.SessionID,"-1") + "&Search=" + Utils.valNull(search) + "&PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "')";
		}
		public static string RowFirst(int id, string search = "")
		{
			return "SELECT * FROM fnListFromQuery ('" + SysDataSP + "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "&UserID=" + Utils.GetSessionValue(Sessions.SessionID,"-1") + "&Search=" + Utils.valNull(search) + "&PageNo=1&PageSize=1&WhereOperators=<&WhereValues=" + id.ToString(CultureInfo.InvariantCulture) + "')";

		}
		public static string RowLast(int id, string search = "")
		{
			return "SELECT * FROM fnListFromQuery ('" + SysDataSP + "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "&UserID=" + Utils.GetSessionValue(Sessions.SessionID,"-1") + "&Search=" + Utils.valNull(search) + "&PageNo=1&PageSize=1&WhereOperators=>&WhereValues=" + id.ToString(CultureInfo.InvariantCulture) + "')";
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "SELECT * FROM fnListFromQuery ('" + SysDataSP + "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "&UserID=" + Utils.GetSessionValue(Sessions.SessionID,"-1") + "&Search=" + Utils.valNull(search) + "&PageNo=1&PageSize=1&WhereOperators=<&WhereValues=" + id.ToString(CultureInfo.InvariantCulture) + "')";

		}
		public static string RowNext(int id, string search = "")
		{
			return "SELECT * FROM fnListFromQuery ('" + SysDataSP + "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID,"-1") + "&UserID=" + Utils.GetSessionValue(Sessions.SessionID,"-1") + "&Search=" + Utils.valNull(search) + "&PageNo=1&PageSize=1&WhereOperators=>&WhereValues=" + id.ToString(CultureInfo.InvariantCulture) + "')";

		}

		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public string EquipmentName { get; set; }
		public int? GoodsReceivedNotesFK { get; set; }
		public bool IsDeleted { get; set; }
		public string SerialNumber { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class Equipment_Search
	{

		string _sysDataSP = "CA_Equipment_Data";
		public string SysDataSP
		{
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}

		#if REPEAT // built in Equipment_Search.cs
		public string Search()
		{
			return "SELECT * FROM fnListFromQuery ('"
				+ SysDataSP
				+ "@CompanyID=" + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
				+ "&UserID=" + Utils.GetSessionValue(Sessions.SessionID, "-1")

				+ (EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (EquipmentName_1 == null ? "" : "&EquipmentName_1=" + Utils.valNull(EquipmentName_1, false))
				+ (GoodsReceivedNotesFK_1 == null ? "" : "&GoodsReceivedNotesFK_1=" + Utils.valNull(GoodsReceivedNotesFK_1.ToString(), true))
				+ (GoodsReceivedNotesFK_2 == null ? "" : "&GoodsReceivedNotesFK_2=" + Utils.valNull(GoodsReceivedNotesFK_2.ToString(), true))
				+ (SerialNumber_1 == null ? "" : "&SerialNumber_1=" + Utils.valNull(SerialNumber_1, false)) + "')";
		}
		#endif

	}



}
