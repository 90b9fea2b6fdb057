using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data;
namespace  ErpWeb.Services.Models
{
	[Table("tbVehicleParkingFee", Schema = "dbo")]
	public partial class VehicleParkingFee 

	{
		private VehicleClass _VehicleClassVehicleClassFK;
		private ParkingLocation _ParkingLocationParkingLocationFK;
		private Currency _CurrencyCurrencyFK;
		private Frequency _FrequencyFeeFrequencyFK;
		
		[Key]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int EntryID { get; set; }
					

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Vehicle Class")]
		[ForeignKey("VehicleClassVehicleClassFK")]
		public int VehicleClassFK { get; set; }		

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Parking Location")]
		public int ParkingLocationFK { get; set; }		

		[Required]
		[Display(Name = "Parking Fee")]
		[DataType(DataType.Currency)]
		public decimal ParkingFee { get; set; }		

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Currency")]
		public int? CurrencyFK { get; set; }		

		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Fee Frequency")]
		public int FeeFrequencyFK { get; set; }	

		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Effective Date")]
		public DateTime? EffectiveDate { get; set; }		

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; }
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }   
		
		private static string _SysDataSP = GeneratedVelnovioDataCommand.CommandVehicleParkingFee_Website.ToString();
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		
		#if REPEAT // built in VehicleParkingFee.cs
		public static string ALL(  string search = "", int pageNo = 1, int pageSize = 25 )
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP 
					+ " @EntryIDSession = " +	MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")+ ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@Search = " + MyCode.Utils.valNull(search)
					+ ",@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
  
		}
		public static string RowFirst( int id, string search = "")
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP  
					+ " @EntryIDSession = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +  ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@Search = " + MyCode.Utils.valNull(search)
					+ ",@RowFirst = " + (id.ToString(System.Globalization.CultureInfo.InvariantCulture)) ;	
		}
		#endif
		
		#if REPEAT // built in VehicleParkingFee.cs
		public static string RowLast( int id,string search = "" )
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP 
					+ " @EntryIDSession = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +  ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@Search = " + MyCode.Utils.valNull(search)
					+ ",@RowLast = " + (id.ToString(System.Globalization.CultureInfo.InvariantCulture)) ;	
		}
		public static string RowPrevious( int id, string search = "" )
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP  
					+ " @EntryIDSession = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +  ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@Search = " + MyCode.Utils.valNull(search)
					+ ",@RowPrevious = " + (id.ToString(System.Globalization.CultureInfo.InvariantCulture)) ;	
		}
		#endif
		
		#if REPEAT // built in VehicleParkingFee.cs
		public static string RowNext( int id, string search = "")
		{
			return System.Data.CommandType.StoredProcedure + " " + SysDataSP + " @EntryIDSession = " 
					+ MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1") +  ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
  					+ ",@Search = " + MyCode.Utils.valNull(search)
					+ ",@RowNext = " + (id.ToString(System.Globalization.CultureInfo.InvariantCulture)) ;	
		}
		#endif
		
		#if REPEAT // built in VehicleParkingFee.cs
		[ForeignKey("VehicleClassFK")]
		[InverseProperty("VehicleParkingFeeVehicleClassFKs")]
		public virtual VehicleClass VehicleClassVehicleClassFK { get { return _VehicleClassVehicleClassFK ?? (_VehicleClassVehicleClassFK = DTO.VehicleClass("EntryID-" + VehicleClassFK.ToString()).Result.FirstOrDefault()); } }
		#endif

		#if REPEAT // built in VehicleParkingFee.cs
		[ForeignKey("ParkingLocationFK")]
		[InverseProperty("VehicleParkingFeeParkingLocationFKs")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK { get { return _ParkingLocationParkingLocationFK ?? (_ParkingLocationParkingLocationFK = DTO.ParkingLocation("EntryID-" + ParkingLocationFK.ToString()).Result.FirstOrDefault()); } }
		#endif

		#if REPEAT // built in VehicleParkingFee.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("VehicleParkingFeeCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK { get { return CurrencyFK == null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency("EntryID-" + CurrencyFK.ToString()).Result.FirstOrDefault()); } }
		#endif

		#if REPEAT // built in VehicleParkingFee.cs
		[ForeignKey("FeeFrequencyFK")]
		[InverseProperty("VehicleParkingFeeFeeFrequencyFKs")]
		public virtual Frequency FrequencyFeeFrequencyFK { get { return _FrequencyFeeFrequencyFK ?? (_FrequencyFeeFrequencyFK = DTO.Frequency("EntryID-" + FeeFrequencyFK.ToString()).Result.FirstOrDefault()); } }
		#endif
	}
}
