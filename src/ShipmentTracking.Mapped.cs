namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;

	using System.Data.SqlClient;
	using System.Globalization;

	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Web.Mvc;

	using static Common;

	using MyCode;

	[Table("tbShipmentTracking", Schema = "dbo")]
	public partial class ShipmentTracking
	{

		#region Properties

		static string SysDataSP_1 = A.OTWB.B(591204);

		private Shipment ShipmentShipmentFK_;
		private AddressLocation AddressLocationAddressLocationFK_;

		[DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		[Key]
		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }

		[Required]
		[ForeignKey("ShipmentShipmentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Shipment")]
		public int ShipmentFK { get; set; }


		[Display(Name = "Address Location")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int AddressLocationFK { get; set; }


		[DataTypeAttribute(DataType.Date)]
		[Display(Name = "Date Arrived")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		public DateTime DateArrived { get; set; }

		[Display(Name = "Date Left")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateLeft { get; set; }

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }


		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }


		[Display(Name = "Updated On")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }


		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInputAttribute]
		public long SysRowVersion { get; set; }

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }






		#endregion 

		#region Display

		public string _ModelName => A.OTWB.B(591026);

		public string _TableName => A.OTWB.B(591059);
        public string _SelectSQL => A.OTWB.B(591096);
        #endregion

        #region Summary

        public override string ToString()
		{
			return ToStringUrlParameters(false).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}

        public string ToStringUrlParameters(bool withParents = false)
		{

			return
				A.OTWB.B(8419)
				+ (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID + A.OTWB.B(6461))
				+ (ShipmentFK < 1 ? "" : (withParents ? A.OTWB.B(586778) + ShipmentShipmentFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(586747) + ShipmentFK + A.OTWB.B(6461)))
				+ (AddressLocationFK < 1 ? "" : (withParents ? A.OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : A.OTWB.B(243497) + AddressLocationFK + A.OTWB.B(6461)))
				+ A.OTWB.B(591171) + DateArrived + A.OTWB.B(6461)
				+ (!DateLeft.HasValue ? A.OTWB.B(350353) : A.OTWB.B(350326) + DateLeft + A.OTWB.B(6461))
				+ (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy + A.OTWB.B(6461))
				+ (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn + A.OTWB.B(6461))
				+ (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy + A.OTWB.B(6461))
				+ (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn + A.OTWB.B(6461))
				+ A.OTWB.B(16108) + IsDeleted.ToString()
				+ A.OTWB.B(16137) + SysRowVersion + A.OTWB.B(6461)
				+ (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
				+ A.OTWB.B(16224)
				;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}


        #endregion
        #region Links
        [ForeignKey("ShipmentFK")]
		[InverseProperty("ShipmentTrackingShipmentFKs")]
		public virtual Shipment ShipmentShipmentFK => ShipmentFK < 1 ? null : ShipmentShipmentFK_ ?? (ShipmentShipmentFK_ = DTO.Shipment_X(A.OTWB.B(586809) + ShipmentFK).FirstOrDefault());

		[ForeignKey("AddressLocationFK")]
		[InverseProperty("ShipmentTrackingAddressLocationFKs")]
		public virtual AddressLocation AddressLocationAddressLocationFK => AddressLocationFK < 1 ? null : AddressLocationAddressLocationFK_ ?? (AddressLocationAddressLocationFK_ = DTO.AddressLocation_X(A.OTWB.B(243587) + AddressLocationFK).FirstOrDefault());
		#endregion

		#region MethodSPs
        public static string SysDataSP { private get => SysDataSP_1; set => SysDataSP_1 = value; }
        #region ALL
        #if REPEAT // built in ShipmentTracking.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
				A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) +
				A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) + A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif
		#endregion

		#region RowFirst,Last,Previous,Next

		#if REPEAT // built in ShipmentTracking.cs
		public static string RowFirst(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
				A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) +
				A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowLast(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
				A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) +
				A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowPrevious(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
				A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) +
				A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
        }
		public static string RowNext(int id, string search = "")
		{
			return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) +
				A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + A.OTWB.B(16427) + Utils.valNull(search) +
				A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
        }
		#endif
		#endregion



		#endregion
	}
}
