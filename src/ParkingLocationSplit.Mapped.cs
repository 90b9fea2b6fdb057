using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
namespace ErpWeb.Services.Models
{
	[Table(name:"tbParkingLocationSplit", Schema = "dbo")]
	public partial class ParkingLocationSplit
	{

		public ParkingLocationSplit()
		{

		}
		static string sysDataSP = "usp_Search_FinEPS_EonParkingLocationSplit";
		public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

		#region Generated Columns

		[Key]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int EntryID { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("ParkingLocationParkingLocationFK")]
		[Display(Name = "Parking Location")]
		public int? ParkingLocationFK { get; set; }



		[Display(Name = "Percent Attendant")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PercentAttendant { get; set; }


		[Display(Name = "Percent Owner")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PercentOwner { get; set; }


		[Display(Name = "Percent Platform")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PercentPlatform { get; set; }


		[Display(Name = "Percent Others")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? PercentOthers { get; set; }


		[DataType(DataType.Date)]
		[Display(Name = "Start Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Required]
		public DateTime StartDate { get; set; }


		[DataType(DataType.Date)]
		[Display(Name = "End Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EndDate { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }


		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }


		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }


		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }


		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; }


		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }


		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }




		#endregion Generated Columns


		#region Generated ToString

		#if REPEAT // built in ParkingLocationSplit.cs
		public string _ModelName { get { return "ParkingLocationSplit"; } }
		public string _TableName { get { return "tbParkingLocationSplit"; } }
		public string _SelectSQL { get { return "SELECT * FROM v_ParkingLocationSplit"; } }
		#endif

		/// <summary>convert entire object to parameters 'json' data as string</summary>
		public override string ToString()
		{
			return ToStringUrlParameters(withParents: false)
				.Replace("?", "null")	// null values should not be quoted
				.Replace("null&", "?")  // keep the leading question mark
				.Replace("'", "")       // already inside url, no need to quote values
				;
		}
		/// <summary>convert entire object to json json as string</summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents: withParents)
				.Replace("?", "null")   // null values should not be quoted
				.Replace("null&", "?")  // keep the leading question mark
				.Replace("Parking Location ", "Parking Location")
				.Replace("Start Date ", "Start Date")
				.Replace("Deleted? ", "Deleted?")
				;
		}
		/// <summary>convert entire object to url parameters as string</summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			return "?"
				 + (EntryID < 1 ? "" : "&EntryID='" + EntryID.ToString() + "'")

				+ (!ParkingLocationFK.HasValue ? ""
					: !withParents ? "&ParkingLocationFK='" + ParkingLocationFK.ToString() + "'"
					: "&ParkingLocationFK=(" + this.ParkingLocationParkingLocationFK.ToStringUrlParameters(withParents: withParents) + ")")
				+ (!PercentAttendant.HasValue ? "" : "&PercentAttendant='" + PercentAttendant.ToString() + "'")

				+ (!PercentOwner.HasValue ? "" : "&PercentOwner='" + PercentOwner.ToString() + "'")
				+ (!PercentPlatform.HasValue ? "" : "&PercentPlatform='" + PercentPlatform.ToString() + "'")
				+ (!PercentOthers.HasValue ? "" : "&PercentOthers='" + PercentOthers.ToString() + "'")


				+ "&StartDate='" + StartDate.ToString() + "'"
				+ (!EndDate.HasValue ? "" : "&EndDate='" + EndDate.ToString() + "'")

				+ (!CreatedBy.HasValue ? "" : "&CreatedBy='" + CreatedBy.ToString() + "'")
				+ (!CreatedOn.HasValue ? "" : "&CreatedOn='" + CreatedOn.ToString() + "'")

				+ (!UpdatedBy.HasValue ? "" : "&UpdatedBy='" + UpdatedBy.ToString() + "'")
				+ (!UpdatedOn.HasValue ? "" : "&UpdatedOn='" + UpdatedOn.ToString() + "'")

				+ "&IsDeleted='" + IsDeleted.ToString()

				+ "'&SysRowVersion='" + SysRowVersion.ToString() + "'"

				+ (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef='" + SysRef + "'")

				+ "&"; // to make it easy to add more parameters
		}

		/// <summary>convert entire object to url as string</summary>
		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(false)
				.Replace("?", "")       // already inside action after a question mark, no need to add it again
				.Replace("&", "")       // if one param, then '&' is no needed
				.Replace("'", "")       // values inside url are not quoted
				;
		}
		#endregion Generated ToString


		#region Generated one to many references

		private ParkingLocation pParkingLocationParkingLocationFK;

		[InverseProperty("ParkingLocationSplitParkingLocationFKs")]
		[ForeignKey("ParkingLocationFK")]
		public virtual ParkingLocation ParkingLocationParkingLocationFK
		{
			get
			{
				return ParkingLocationFK == null ? null
					: pParkingLocationParkingLocationFK
					?? (pParkingLocationParkingLocationFK = DTO.ParkingLocation_X("SELECT * FROM tbParkingLocation WHERE EntryID = " + ParkingLocationFK).FirstOrDefault());
			}
		}

		#endregion Generated one to many references



		#region Database Static Functions
		public static string ALL(String search = "", Int32 pageNo = 1, Int32 pageSize = 25)
		{
			return "EXEC " + SysDataSP + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
				 + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
				 + ",@pSearch=" + MyCode.Utils.valNull(search)
				 + ",@pPageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
				 + ",@pPageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
			 ;
		}
		// Every row of the view (CRUD.HotelManager-ParkingLocationSplit.cs: ParkingLocationSplitView).
		public static string VIEW()
		{
			return new ParkingLocationSplit()._SelectSQL;
		}
		public static string RowFirst(Int32 id, String search = "")
		{
			return "EXEC " + SysDataSP + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
				 + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
				 + ",@pSearch=" + MyCode.Utils.valNull(search)
				 + ",@pCurrentID=" + id.ToString(CultureInfo.InvariantCulture)
			 ;
		}
		public static string RowLast(Int32 id, String search = "")
		{
			return "EXEC " + SysDataSP + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
				 + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
				 + ",@pSearch=" + MyCode.Utils.valNull(search)
				 + ",@pCurrentID=" + id.ToString(CultureInfo.InvariantCulture)
			 ;
		}
		public static string RowPrevious(Int32 id, String search = "")
		{
			return "EXEC " + SysDataSP + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
				 + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
				 + ",@pSearch=" + MyCode.Utils.valNull(search)
				 + ",@pCurrentID=" + id.ToString(CultureInfo.InvariantCulture)
			 ;
		}
		public static string RowNext(Int32 id, String search = "")
		{
			return "EXEC " + SysDataSP + " @pUserName=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Guest")
				 + ",@pSessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "Guest")
				 + ",@pSearch=" + MyCode.Utils.valNull(search)
				 + ",@pCurrentID=" + id.ToString(CultureInfo.InvariantCulture)
			 ;
		}

		#endregion Database Static Functions


	}

}
