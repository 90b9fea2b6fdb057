using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using Utils=ErpWeb.Services.MyCode.Utils;
using C = A.OTWB;
namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		#region TripRatingItem

		/// <summary>
		/// Async entry point: the query text is run through Utils.R and the resulting reader is
		/// handed to the mapping overload below, which also disposes it.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<TripRatingItem>> TripRatingItem(string sql)
		{
			return TripRatingItem(await Utils.V(sql));
		}
		#endif
		/// <summary>
		/// Blocking counterpart of the async loader; it runs the query through Utils.W and maps the
		/// rows the same way, so both paths yield identical lists for the same SQL.
		/// </summary>
		public static List<TripRatingItem> TripRatingItem_X(string sql)
		{
			return TripRatingItem(Utils.W(sql));
		}
		public static List<TripRatingItem> TripRatingItem(SqlDataReader rdr)
		{
			// Disposing the reader here closes it once the rows are copied, so callers get a
			// finished list and never hold an open reader. A using block over a null reference is
			// legal in C# and skips disposal, which is why the null check can sit inside it.
			using(rdr)
			{
				// A null reader gives back null rather than an empty list, so callers must tell
				// "no reader" apart from "no rows". A query that matches nothing still returns an
				// empty, non-null list.
				if(rdr == null)
					return null;
				
				var s = new List<TripRatingItem>();
				
				// Only the current result set is read; further result sets from a batched query
				// are ignored and are lost when the reader is disposed.
				while(rdr.Read())
				{
					var item = new TripRatingItem();
					// Columns are looked up by name through the SqlDataReader indexer, so every
					// name requested here must be in the SELECT list of the query passed in. A
					// missing column throws instead of falling back to the default. The defaults
					// given only apply when the column is present but holds a database null.
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.TripRatingItemName = Utils.GetDBString(rdr[C.B(110716)], "");
					// The audit columns are read as nullable values, so rows without creator or
					// update details keep null here instead of 0 or a default date.
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					// Row version is read as a 64-bit value with 0 when null; code that compares
					// versions for concurrency should treat 0 as "unknown" rather than as a real
					// version.
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region Donation

		/// <summary>
		/// Donation loader; the async and sync forms differ only in how the reader is obtained.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<Donation>> Donation(string sql)
		{
			return Donation(await Utils.V(sql));
		}
		#endif
		public static List<Donation> Donation_X(string sql)
		{
			return Donation(Utils.W(sql));
		}
		public static List<Donation> Donation(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<Donation>();
				
				while(rdr.Read())
				{
					var item = new Donation();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					// Donor and request keys fall back to 0 on null, so 0 here means "not set" and
					// never matches a real entry.
					item.DonorFK = Utils.GetDBInt32(rdr[C.B(110753)], 0);
					item.DonationRequestFK = Utils.GetDBInt32(rdr[C.B(110768)], 0);
					// Amount is read as a decimal with 0 on null, which keeps money values free of
					// floating point rounding.
					item.AmountDonated = Utils.GetDBDecimal(rdr[C.B(110803)], 0);
					item.DonationCount = Utils.GetDBInt32Null(rdr[C.B(110830)]);
					item.DateDonated = Utils.GetDBDateTimeNull(rdr[C.B(110857)]);
					item.DonorNotes = Utils.GetDBString(rdr[C.B(110880)], "");
					item.MakeAnonymous = Utils.GetDBBool(rdr[C.B(110901)], false);
					item.IsRecurring = Utils.GetDBBool(rdr[C.B(110928)], false);
					// Frequency stays nullable, so a non-recurring donation can carry no frequency
					// at all.
					item.FrequencyFK = Utils.GetDBInt32Null(rdr[C.B(32553)]);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region DonationPurpose

		/// <summary>
		/// Purpose loader; ParentFK allows purposes to be nested, with null marking a top-level
		/// purpose.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<DonationPurpose>> DonationPurpose(string sql)
		{
			return DonationPurpose(await Utils.V(sql));
		}
		#endif
		public static List<DonationPurpose> DonationPurpose_X(string sql)
		{
			return DonationPurpose(Utils.W(sql));
		}
		public static List<DonationPurpose> DonationPurpose(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<DonationPurpose>();
				
				while(rdr.Read())
				{
					var item = new DonationPurpose();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.DonationPurposeName = Utils.GetDBString(rdr[C.B(110951)], "");
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.ParentFK = Utils.GetDBInt32Null(rdr[C.B(32796)]);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region DonationRequest

		/// <summary>
		/// Request loader covering targets, per-donor limits, dates and currency.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<DonationRequest>> DonationRequest(string sql)
		{
			return DonationRequest(await Utils.V(sql));
		}
		#endif
		public static List<DonationRequest> DonationRequest_X(string sql)
		{
			return DonationRequest(Utils.W(sql));
		}
		public static List<DonationRequest> DonationRequest(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<DonationRequest>();
				
				while(rdr.Read())
				{
					var item = new DonationRequest();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.RequestedBy = Utils.GetDBInt32(rdr[C.B(41318)], 0);
					item.DonationPurposeFK = Utils.GetDBInt32(rdr[C.B(110990)], 0);
					item.TargetAmount = Utils.GetDBDecimal(rdr[C.B(111025)], 0);
					// Both per-donor limits are read through the nullable decimal helper, so
					// either limit may be absent independently of the other.
					item.MinAmountPerDonor = Utils.GetDBDecimalNull(rdr[C.B(111050)], 0);
					item.MaxAmountPerDonor = Utils.GetDBDecimalNull(rdr[C.B(111085)], 0);
					item.DonationFrequency = Utils.GetDBInt32Null(rdr[C.B(111120)]);
					item.CanExceedTarget = Utils.GetDBBool(rdr[C.B(111155)], false);
					// StartDate uses the non-nullable reader, unlike StopDate, so every request
					// row is expected to carry a start date while the stop date may be open.
					item.StartDate = Utils.GetDBDateTime(rdr[C.B(663)]);
					item.StopDate = Utils.GetDBDateTimeNull(rdr[C.B(67412)]);
					item.TargetGroupFK = Utils.GetDBInt32Null(rdr[C.B(111186)]);
					item.TrackExpenditure = Utils.GetDBBool(rdr[C.B(111213)], false);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					item.CurrencyFK = Utils.GetDBInt32Null(rdr[C.B(31846)]);
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region DonationRequestAttachment

		/// <summary>
		/// Attachment loader; each row links to its request through DonationRequestFK.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<DonationRequestAttachment>> DonationRequestAttachment(string sql)
		{
			return DonationRequestAttachment(await Utils.V(sql));
		}
		#endif
		public static List<DonationRequestAttachment> DonationRequestAttachment_X(string sql)
		{
			return DonationRequestAttachment(Utils.W(sql));
		}
		public static List<DonationRequestAttachment> DonationRequestAttachment(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<DonationRequestAttachment>();
				
				while(rdr.Read())
				{
					var item = new DonationRequestAttachment();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.DonationRequestFK = Utils.GetDBInt32(rdr[C.B(110768)], 0);
					item.Filename = Utils.GetDBString(rdr[C.B(32344)], "");
					// File size is nullable, so an unknown size stays null rather than reading as
					// an empty file.
					item.FileSize = Utils.GetDBInt32Null(rdr[C.B(32361)]);
					item.MimeType = Utils.GetDBString(rdr[C.B(32378)], "");
					item.Notes = Utils.GetDBString(rdr[C.B(29674)], "");
					item.AttachmentType = Utils.GetDBInt32Null(rdr[C.B(32395)]);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region DonationRequestAttachmentType

		/// <summary>
		/// Attachment type loader; IsRequired defaults to false when the column is null.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<DonationRequestAttachmentType>> DonationRequestAttachmentType(string sql)
		{
			return DonationRequestAttachmentType(await Utils.V(sql));
		}
		#endif
		public static List<DonationRequestAttachmentType> DonationRequestAttachmentType_X(string sql)
		{
			return DonationRequestAttachmentType(Utils.W(sql));
		}
		public static List<DonationRequestAttachmentType> DonationRequestAttachmentType(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<DonationRequestAttachmentType>();
				
				while(rdr.Read())
				{
					var item = new DonationRequestAttachmentType();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.DonationRequestAttachmentTypeName = Utils.GetDBString(rdr[C.B(111246)], "");
					item.IsRequired = Utils.GetDBBool(rdr[C.B(32477)], false);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region PlateLicenseType

		/// <summary>
		/// Plate licence type loader, reading only the name and the shared audit columns.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<PlateLicenseType>> PlateLicenseType(string sql)
		{
			return PlateLicenseType(await Utils.V(sql));
		}
		#endif
		public static List<PlateLicenseType> PlateLicenseType_X(string sql)
		{
			return PlateLicenseType(Utils.W(sql));
		}
		public static List<PlateLicenseType> PlateLicenseType(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<PlateLicenseType>();
				
				while(rdr.Read())
				{
					var item = new PlateLicenseType();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.PlateLicenseTypeName = Utils.GetDBString(rdr[C.B(111313)], "");
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region SqlChangeRequest

		/// <summary>
		/// Change request loader; reviewer and approver stay null until someone fills them in.
		/// </summary>
		#if REPEAT // built in DTO.SchoolRating-SqlChangeRequest.cs
		public static async Task<List<SqlChangeRequest>> SqlChangeRequest(string sql)
		{
			return SqlChangeRequest(await Utils.V(sql));
		}
		#endif
		public static List<SqlChangeRequest> SqlChangeRequest_X(string sql)
		{
			return SqlChangeRequest(Utils.W(sql));
		}
		public static List<SqlChangeRequest> SqlChangeRequest(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<SqlChangeRequest>();
				
				while(rdr.Read())
				{
					var item = new SqlChangeRequest();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.RequestedBy = Utils.GetDBInt32(rdr[C.B(41318)], 0);
					// DateRequested is read as a required date, unlike the nullable audit dates.
					item.DateRequested = Utils.GetDBDateTime(rdr[C.B(46748)]);
					item.RequestNotes = Utils.GetDBString(rdr[C.B(41341)], "");
					item.EmailReference = Utils.GetDBString(rdr[C.B(111354)], "");
					item.ReviewedBy = Utils.GetDBInt32Null(rdr[C.B(29653)]);
					item.ApprovedBy = Utils.GetDBInt32Null(rdr[C.B(37999)]);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					item.SupportFK = Utils.GetDBInt32Null(rdr[C.B(95794)]);
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region SqlChangeRequestDetails

		/// <summary>
		/// Details loader; each row belongs to one change request through SqlChangeRequestFK.
		/// </summary>
		public static async Task<List<SqlChangeRequestDetails>> SqlChangeRequestDetails(string sql)
		{
			return SqlChangeRequestDetails(await Utils.V(sql));
		}
		public static List<SqlChangeRequestDetails> SqlChangeRequestDetails_X(string sql)
		{
			return SqlChangeRequestDetails(Utils.W(sql));
		}
		public static List<SqlChangeRequestDetails> SqlChangeRequestDetails(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<SqlChangeRequestDetails>();
				
				while(rdr.Read())
				{
					var item = new SqlChangeRequestDetails();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.SqlChangeRequestFK = Utils.GetDBInt32(rdr[C.B(111383)], 0);
					item.SqlNotes = Utils.GetDBString(rdr[C.B(111420)], "");
					item.SqlCount = Utils.GetDBInt32Null(rdr[C.B(111437)]);
					// Both statement texts are read as empty strings when null, so an empty value
					// cannot be told apart from a missing one after loading.
					item.ChangeSql = Utils.GetDBString(rdr[C.B(4814)], "");
					item.ArchiveSql = Utils.GetDBString(rdr[C.B(111454)], "");
					item.ExecutedBy = Utils.GetDBInt32Null(rdr[C.B(111475)]);
					item.ExecutionResult = Utils.GetDBString(rdr[C.B(111496)], "");
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region VehiclePlateLicenseRate

		/// <summary>
		/// Rate loader; DateStarted is required and DateEnded is nullable, so a rate with no end
		/// date is still open.
		/// </summary>
		public static async Task<List<VehiclePlateLicenseRate>> VehiclePlateLicenseRate(string sql)
		{
			return VehiclePlateLicenseRate(await Utils.V(sql));
		}
		public static List<VehiclePlateLicenseRate> VehiclePlateLicenseRate_X(string sql)
		{
			return VehiclePlateLicenseRate(Utils.W(sql));
		}
		public static List<VehiclePlateLicenseRate> VehiclePlateLicenseRate(SqlDataReader rdr)
		{
			using(rdr)
			{
				if(rdr == null)
					return null;
				
				var s = new List<VehiclePlateLicenseRate>();
				
				while(rdr.Read())
				{
					var item = new VehiclePlateLicenseRate();
					item.EntryID = Utils.GetDBInt32(rdr[C.B(29234)], 0);
					item.IssuingCompanyFK = Utils.GetDBInt32(rdr[C.B(111527)], 0);
					item.VehicleTypeFK = Utils.GetDBInt32(rdr[C.B(63232)], 0);
					item.PlateLicenseTypeFK = Utils.GetDBInt32(rdr[C.B(65086)], 0);
					item.Amount = Utils.GetDBDecimal(rdr[C.B(14227)], 0);
					item.DateStarted = Utils.GetDBDateTime(rdr[C.B(29728)]);
					item.DateEnded = Utils.GetDBDateTimeNull(rdr[C.B(110095)]);
					// The bill item key falls back to 0 on null, like the other required foreign
					// keys.
					item.BillItemFK = Utils.GetDBInt32(rdr[C.B(33525)], 0);
					item.CreatedBy = Utils.GetDBInt32Null(rdr[C.B(29451)]);
					item.CreatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29470)]);
					item.UpdatedBy = Utils.GetDBInt32Null(rdr[C.B(29489)]);
					item.UpdatedOn = Utils.GetDBDateTimeNull(rdr[C.B(29508)]);
					item.IsDeleted = Utils.GetDBBool(rdr[C.B(29527)], false);
					item.SysRowVersion = Utils.GetDBInt64(rdr[C.B(29546)], 0);
					item.SysRef = Utils.GetDBString(rdr[C.B(29573)], "");
					s.Add(item);
				}
				return s;
			}
		}
		#endregion
		
		#region ItemSize

		/// <summary>
		/// Item size loaders; both hand the reader to a mapping overload for ItemSize in the same
		/// way as the loaders above.
		/// </summary>
		public static async Task<List<ItemSize>> ItemSize(string sql)
		{
			return ItemSize(await Utils.V(sql));
		}
		public static List<ItemSize> ItemSize_X(string sql)
		{
			return ItemSize(Utils.W(sql));
		}
		#endregion
		
	}
}
