/*
 * Maps a hotel room row of dbo.tbHotelRoom, with validation and display rules for MVC forms. It
 * also builds a caret-separated parameter string that ToString, ToStringJson and ToStringUrl each
 * rewrite with their own replacements. The parent category is loaded on demand through
 * DTO.HotelRoomCategory_X and then cached on the instance. Static helpers build EXEC command text
 * for the stored procedure named in SysDataSP. That text carries the session user and session id,
 * plus paging values that pick a list page or a single neighbouring row.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;




namespace ErpWeb.Services.Models
{
	[Table("tbHotelRoom", Schema = "dbo")]
	public class HotelRoom
	{
		public HotelRoom()
		{
		}

			
		/// <summary>
		/// Starts at 0 until the database assigns the identity; the serializer writes -1 for any
		/// value below 1, so unsaved rooms share one marker.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Display(Name = "Id")]
		[Key]
		public int EntryID { get; set; } = 0;

			
		/// <summary>
		/// Any value below 1 counts as "no category", both in the serializer and in the lazy
		/// navigation getter.
		/// </summary>
		[Required]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Hotel Room Category")]
		[ForeignKey("HotelRoomCategoryHotelRoomCategoryFK")]
		public int HotelRoomCategoryFK { get; set; }

			
		[Required]
		[MaxLength(50)]
		[Display(Name = "Room ID")]
		public string RoomID { get; set; }

			
		[MaxLength(50)]
		[Display(Name = "Connected1 Room ID")]
		public string Connected1RoomID { get; set; }

			
		[MaxLength(50)]
		[Display(Name = "Connected2 Room ID")]
		public string Connected2RoomID { get; set; }

			
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Created On")]
		public DateTime? CreatedOn { get; set; }

			
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Updated By")]
		public int? UpdatedBy { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		public DateTime? UpdatedOn { get; set; }

			
		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted { get; set; } = false;

			
		/// <summary>
		/// Hidden on forms but always included in the serialized parameter string, unlike the
		/// nullable fields.
		/// </summary>
		[HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion { get; set; } = 0;

			
		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef { get; set; }

			
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Max Adults")]
		public short? MaxAdults { get; set; }

			
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Max Children")]
		public short? MaxChildren { get; set; }

			
		[DataType(DataType.MultilineText)]
		[MaxLength(250)]
		[Display(Name = "Notes")]
		public string Notes { get; set; }


		/// <summary>
		/// Fixed metadata strings; _SelectSQL aliases the table as HotelRoom, so column references
		/// built on it must use that alias.
		/// </summary>
		public string _ModelName
		{
			get { return "HotelRoom"; }
		}
		public string _TableName
		{
			get { return "[dbo].[tbHotelRoom]"; }
		}
		public string _SelectSQL
		{
			get { return "SELECT HotelRoom.* FROM [dbo].[tbHotelRoom] AS HotelRoom"; }
		}

		public override string ToString()
		{
			// Uses the default withParents=false, so no parent block appears. Example:
			// "^EntryID=5^RoomID=101" becomes "&EntryID=5&RoomID=101", keeping the leading
			// separator.
			return ToStringUrlParameters().Replace("^", "&").Replace("[eq]", "=").Replace("float]:", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults withParents to true, which reads the category navigation property and may
			// query the database. The parent block "$func$[HotelRoomCategory]:..." becomes
			// "{Created by C#: HotelRoomCategory]:...".
			return ToStringUrlParameters(withParents).Replace("^", "&").Replace("[eq]", "=").Replace("$func$[", "{Created by C#: ")
				.Replace("float]:", ": ").Replace("$scalar$[", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Fields are emitted in this fixed order. Null or empty optional values are left out,
			// while EntryID, IsDeleted and SysRowVersion are always present. The dates use
			// DateTime.ToString, so their text follows the current culture.
			return
				"" +
				"^EntryID=" + ((EntryID < 1) ? "-1" : EntryID.ToString()) + "" +
				((HotelRoomCategoryFK < 1) ? "" : (!withParents ? "^HotelRoomCategoryFK=" + HotelRoomCategoryFK.ToString() + ""
				: "$func$[HotelRoomCategory]:" + HotelRoomCategoryHotelRoomCategoryFK.ToStringUrlParameters(withParents) + "")) +
				((string.IsNullOrEmpty(RoomID)) ? "" : "^RoomID=" + RoomID + "") +
				((string.IsNullOrEmpty(Connected1RoomID)) ? "" : "^Connected1RoomID=" + Connected1RoomID + "") +
				((string.IsNullOrEmpty(Connected2RoomID)) ? "" : "^Connected2RoomID=" + Connected2RoomID + "") +
				((!CreatedBy.HasValue) ? "" : "^CreatedBy=" + CreatedBy.ToString() + "") +
				((!CreatedOn.HasValue) ? "" : "^CreatedOn=" + CreatedOn.ToString() + "") +
				((!UpdatedBy.HasValue) ? "" : "^UpdatedBy=" + UpdatedBy.ToString() + "") +
				((!UpdatedOn.HasValue) ? "" : "^UpdatedOn=" + UpdatedOn.ToString() + "") +
				"^IsDeleted=" + IsDeleted.ToString() + "" +
				"^SysRowVersion=" + SysRowVersion.ToString() + "" +
				((string.IsNullOrEmpty(SysRef)) ? "" : "^SysRef=" + SysRef + "") +
				((!MaxAdults.HasValue) ? "" : "^MaxAdults=" + MaxAdults.ToString() + "") +
				((!MaxChildren.HasValue) ? "" : "^MaxChildren=" + MaxChildren.ToString() + "") +
				((string.IsNullOrEmpty(Notes)) ? "" : "^Notes=" + Notes + "") + "";
		}


		public string ToStringUrl()
		{
			// Keeps the caret separators and only strips the marker prefixes; with the default
			// withParents=false this object adds no $func$ block of its own.
			return ToStringUrlParameters().Replace("$func$[", "").Replace("float]:","").Replace("$scalar$[", "");
		}


			
		public virtual async Task<ICollection<GuestBooking>> GuestBookingHotelRoomFKs(string sqlFilter = "")
		{
			return null;
		}


			
		public virtual async Task<ICollection<GuestStay>> GuestStayHotelRoomFKs(string sqlFilter = "")
		{
			return null;
		}


			
		public virtual async Task<ICollection<HotelRoomAmenity>> HotelRoomAmenityHotelRoomFKs(string sqlFilter = "")
		{
			return null;
		}



		[ForeignKey("HotelRoomCategoryFK")]
		[InverseProperty("HotelRoomHotelRoomCategoryFKs")]
		public virtual HotelRoomCategory HotelRoomCategoryHotelRoomCategoryFK
		{
			// Returns null when the key is below 1. Otherwise the first read runs the query and
			// stores its first row in the backing field. If no row matches, the field stays null
			// and the query runs again on the next read. Changing HotelRoomCategoryFK after a load
			// does not clear the cached parent.
			get { return (HotelRoomCategoryFK < 1) ? null : _HotelRoomCategoryHotelRoomCategoryFK ?? (_HotelRoomCategoryHotelRoomCategoryFK = DTO.HotelRoomCategory_X( "SELECT * FROM tbHotelRoomCategory WHERE EntryID = " + HotelRoomCategoryFK.ToString() ).FirstOrDefault()); }
		}
		private HotelRoomCategory _HotelRoomCategoryHotelRoomCategoryFK;

		
		//For SQL Server
		private static string _SysDataSP = "spb_SysDataSQL";
		/// <summary>
		/// Static, so a new procedure name set here applies to every command string built
		/// afterwards by all instances; only the setter is public.
		/// </summary>
		public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

		private static string FilterLiteral(string value)
		{
			string text = value ?? "";
			return text.Replace("'", "''");
		}
		
		/// <summary>
		/// Only builds command text, which the caller must run. The user id is inserted unquoted,
		/// while the session id passes through SingleQuotesExceptNull. Paging numbers use invariant
		/// culture, and the defaults request page 1 of 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @DataModel = 'HotelRoom', @Filter = '" + FilterLiteral(search) + "', @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);		}
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @DataModel = 'HotelRoom', @Filter = '" + FilterLiteral(search) + "', @PageNo = 1, @PageSize = 1, @FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @DataModel = 'HotelRoom', @Filter = '" + FilterLiteral(search) + "', @PageNo = -1, @PageSize = 1, @FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @DataModel = 'HotelRoom', @Filter = '" + FilterLiteral(search) + "', @PageNo = 0, @PageSize = 1, @FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @UserID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + ", @DataModel = 'HotelRoom', @Filter = '" + FilterLiteral(search) + "', @PageNo = -2, @PageSize = 1, @FirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
	}
}
