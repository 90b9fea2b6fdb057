using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
#region CourierServiceProvider

	/// <summary>
	/// The table that contains the List of Confirmed Service Providers (Courier Companies)
	/// </summary>
	[Table("tbCourierServiceProvider",Schema="dbo")]
	public partial class CourierServiceProvider
	{
		
		#region Generated Model Related Code

		public string _ModelName => A.OTWB.B(219840);
		public string _TableName => A.OTWB.B(219885);
		public string _SelectSQL => A.OTWB.B(219934);
		
		public override string ToString() => ToStringUrlParameters().Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(6461),"");
		
		public string ToStringJson(bool withParents=true) => ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112),A.OTWB.B(4394)).Replace(A.OTWB.B(15062),A.OTWB.B(8419)).Replace(A.OTWB.B(3788),A.OTWB.B(11900)).Replace(A.OTWB.B(15067),A.OTWB.B(3604)).Replace(A.OTWB.B(15074),A.OTWB.B(15079));

		public string ToStringUrlParameters(bool withParents=false) => A.OTWB.B(8419) + (EntryID<1?A.OTWB.B(15109):A.OTWB.B(15084)+EntryID.ToString()+A.OTWB.B(6461))
																+ (CustomerFK == null?"":withParents?A.OTWB.B(182231)+CustomerCustomerFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607):A.OTWB.B(182200)+CustomerFK.ToString()+A.OTWB.B(6461))
																+ (CoverageTownFK < 1?"":withParents?A.OTWB.B(219258)+AddressTownCoverageTownFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607):A.OTWB.B(219219)+CoverageTownFK.ToString()+A.OTWB.B(6461))
																+ (string.IsNullOrEmpty(Url)?A.OTWB.B(220038):A.OTWB.B(220021)+Url+A.OTWB.B(6461))
																+ (CreatedBy==null?A.OTWB.B(15897):A.OTWB.B(15868)+CreatedBy.ToString()+A.OTWB.B(6461))
																+ (CreatedOn==null?A.OTWB.B(15957):A.OTWB.B(15928)+CreatedOn.ToString()+A.OTWB.B(6461))
																+ (UpdatedBy==null?A.OTWB.B(16017):A.OTWB.B(15988)+UpdatedBy.ToString()+A.OTWB.B(6461))
																+ (UpdatedOn==null?A.OTWB.B(16077):A.OTWB.B(16048)+UpdatedOn.ToString()+A.OTWB.B(6461))
																+ A.OTWB.B(16108)
																+ (IsDeleted.ToString())
																+ A.OTWB.B(16137)
																+ (SysRowVersion.ToString())
																+ A.OTWB.B(6461)
																+ (string.IsNullOrEmpty(SysRef)?A.OTWB.B(16199):A.OTWB.B(16176)+SysRef+A.OTWB.B(6461))
																+ (CourierCustomerFK == null?"":withParents?A.OTWB.B(205658)+CourierCustomerCourierCustomerFK.ToStringUrlParameters(withParents)+A.OTWB.B(3607):A.OTWB.B(205613)+CourierCustomerFK.ToString()+A.OTWB.B(6461))
																+  A.OTWB.B(16224);
		
		public string ToStringUrl()   => ToStringUrlParameters(false).Replace(A.OTWB.B(8419),"").Replace(A.OTWB.B(16224),"").Replace(A.OTWB.B(6461),"");
		#endregion Generated Model Related Code

		#region Parent properties

        [ForeignKey("CustomerFK"), InverseProperty("CourierServiceProviderCustomerFKs")]
        public virtual Customer CustomerCustomerFK => CustomerFK==null?null:_CustomerCustomerFK??=DTO.Customer_X(A.OTWB.B(182262)+CustomerFK.ToString()).FirstOrDefault();
        Customer _CustomerCustomerFK;

        [ForeignKey("CoverageTownFK"), InverseProperty("CourierServiceProviderCoverageTownFKs")]
        public virtual AddressTown AddressTownCoverageTownFK => CoverageTownFK<1?null:_AddressTownCoverageTownFK??=DTO.AddressTown_X(A.OTWB.B(208693)+CoverageTownFK.ToString()).FirstOrDefault();
        AddressTown _AddressTownCoverageTownFK;

        [ForeignKey("CourierCustomerFK"), InverseProperty("CourierServiceProviderCourierCustomerFKs")]
        public virtual CourierCustomer CourierCustomerCourierCustomerFK => CourierCustomerFK==null?null:_CourierCustomerCourierCustomerFK??=DTO.CourierCustomer_X(A.OTWB.B(205915)+CourierCustomerFK.ToString()).FirstOrDefault();
        CourierCustomer _CourierCustomerCourierCustomerFK;
		#endregion Parent properties

		#region Child properties
		public virtual async Task<ICollection<CourierAgent>> CourierAgentCourierServiceProviderFKs(string sqlFilter="") => await DTO.CourierAgent(A.OTWB.B(212553)+EntryID.ToString()+A.OTWB.B(16251)+EntryID.ToString()+A.OTWB.B(16258)+EntryID.ToString()+ sqlFilter ?? A.OTWB.B(220057));
		public virtual async Task<ICollection<PickupRequest>> PickupRequestCourierServiceProviderFKs(string sqlFilter="") => await DTO.PickupRequest(A.OTWB.B(191156)+EntryID.ToString()+A.OTWB.B(16251)+EntryID.ToString()+A.OTWB.B(16258)+EntryID.ToString()+ sqlFilter ?? A.OTWB.B(220057));
		#endregion Child properties

		#region Static
		public static string ALL(string search="",int pageNo=1,int pageSize=25) => A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16452)+pageNo.ToString(CultureInfo.InvariantCulture)+A.OTWB.B(16477)+pageSize.ToString(CultureInfo.InvariantCulture);
		public static string RowFirst(int id,string search="") => A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16506)+id.ToString(CultureInfo.InvariantCulture);
		public static string RowLast(int id,string search="") => A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16535)+id.ToString(CultureInfo.InvariantCulture);
		public static string RowPrevious(int id,string search="") => A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16562)+id.ToString(CultureInfo.InvariantCulture);
		public static string RowNext(int id,string search="") => A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+A.OTWB.B(16427)+Utils.valNull(search)+A.OTWB.B(16597)+id.ToString(CultureInfo.InvariantCulture);
		#endregion Static

		public int? CourierCustomerFK { get; set; }
		public int CoverageTownFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? CustomerFK { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string Url { get; set; }
	}
	/// <summary>
	/// For Search
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CourierServiceProvider_Search
	{
		#if REPEAT // built in CourierServiceProvider_Search.cs
		public int? EntryID_1{get;set;}
		public int? EntryID_2{get;set;}
		public int? CustomerFK_1{get;set;}
		public int? CustomerFK_2{get;set;}
		public int? CoverageTownFK_1{get;set;}
		public int? CoverageTownFK_2{get;set;}
		public string Url_1{get;set;}
		public int? CourierCustomerFK_1{get;set;}
		public int? CourierCustomerFK_2{get;set;}
		#endif

		public string SysDataSP { private get; set; } = A.OTWB.B(220057);
		public string Search()	=> A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+Utils.GetSessionValue(Sessions.UserEntryID,A.OTWB.B(1525))+A.OTWB.B(16392)+Utils.GetSessionValue(Sessions.SessionID,A.OTWB.B(1525))+(  EntryID_1==null?"":A.OTWB.B(16669)+Utils.valNull(EntryID_1.ToString(),true))
														   +(  EntryID_2==null?"":A.OTWB.B(16700)+Utils.valNull(EntryID_2.ToString(),true))
														   +(CustomerFK_1==null?"":A.OTWB.B(182484)+Utils.valNull(CustomerFK_1.ToString(),true))
														   +(CustomerFK_2==null?"":A.OTWB.B(182521)+Utils.valNull(CustomerFK_2.ToString(),true))
														   +(CoverageTownFK_1==null?"":A.OTWB.B(219750)+Utils.valNull(CoverageTownFK_1.ToString(),true))
														   +(CoverageTownFK_2==null?"":A.OTWB.B(219795)+Utils.valNull(CoverageTownFK_2.ToString(),true))
														   +(         Url_1==null?"":A.OTWB.B(220114)+Utils.valNull(Url_1,false))
														   +(CourierCustomerFK_1==null?"":A.OTWB.B(206188)+Utils.valNull(CourierCustomerFK_1.ToString(),true))
														   +(CourierCustomerFK_2==null?"":A.OTWB.B(206239)+Utils.valNull(CourierCustomerFK_2.ToString(),true));
	}
	#endregion CourierServiceProvider
}
