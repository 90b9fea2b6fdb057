using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbJobSoftwareLicenseFees", Schema = "dbo")]
    public class JobSoftwareLicenseFees
	{
        public int EntryID { get; set; }
        public int JobFK { get; set; }
        public int? SoftwareFK { get; set; }
        public decimal Amount { get; set; }
        public int? CurrencyFK { get; set; }
        public DateTime TransDate { get; set; }
        public string Reference { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? CostAllocation { get; set; }
        public int? ItemCount { get; set; }
        private Job _JobJobFK;
        private Software _SoftwareSoftwareFK;
        private Currency _CurrencyCurrencyFK;
        private Job _JobCostAllocation;
        public JobSoftwareLicenseFees(){}

		private static string _SysDataSP = A.OTWB.B(1182289);
		public string _ModelName { get { return A.OTWB.B(1182108); } }
		public string _TableName { get { return A.OTWB.B(1182153); } }
		public string _SelectSQL { get { return A.OTWB.B(1182202); } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461),"");
		}

        public string ToStringJson(bool withParents = true)
        {
		    return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}

		public string ToStringUrlParameters(bool withParents = false)
		{	
			return A.OTWB.B(8419) +
			(EntryID >= 1 ? A.OTWB.B(15084)+ EntryID.ToString() + A.OTWB.B(6461) : A.OTWB.B(15109))+
			(JobFK >= 1 ? withParents? A.OTWB.B(226446) + JobJobFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607): A.OTWB.B(226425) + JobFK.ToString() + A.OTWB.B(6461) : "")+
			(SoftwareFK == null ? "" : withParents? A.OTWB.B(874331) + SoftwareSoftwareFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607): A.OTWB.B(874300) + SoftwareFK.ToString() + A.OTWB.B(6461))+
			(Amount >= 1 ? A.OTWB.B(26561) + Amount.ToString() + A.OTWB.B(6461) : A.OTWB.B(26584))+
			(CurrencyFK == null ? "" : withParents? A.OTWB.B(189145) + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607): A.OTWB.B(189114) + CurrencyFK.ToString() + A.OTWB.B(6461))+
			A.OTWB.B(183649) + TransDate.ToString() + A.OTWB.B(6461) +
			(string.IsNullOrEmpty(Reference)? A.OTWB.B(352537): A.OTWB.B(352508) + Reference + A.OTWB.B(6461)) +
			(string.IsNullOrEmpty(Notes)? A.OTWB.B(15845): A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) +
			(CreatedBy == null ? A.OTWB.B(15897): A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461))+
			(CreatedOn == null ? A.OTWB.B(15957): A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))+
			(UpdatedBy == null ? A.OTWB.B(16017): A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461))+
			(UpdatedOn == null ? A.OTWB.B(16077): A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461))+
			A.OTWB.B(16108) + IsDeleted.ToString() +
			A.OTWB.B(16137) + SysRowVersion.ToString() + A.OTWB.B(6461) +
			(string.IsNullOrEmpty(SysRef)? A.OTWB.B(16199): A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
			(CostAllocation == null ? "" : withParents? A.OTWB.B(1163464) + JobCostAllocation.ToStringUrlParameters(withParents) + A.OTWB.B(3607): A.OTWB.B(1163425) + CostAllocation.ToString() + A.OTWB.B(6461))+
			(ItemCount == null ? A.OTWB.B(1163532): A.OTWB.B(1163503) + ItemCount.ToString() + A.OTWB.B(6461))+
			A.OTWB.B(16224);
		}
		
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461),"");
		}

		[ForeignKey("JobFK")] [InverseProperty("JobSoftwareLicenseFeesJobFKs")]
		public virtual Job JobJobFK => JobFK < 1 ? null : _JobJobFK ?? (_JobJobFK = DTO.Job_X(A.OTWB.B(227505)+ JobFK.ToString()).FirstOrDefault());

		[ForeignKey("SoftwareFK")] [InverseProperty("JobSoftwareLicenseFeesSoftwareFKs")]
		public virtual Software SoftwareSoftwareFK => !SoftwareFK.HasValue ? null : _SoftwareSoftwareFK ?? (_SoftwareSoftwareFK = DTO.Software_X(A.OTWB.B(874580)+ SoftwareFK.ToString()).FirstOrDefault());

        [ForeignKey("CurrencyFK")] [InverseProperty("JobSoftwareLicenseFeesCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK => !CurrencyFK.HasValue ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X(A.OTWB.B(190021)+ CurrencyFK.ToString()).FirstOrDefault());

		[ForeignKey("CostAllocation")] [InverseProperty("JobSoftwareLicenseFeesCostAllocations")]
		public virtual Job JobCostAllocation => !CostAllocation.HasValue ? null : _JobCostAllocation ?? (_JobCostAllocation = DTO.Job_X(A.OTWB.B(227505)+ CostAllocation.ToString()).FirstOrDefault());

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)
			+ Utils.valNull(search)+A.OTWB.B(16452) + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +A.OTWB.B(16477)+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)
			+ Utils.valNull(search)+A.OTWB.B(16506)+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)
			+ Utils.valNull(search)+A.OTWB.B(16535)+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)
			+ Utils.valNull(search)+A.OTWB.B(16562)+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)
			+ Utils.valNull(search)+A.OTWB.B(16597)+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
	
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class JobSoftwareLicenseFees_Search
	{
        #if REPEAT // built in JobSoftwareLicenseFees_Search.OTWB.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        public int? SoftwareFK_1 { get; set; }
        public int? SoftwareFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public string Reference_1 { get; set; }
        public string Notes_1 { get; set; }
        #endif
        public string SysRef_1 { get; set; }
        public string SysRef_2 { get; set; }
        #if REPEAT // built in JobSoftwareLicenseFees_Search.OTWB.cs
        public int? CostAllocation_1 { get; set; }
        public int? CostAllocation_2 { get; set; }
        public int? ItemCount_1 { get; set; }
        public int? ItemCount_2 { get; set; }
        #endif

		private string _SysDataSP = A.OTWB.B(1182289);
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search() 
		{
			return A.OTWB.B(5722)+SysDataSP +A.OTWB.B(16373)+ Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
			 + (EntryID_1 == null ? "" : A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) 
			 + (EntryID_2 == null ? "" : A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))
			 + (JobFK_1 == null ? "" : A.OTWB.B(229591) + Utils.valNull(JobFK_1.ToString(), true))
			 + (JobFK_2 == null ? "" : A.OTWB.B(229618) + Utils.valNull(JobFK_2.ToString(), true))
			 + (SoftwareFK_1 == null ? "" : A.OTWB.B(874736) + Utils.valNull(SoftwareFK_1.ToString(), true))
			 + (SoftwareFK_2 == null ? "" : A.OTWB.B(874773) + Utils.valNull(SoftwareFK_2.ToString(), true))
			 + (Amount_1 == null ? "" : A.OTWB.B(26928) + Utils.valNull(Amount_1.ToString(), true))
			 + (Amount_2 == null ? "" : A.OTWB.B(26957) + Utils.valNull(Amount_2.ToString(), true))
			 + (CurrencyFK_1 == null ? "" : A.OTWB.B(190519) + Utils.valNull(CurrencyFK_1.ToString(), true))
			 + (CurrencyFK_2 == null ? "" : A.OTWB.B(190556) + Utils.valNull(CurrencyFK_2.ToString(), true))
			 + (TransDate_1 == null ? "" : A.OTWB.B(184220) + Utils.valNull(Utils.ToDateString(TransDate_1)))
			 + (TransDate_2 == null ? "" : A.OTWB.B(184255) + Utils.valNull(Utils.ToDateString(TransDate_2)))
			 + (Reference_1 == null ? "" : A.OTWB.B(353255) + Utils.valNull(Reference_1, false))
			 + (Notes_1 == null ? "" : A.OTWB.B(17503) + Utils.valNull(Notes_1, false))
			 + (CostAllocation_1 == null ? "" : A.OTWB.B(1163963) + Utils.valNull(CostAllocation_1.ToString(), true)) 
			 + (CostAllocation_2 == null ? "" : A.OTWB.B(1164008) + Utils.valNull(CostAllocation_2.ToString(), true))
			 + (ItemCount_1 == null ? "" : A.OTWB.B(1164053) + Utils.valNull(ItemCount_1.ToString(), true))
			 + (ItemCount_2 == null ? "" : A.OTWB.B(1164088) + Utils.valNull(ItemCount_2.ToString(), true))
			;
		}
	}
}
