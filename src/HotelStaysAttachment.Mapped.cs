/*
 * Maps rows of dbo.tbHotelStaysAttachment to an entity whose data annotations drive validation,
 * display and key mapping. Two parent records, the hotel stay and the attachment type, are fetched
 * through DTO on first access and cached per instance. ToStringUrlParameters builds one delimited
 * string from the fields, and ToString, ToStringJson and ToStringUrl each post-process that string
 * with chained replacements. The static methods only build command strings from the class-wide
 * SysDataSP, session values, search text and paging or row-navigation arguments; they run nothing
 * themselves.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlClient;
	using System.Web.Mvc;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;

	[Table("tbHotelStaysAttachment", Schema = "dbo")]
	public partial class HotelStaysAttachment
	{
		/// <summary>
		/// Filled on the first read of HotelStaysHotelStaysFK and never reset, so a later change to
		/// HotelStaysFK still returns the parent cached earlier.
		/// </summary>
		private HotelStays _HotelStaysHotelStaysFK;
		private HotelStaysAttachmentType _HotelStaysAttachmentTypeAttachmentType;

		public HotelStaysAttachment()
		{
		}

		[Display(Name = "Id")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[Key]
		public int EntryID { get; set; }

		/// <summary>
		/// A value below 1, including the default 0, means no parent: the parent lookup returns
		/// null and serialization leaves the field out.
		/// </summary>
		[Display(Name = "Hotel Stays")]
		[ForeignKey("HotelStaysHotelStaysFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int HotelStaysFK { get; set; }

		[Display(Name = "Filename")]
		[MaxLength(250)]
		[Required]
		[DataType(DataType.MultilineText)]
		public string Filename { get; set; }

		[Display(Name = "File Size")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FileSize { get; set; }

		[Display(Name = "Mime Type")]
		[MaxLength(150)]
		public string MimeType { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(150)]
		public string Notes { get; set; }

		[Display(Name = "Attachment Type")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AttachmentType { get; set; }

		[Display(Name = "Created By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CreatedBy { get; set; }

		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy { get; set; }

		[Display(Name = "Updated On")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

		[Display(Name = "Deleted?")]
		[Required]
		public bool IsDeleted { get; set; }

		[Display(Name = "Sys Row Version")]
		[HiddenInput]
		public long SysRowVersion { get; set; }

		[Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		/// <summary>
		/// Base64Data is not part of any string that ToStringUrlParameters builds.
		/// </summary>
		public String Base64Data { get; set; }
		public string _ModelName
		{
			get {
				return A.OTWB.B(434578);
			}
		}

		public string _TableName
		{
			get {
				return A.OTWB.B(434619);
			}
		}

		public string _SelectSQL
		{
			get {
				return A.OTWB.B(434664);
			}
		}

		/// <summary>
		/// The replacements run left to right on the output of ToStringUrlParameters(false), so
		/// each later pattern sees the text the earlier ones produced.
		/// </summary>
		public override string ToString()
		{
			return ToStringUrlParameters().Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(6461), "");
		}
		/// <summary>
		/// withParents defaults to true here, so building the string can load both parent records
		/// from the database.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace(A.OTWB.B(10112), A.OTWB.B(4394)).Replace(A.OTWB.B(15062), A.OTWB.B(8419)).Replace(A.OTWB.B(3788), A.OTWB.B(11900)).Replace(A.OTWB.B(15067), A.OTWB.B(3604)).Replace(A.OTWB.B(15074), A.OTWB.B(15079));
		}

		/// <summary>
		/// Each field picks one of two constant pieces. For example, EntryID 0 emits only the first
		/// piece, while EntryID 5 emits the second piece, then "5", then the closing piece.
		/// HotelStaysFK below 1 and a null AttachmentType add nothing at all. With withParents set,
		/// each parent's own ToStringUrlParameters is nested with the same flag, which requires the
		/// referenced rows to exist.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			var s = A.OTWB.B(8419)
				+ (EntryID < 1 ? A.OTWB.B(15109):A.OTWB.B(15084) +  EntryID.ToString() + A.OTWB.B(6461))
				+ (HotelStaysFK >= 1 ? !withParents ? A.OTWB.B(434747) + HotelStaysFK.ToString() + A.OTWB.B(6461) : A.OTWB.B(434782) + HotelStaysHotelStaysFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607) : "")+ (string.IsNullOrEmpty(Filename) ? A.OTWB.B(23574):A.OTWB.B(23547) +  Filename + A.OTWB.B(6461))
				+ (!FileSize.HasValue ? A.OTWB.B(23630) : A.OTWB.B(23603) + FileSize.ToString() + A.OTWB.B(6461)) + (string.IsNullOrEmpty(MimeType) ? A.OTWB.B(23686) : A.OTWB.B(23659) + MimeType + A.OTWB.B(6461))
				+ (string.IsNullOrEmpty(Notes) ? A.OTWB.B(15845) : A.OTWB.B(15824) + Notes + A.OTWB.B(6461)) + (!AttachmentType.HasValue ? "":!withParents ? A.OTWB.B(23715) + AttachmentType.ToString() + A.OTWB.B(6461):A.OTWB.B(23754) + HotelStaysAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + A.OTWB.B(3607)) + (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) + (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461))
				+ (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) + (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) + A.OTWB.B(16108) + IsDeleted.ToString() + A.OTWB.B(16137) + SysRowVersion.ToString()
				+A.OTWB.B(6461) + (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461))
				+A.OTWB.B(16224);
			return s;
		}
		/// <summary>
		/// ToStringUrl always uses withParents false and then removes the opening, closing and
		/// separator pieces.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters(false).Replace(A.OTWB.B(8419), "").Replace(A.OTWB.B(16224), "").Replace(A.OTWB.B(6461), "");
		}

		/// <summary>
		/// Returns null when HotelStaysFK is below 1. Otherwise it queries once and caches the
		/// first row. If no row matches, the cache stays null and the next read queries again.
		/// </summary>
		[ForeignKey("HotelStaysFK")]
		[InverseProperty("HotelStaysAttachmentHotelStaysFKs")]
		public virtual HotelStays HotelStaysHotelStaysFK
		{
			get
			{
				return HotelStaysFK >= 1 ? _HotelStaysHotelStaysFK ?? (_HotelStaysHotelStaysFK = DTO.HotelStays_X(A.OTWB.B(434817) + HotelStaysFK.ToString()).FirstOrDefault()):null;
			}
		}
		/// <summary>
		/// Keyed on HasValue rather than a range check, so an AttachmentType of 0 still triggers a
		/// query.
		/// </summary>
		[InverseProperty("HotelStaysAttachmentAttachmentTypes")]
		[ForeignKey("AttachmentType")]
		public virtual HotelStaysAttachmentType HotelStaysAttachmentTypeAttachmentType
		{
			get
			{
				return AttachmentType.HasValue ? _HotelStaysAttachmentTypeAttachmentType ?? (_HotelStaysAttachmentTypeAttachmentType = DTO.HotelStaysAttachmentType_X(A.OTWB.B(434916) + AttachmentType.ToString()).FirstOrDefault()):null;
			}
		}

		/// <summary>
		/// Static, so one value is shared by every instance and every caller. Setting it changes
		/// all command strings built afterwards.
		/// </summary>
		static string _SysDataSP = A.OTWB.B(434991);
		/// <summary>
		/// The getter is private, so outside code can replace the value but only this class can
		/// read it.
		/// </summary>
		public static string SysDataSP
		{
			private get {
				return _SysDataSP;
			}
			set {
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// The session user id and session id are read at call time, each with the same fallback
		/// argument. pageNo and pageSize use the invariant culture so the digits do not depend on
		/// the thread's culture. With the defaults, page 1 of 25 rows is requested.
		/// </summary>
		public static string ALL(string search="", int pageNo = 1, int pageSize = 25)
		{
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+ErpWeb.Services.MyCode.Utils.valNull(search)
				+A.OTWB.B(16452)+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+A.OTWB.B(16477)+pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext repeat the prefix built by ALL and differ
		/// only in the constant piece placed before the invariant-formatted id.
		/// </summary>
		public static string RowFirst(int id, string search="")
		{
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+ErpWeb.Services.MyCode.Utils.valNull(search)
			+A.OTWB.B(16506)+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search="")
		{
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+ErpWeb.Services.MyCode.Utils.valNull(search)
			+A.OTWB.B(16535)+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search="")
		{
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+ErpWeb.Services.MyCode.Utils.valNull(search)
			+A.OTWB.B(16562)+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search="")
		{
			return A.OTWB.B(5722)+SysDataSP+A.OTWB.B(16373)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525))+A.OTWB.B(16392)+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))+A.OTWB.B(16427)+ErpWeb.Services.MyCode.Utils.valNull(search)
			+A.OTWB.B(16597)+id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Id is separate from the key EntryID and is not used in serialization, lookups or command
		/// strings.
		/// </summary>
		public int Id { get; set; }
	}
}
