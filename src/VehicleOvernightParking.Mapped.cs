/*
 * Maps one row of dbo.tbVehicleOvernightParking: a parking fee setting for a vehicle class at an
 * address location, with currency, fee frequency, effective date and audit columns. Related rows
 * are read on demand through DTO using hand-built SELECT text. Each single-row reference is
 * fetched once and kept in a private field, while the fee list is queried again on every call. The
 * static ALL and Row* methods only build exec text for the procedure named by SysDataSP, and the
 * caller runs that text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbVehicleOvernightParking", Schema = "dbo")]
    public partial class VehicleOvernightParking
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. Assigning SysDataSP changes
        /// the procedure used by all later ALL and Row* calls, not just the current request.
        /// </summary>
        private  static String sysDataSP = "usSL_VehicleOvernightParking";

        /// <summary>
        /// Writable from outside but readable only inside this class, so other code can point the
        /// command builders at another procedure without reading the current name.
        /// </summary>
        public static String SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public VehicleOvernightParking()
        {
        }

        //Primary key for Table: tbVehicleOvernightParking 

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        //FK VehicleClass
        [Display(Name = "Vehicle Class")]
        [Required]
        [ForeignKey("VehicleClassVehicleClassFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int VehicleClassFK { get; set; }

        //FK AddressLocation
        [Display(Name = "Address Location")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int AddressLocationFK { get; set; }

        /// <summary>
        /// DataType.Currency and the 0.00 format only shape display and editing, so 12.5 shows and
        /// edits as 12.50.
        /// </summary>
        [Required]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Parking Fee")]
        public decimal ParkingFee { get; set; }

        //FK Currency
        [Display(Name = "Currency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK { get; set; }

        //FK Frequency
        [Display(Name = "Fee Frequency")]
        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int FeeFrequencyFK { get; set; }

        /// <summary>
        /// Nullable, so an empty effective date binds as null. The format gives day, short month
        /// name and four-digit year in both display and edit fields.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Effective Date")]
        public DateTime? EffectiveDate { get; set; }

        //Audit
        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Editor templates render this as a hidden field, so the value loaded with the row travels
        /// back with the posted form.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

		//LIST: VehicleOvernightParkingFee
		public virtual async Task<ICollection<VehicleOvernightParkingFee>> VehicleOvernightParkingFeeVehicleOvernightParkingFKs(String sqlFilter = "")
		{
			//get from db

			if (sqlFilter.Trim() != "")
                sqlFilter = " and " + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter);

			// A filter of "where IsDeleted = 0" is trimmed, loses its first five letters and gets
			// " and " in front, giving ...WHERE VehicleOvernightParkingFK = 7 and  IsDeleted = 0.
			// A blank filter adds nothing, and a null filter throws at Trim.
			return await DTO.VehicleOvernightParkingFee("SELECT * FROM tbVehicleOvernightParkingFee WHERE VehicleOvernightParkingFK = " + this.EntryID.ToString() + sqlFilter);
		}

        //PK VehicleClass
        private VehicleClass _VehicleClassVehicleClassFK = null;
        /// <summary>
        /// On first read this blocks on the DTO task with Result and caches the row. FirstOrDefault
        /// gives null when no row matches, which leaves the cache empty, so the next read queries
        /// again. Once cached, changing VehicleClassFK does not reload it.
        /// </summary>
        [InverseProperty("VehicleOvernightParkingVehicleClassFKs")]
        [ForeignKey("VehicleClassFK")]
        public virtual VehicleClass VehicleClassVehicleClassFK => _VehicleClassVehicleClassFK ?? (_VehicleClassVehicleClassFK = DTO.VehicleClass("SELECT * FROM tbVehicleClass WHERE EntryID = " + this.VehicleClassFK.ToString()).Result.FirstOrDefault());

        //PK AddressLocation
        private AddressLocation _AddressLocationAddressLocationFK = null;
        /// <summary>
        /// Uses the same first-read caching as the vehicle class reference, keyed on
        /// AddressLocationFK.
        /// </summary>
        [InverseProperty("VehicleOvernightParkingAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK => _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation("SELECT * FROM tbAddressLocation WHERE EntryID = " + this.AddressLocationFK.ToString()).Result.FirstOrDefault());

        //PK Currency
        private Currency _CurrencyCurrencyFK = null;
        /// <summary>
        /// CurrencyFK is optional. When it is null the getter returns null without querying;
        /// otherwise it loads and caches the currency like the other references.
        /// </summary>
        [InverseProperty("VehicleOvernightParkingCurrencyFKs")]
        [ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK => _CurrencyCurrencyFK ?? (this.CurrencyFK == null ? null : (_CurrencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).Result.FirstOrDefault()));

        //PK Frequency
        private Frequency _FrequencyFeeFrequencyFK = null;
        /// <summary>
        /// Uses the same load-once pattern, keyed on FeeFrequencyFK.
        /// </summary>
        [InverseProperty("VehicleOvernightParkingFeeFrequencyFKs")]
        [ForeignKey("FeeFrequencyFK")]
        public virtual Frequency FrequencyFeeFrequencyFK => _FrequencyFeeFrequencyFK ?? (_FrequencyFeeFrequencyFK = DTO.Frequency("SELECT * FROM tbFrequency WHERE EntryID = " + this.FeeFrequencyFK.ToString()).Result.FirstOrDefault());

//This is dynamic, select 25 records by default
public static String ALL(String search = "", int pageNo = 1, int pageSize = 25)
{
			// Named parameters make their order irrelevant. EntryGuid and EntryID go as null with
			// SingleRow 0. Page values use invariant culture, so their text doesn't follow the
			// server's settings. For example, pageNo 2 and pageSize 25 end the text with @Page =
			// 2, @RecordsPerPage = 25.
			return " exec " + SysDataSP + " @WebUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @WebUserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
                ", @EntryGuid  = null" +
                ", @EntryID  = null" +
                ", @SingleRow  = 0" +
                ", @Search = " + Utils.valNull(search) +
                ", @Page = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @RecordsPerPage = " + pageSize.ToString(CultureInfo.InvariantCulture);
}

public static String RowFirst(int id, String search = "")
{
			return " exec " + SysDataSP + " @WebUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @WebUserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
                ", @EntryGuid  = null" +
                ", @EntryID  = null" +
                ", @SingleRow  = 0" +
                ", @Search = " + Utils.valNull(search) +
                ", @Prev = " + id.ToString(CultureInfo.InvariantCulture);
}

public static String RowLast(int id, String search = "")
{
			return " exec " + SysDataSP + " @WebUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @WebUserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
                ", @EntryGuid  = null" +
                ", @EntryID  = null" +
                ", @SingleRow  = 0" +
                ", @Search = " + Utils.valNull(search) +
                ", @Next = " + id.ToString(CultureInfo.InvariantCulture);
}

public static String RowPrevious(int id, String search = "")
{
			return " exec " + SysDataSP + " @WebUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @WebUserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
                ", @EntryGuid  = null" +
                ", @EntryID  = null" +
                ", @SingleRow  = 0" +
                ", @Search = " + Utils.valNull(search) +
    ", @PrevID = " + id.ToString(CultureInfo.InvariantCulture);
}

public static String RowNext(int id, String search = "")
{
    return " exec " + SysDataSP + " @WebUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @WebUserSessionFK = " + Utils.GetSessionValue(Sessions.SessionID, "1") + "" +
        ", @EntryGuid  = null" +
        ", @EntryID  = null" +
        ", @SingleRow  = 0" +
        ", @Search = " + Utils.valNull(search) +
        ", @NextID = " + id.ToString(CultureInfo.InvariantCulture);
}
}
}
