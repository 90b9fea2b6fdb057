using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProbateAssetsEquipment_Search
    {
        #if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
        public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ProbateFK_1 { get; set; }
		public int? ProbateFK_2 { get; set; }
		public int? EquipmentFK_1 { get; set; }
		public int? EquipmentFK_2 { get; set; }
		public int? AddressLocationFK_1 { get; set; }
		public int? AddressLocationFK_2 { get; set; }
		public decimal? CurrentValuation_1 { get; set; }
		public decimal? CurrentValuation_2 { get; set; }
		public string Notes_1 { get; set; }
		public string Notes_2 { get; set; }
		public int? ProbateAttachmentFK_1 { get; set; }
		public int? ProbateAttachmentFK_2 { get; set; }
        #endif
		private string _SysDataSP = "spProbateAssetsEquipment_SEL ";
		
		public ProbateAssetsEquipment_Search(){}
		
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		#if REPEAT // built in Models_ProbateAssetsEquipmentDistribution.cs
		public string Search()
		{
			return "exec " + SysDataSP + "@" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@" + Utils.GetSessionValue(Sessions.SessionID) + (!EntryID_1.HasValue ? "" :",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" :",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!ProbateFK_1.HasValue ? "" :",@ProbateFK_1=" + Utils.valNull(ProbateFK_1.ToString(), true)) + (!ProbateFK_2.HasValue ? "" :",@ProbateFK_2=" + Utils.valNull(ProbateFK_2.ToString(), true)) + (!EquipmentFK_1.HasValue ? "" :",@EquipmentFK_1=" + Utils.valNull(EquipmentFK_1.ToString(), true)) + (!EquipmentFK_2.HasValue ? "" :",@EquipmentFK_2=" + Utils.valNull(EquipmentFK_2.ToString(), true)) + (!AddressLocationFK_1.HasValue ? "" :",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) + (!AddressLocationFK_2.HasValue ? "" :",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) + (!CurrentValuation_1.HasValue ? "" :",@CurrentValuation_1=" + Utils.valNull(CurrentValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!CurrentValuation_2.HasValue ? "" :",@CurrentValuation_2=" + Utils.valNull(CurrentValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) + (!ProbateAttachmentFK_1.HasValue ? "" :",@ProbateAttachmentFK_1=" + Utils.valNull(ProbateAttachmentFK_1.ToString(), true)) + (!ProbateAttachmentFK_2.HasValue ? "" :",@ProbateAttachmentFK_2=" + Utils.valNull(ProbateAttachmentFK_2.ToString(), true));
		}
		#endif
	}
}
