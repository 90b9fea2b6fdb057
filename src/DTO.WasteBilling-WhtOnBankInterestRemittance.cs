using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Dynamic;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{
		/// <summary>
		/// Builds one WasteBilling per row of the reader and returns them in the order the query
		/// produced them. Every column named below is looked up by name, so the query must select
		/// each of them. A missing column makes the SqlDataReader indexer throw
		/// IndexOutOfRangeException on the first row, and no partial list is returned.
		/// </summary>
		public static List<WasteBilling> WasteBilling(SqlDataReader rdr)
		{
			// The using block owns the reader from here on. It is disposed on every exit,
			// including the null return and any exception thrown while mapping, so a caller must
			// not read from it again after this method returns.
			using (rdr)
			{
				// A null reader yields null, not an empty list, so callers have to tell "no
				// reader" apart from "no rows". The check sits inside the using because C# allows
				// using on a null reference and simply skips disposal.
				if (rdr == null)
					return null;

				// When the query matches nothing, the loop body never runs and this empty list is
				// what comes back.
				List<WasteBilling> recs = new List<WasteBilling>();

				while (rdr.Read())
				{
					// Fields read with the ...Null helpers keep a nullable type in the record. The
					// other helpers take a second argument, except GetDBDateTime, which is called
					// with the value alone. Keep that split in step with the nullability of each
					// property when a column changes.
					var rec = new WasteBilling()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.WasteBilling.Field.EntryID     .FieldName()], default),
					    WasteChargeFK = Utils.GetDBInt32   (rdr[Models.WasteBilling.Field.WasteChargeFK.FieldName()], default),
					    AmountDue = Utils.GetDBDecimal   (rdr[Models.WasteBilling.Field.AmountDue.FieldName()], default),
					    DueDate = Utils.GetDBDateTime   (rdr[Models.WasteBilling.Field.DueDate.FieldName()]),
					    WebGUID = Utils.GetDBString  (rdr[Models.WasteBilling.Field.WebGUID     .FieldName()], ""),
					    IsFullyPaid = Utils.GetDBBool    (rdr[Models.WasteBilling.Field.IsFullyPaid.FieldName()], default),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.WasteBilling.Field.CreatedBy   .FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteBilling.Field.CreatedOn  .FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.WasteBilling.Field.UpdatedBy   .FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteBilling.Field.UpdatedOn  .FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.WasteBilling.Field.IsDeleted  .FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.WasteBilling.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.WasteBilling.Field.SysRef    .FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async entry point. Utils.W runs on a thread-pool thread through Task.Run so the caller's
		/// thread is not held while the command executes. The rows are then mapped by the reader
		/// overload after the await resumes, on the continuation.
		/// </summary>
		public static async Task<List<WasteBillingPayments>> WasteBillingPayments(string sql)
		{
			// The reader returned by Utils.W is handed straight to the overload below, which
			// disposes it. Nothing else may keep a reference to it.
			return WasteBillingPayments(await Task.Run(() => Utils.W(sql)));
		}
		/// <summary>
		/// Synchronous twin of the method above. It blocks the calling thread for the whole query
		/// and read, and returns the same list, or null when Utils.W gives no reader.
		/// </summary>
		public static List<WasteBillingPayments> WasteBillingPayments_X(string sql)
		{
			return WasteBillingPayments(Utils.W(sql));
		}

		/// <summary>
		/// Same contract as the WasteBilling reader: the reader is disposed here, a null reader
		/// gives null, and zero rows give an empty list. Each selected column listed below must be
		/// present by name.
		/// </summary>
		public static List<WasteBillingPayments> WasteBillingPayments(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WasteBillingPayments> recs = new List<WasteBillingPayments>();

				while (rdr.Read())
				{
					var rec = new WasteBillingPayments()
					{
					    EntryID = Utils.GetDBInt32(rdr[Models.WasteBillingPayments.Field.EntryID.FieldName()], default),
					    WasteBillingFK = Utils.GetDBInt32(rdr[Models.WasteBillingPayments.Field.WasteBillingFK.FieldName()], default),
					    TransDate = Utils.GetDBDateTime(rdr[Models.WasteBillingPayments.Field.TransDate.FieldName()]),
					    ValueDate = Utils.GetDBDateTimeNull(rdr[Models.WasteBillingPayments.Field.ValueDate.FieldName()]),
					    BankAccountFK = Utils.GetDBInt32(rdr[Models.WasteBillingPayments.Field.BankAccountFK.FieldName()], default),
					    Amount = Utils.GetDBDecimal(rdr[Models.WasteBillingPayments.Field.Amount.FieldName()], default),
					    PaymentRef = Utils.GetDBString(rdr[Models.WasteBillingPayments.Field.PaymentRef.FieldName()], ""),
					    ReceiptRef = Utils.GetDBString(rdr[Models.WasteBillingPayments.Field.ReceiptRef.FieldName()], ""),
					    CurrencyFK = Utils.GetDBInt32Null(rdr[Models.WasteBillingPayments.Field.CurrencyFK.FieldName()]),
					    PaidBy = Utils.GetDBInt32Null(rdr[Models.WasteBillingPayments.Field.PaidBy.FieldName()]),
					    CreatedBy = Utils.GetDBInt32Null(rdr[Models.WasteBillingPayments.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.WasteBillingPayments.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.WasteBillingPayments.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.WasteBillingPayments.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool(rdr[Models.WasteBillingPayments.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64(rdr[Models.WasteBillingPayments.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString(rdr[Models.WasteBillingPayments.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WasteBillingRate. The query runs on the thread pool, and mapping
		/// follows the await.
		/// </summary>
		#if REPEAT // built in DTO.Vendor-ViolationType.cs
		public static async Task<List<WasteBillingRate>> WasteBillingRate(string sql)
		{
			return WasteBillingRate(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WasteBillingRate. It returns exactly what the reader overload
		/// returns.
		/// </summary>
		public static List<WasteBillingRate> WasteBillingRate_X(string sql)
		{
			return WasteBillingRate(Utils.W(sql));
		}

		/// <summary>
		/// Rows map one to one onto WasteBillingRate records, in query order. The using block
		/// closes the reader once the loop ends or a column read fails.
		/// </summary>
		public static List<WasteBillingRate> WasteBillingRate(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WasteBillingRate> recs = new List<WasteBillingRate>();

				while (rdr.Read())
				{
					var rec = new WasteBillingRate()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.WasteBillingRate.Field.EntryID.FieldName()], default),
					    AddressStreetFk = Utils.GetDBInt32   (rdr[Models.WasteBillingRate.Field.AddressStreetFk.FieldName()], default),
					    PropertyUsageFK = Utils.GetDBInt32   (rdr[Models.WasteBillingRate.Field.PropertyUsageFK.FieldName()], default),
					    MaximumOccupants = Utils.GetDBInt32Null (rdr[Models.WasteBillingRate.Field.MaximumOccupants.FieldName()]),
					    BillRate = Utils.GetDBDecimal   (rdr[Models.WasteBillingRate.Field.BillRate.FieldName()], default),
					    StartDate = Utils.GetDBDateTime   (rdr[Models.WasteBillingRate.Field.StartDate.FieldName()]),
					    EndDate = Utils.GetDBDateTimeNull (rdr[Models.WasteBillingRate.Field.EndDate.FieldName()]),
					    FrequencyFK = Utils.GetDBInt32Null (rdr[Models.WasteBillingRate.Field.FrequencyFK.FieldName()]),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.WasteBillingRate.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteBillingRate.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.WasteBillingRate.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteBillingRate.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.WasteBillingRate.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.WasteBillingRate.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.WasteBillingRate.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WasteCharge, following the same Task.Run pattern as the other record
		/// types.
		/// </summary>
		#if REPEAT // built in DTO.Vendor-ViolationType.cs
		public static async Task<List<WasteCharge>> WasteCharge(string sql)
		{
			return WasteCharge(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WasteCharge.
		/// </summary>
		public static List<WasteCharge> WasteCharge_X(string sql)
		{
			return WasteCharge(Utils.W(sql));
		}
		/// <summary>
		/// Reads WasteCharge rows until the reader is exhausted. StartDate and DueDate go through
		/// GetDBDateTime, while EndDate uses the nullable helper, so an open-ended charge keeps
		/// EndDate empty.
		/// </summary>
		public static List<WasteCharge> WasteCharge(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WasteCharge> recs = new List<WasteCharge>();

				while (rdr.Read())
				{
					var rec = new WasteCharge()
					{
					    EntryID = Utils.GetDBInt32(rdr[Models.WasteCharge.Field.EntryID.FieldName()], default),
					    AddressLocationFK = Utils.GetDBInt32(rdr[Models.WasteCharge.Field.AddressLocationFK.FieldName()], default),
					    OccupantFK = Utils.GetDBInt32(rdr[Models.WasteCharge.Field.OccupantFK.FieldName()], default),
					    PropertyUsageFK = Utils.GetDBInt32(rdr[Models.WasteCharge.Field.PropertyUsageFK.FieldName()], default),
					    ActualOccupants = Utils.GetDBInt32Null(rdr[Models.WasteCharge.Field.ActualOccupants.FieldName()]),
					    StartDate = Utils.GetDBDateTime(rdr[Models.WasteCharge.Field.StartDate.FieldName()]),
					    EndDate = Utils.GetDBDateTimeNull(rdr[Models.WasteCharge.Field.EndDate.FieldName()]),
					    AmountDue = Utils.GetDBDecimal(rdr[Models.WasteCharge.Field.AmountDue.FieldName()], default),
					    DueDate = Utils.GetDBDateTime(rdr[Models.WasteCharge.Field.DueDate.FieldName()]),
					    BillDetailsFK = Utils.GetDBInt32Null(rdr[Models.WasteCharge.Field.BillDetailsFK.FieldName()]),
					    CreatedBy = Utils.GetDBInt32Null(rdr[Models.WasteCharge.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull(rdr[Models.WasteCharge.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null(rdr[Models.WasteCharge.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull(rdr[Models.WasteCharge.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool(rdr[Models.WasteCharge.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64(rdr[Models.WasteCharge.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString(rdr[Models.WasteCharge.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WasteTruck.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WasteTruck>> WasteTruck(string sql)
		{
			return WasteTruck(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WasteTruck.
		/// </summary>
		public static List<WasteTruck> WasteTruck_X(string sql)
		{
			return WasteTruck(Utils.W(sql));
		}

		/// <summary>
		/// Capacity and OwnerFK are read as nullable, so a truck row may leave either unset.
		/// VehicleFK is read with the non-null helper.
		/// </summary>
		public static List<WasteTruck> WasteTruck(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WasteTruck> recs = new List<WasteTruck>();

				while (rdr.Read())
				{
					var rec = new WasteTruck()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.WasteTruck.Field.EntryID  .FieldName()], default),
					    VehicleFK = Utils.GetDBInt32   (rdr[Models.WasteTruck.Field.VehicleFK.FieldName()], default),
					    Capacity = Utils.GetDBInt32Null (rdr[Models.WasteTruck.Field.Capacity .FieldName()]),
					    OwnerFK = Utils.GetDBInt32Null (rdr[Models.WasteTruck.Field.OwnerFK  .FieldName()]),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.WasteTruck.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteTruck.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.WasteTruck.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.WasteTruck.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.WasteTruck.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.WasteTruck.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.WasteTruck.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for Wedding.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<Wedding>> Wedding(string sql)
		{
			return Wedding(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for Wedding.
		/// </summary>
		public static List<Wedding> Wedding_X(string sql)
		{
			return Wedding(Utils.W(sql));
		}

		/// <summary>
		/// Bride, Groom, Officiating and Applicant are all read as non-null Int32 values from their
		/// own columns. BillDetailsFK is the only nullable key here, so a wedding can be loaded
		/// without a bill attached.
		/// </summary>
		public static List<Wedding> Wedding(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<Wedding> recs = new List<Wedding>();

				while (rdr.Read())
				{
					var rec = new Wedding()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.Wedding.Field.EntryID      .FieldName()], default),
					    Registry = Utils.GetDBInt32   (rdr[Models.Wedding.Field.Registry      .FieldName()], default),
					    Bride = Utils.GetDBInt32   (rdr[Models.Wedding.Field.Bride         .FieldName()], default),
					    Groom = Utils.GetDBInt32   (rdr[Models.Wedding.Field.Groom         .FieldName()], default),
					    WeddingDate = Utils.GetDBDateTime   (rdr[Models.Wedding.Field.WeddingDate   .FieldName()]),
					    Officiating = Utils.GetDBInt32   (rdr[Models.Wedding.Field.Officiating   .FieldName()], default),
					    Notes = Utils.GetDBString  (rdr[Models.Wedding.Field.Notes         .FieldName()], ""),
					    BillDetailsFK = Utils.GetDBInt32Null (rdr[Models.Wedding.Field.BillDetailsFK   .FieldName()]),
					    Applicant = Utils.GetDBInt32   (rdr[Models.Wedding.Field.Applicant      .FieldName()], default),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.Wedding.Field.CreatedBy       .FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.Wedding.Field.CreatedOn      .FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.Wedding.Field.UpdatedBy       .FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.Wedding.Field.UpdatedOn      .FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.Wedding.Field.IsDeleted       .FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.Wedding.Field.SysRowVersion   .FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.Wedding.Field.SysRef         .FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WeddingAttachment.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WeddingAttachment>> WeddingAttachment(string sql)
		{
			return WeddingAttachment(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WeddingAttachment.
		/// </summary>
		public static List<WeddingAttachment> WeddingAttachment_X(string sql)
		{
			return WeddingAttachment(Utils.W(sql));
		}
		/// <summary>
		/// FileSize and AttachmentType are nullable, while Filename, MimeType and Notes go through
		/// GetDBString with an empty-string argument.
		/// </summary>
		public static List<WeddingAttachment> WeddingAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WeddingAttachment> recs = new List<WeddingAttachment>();

				while (rdr.Read())
				{
					var rec = new WeddingAttachment()
					{
					    EntryID = Utils.GetDBInt32        (rdr[Models.WeddingAttachment.Field.EntryID.FieldName()], default),
					    WeddingFK = Utils.GetDBInt32        (rdr[Models.WeddingAttachment.Field.WeddingFK.FieldName()], default),
					    Filename = Utils.GetDBString       (rdr[Models.WeddingAttachment.Field.Filename.FieldName()], ""),
					    FileSize = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachment.Field.FileSize.FieldName()]),
					    MimeType = Utils.GetDBString       (rdr[Models.WeddingAttachment.Field.MimeType.FieldName()], ""),
					    Notes = Utils.GetDBString       (rdr[Models.WeddingAttachment.Field.Notes.FieldName()], ""),
					    AttachmentType = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachment.Field.AttachmentType.FieldName()]),
					    CreatedBy = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachment.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull   (rdr[Models.WeddingAttachment.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachment.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull   (rdr[Models.WeddingAttachment.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool         (rdr[Models.WeddingAttachment.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64        (rdr[Models.WeddingAttachment.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString       (rdr[Models.WeddingAttachment.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WeddingAttachmentType.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WeddingAttachmentType>> WeddingAttachmentType(string sql)
		{
			return WeddingAttachmentType(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WeddingAttachmentType.
		/// </summary>
		public static List<WeddingAttachmentType> WeddingAttachmentType_X(string sql)
		{
			return WeddingAttachmentType(Utils.W(sql));
		}

		/// <summary>
		/// Unlike the other record types here, this mapping reads no SysRef column. A query for
		/// attachment types therefore does not need to select SysRef, but it must still select
		/// every column that is read below.
		/// </summary>
		public static List<WeddingAttachmentType> WeddingAttachmentType(SqlDataReader rdr)
		{ 
		    using (rdr)
			{
				if (rdr == null)
					return null;

				List<WeddingAttachmentType> recs = new List<WeddingAttachmentType>();

				while (rdr.Read())
				{
					var rec = new WeddingAttachmentType()
					{
					    EntryID = Utils.GetDBInt32        (rdr[Models.WeddingAttachmentType.Field.EntryID.FieldName()], default),
					    WeddingAttachmentTypeName = Utils.GetDBString       (rdr[Models.WeddingAttachmentType.Field.WeddingAttachmentTypeName.FieldName()], ""),
					    IsRequired = Utils.GetDBBool         (rdr[Models.WeddingAttachmentType.Field.IsRequired.FieldName()], default),
					    CreatedBy = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachmentType.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull   (rdr[Models.WeddingAttachmentType.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null      (rdr[Models.WeddingAttachmentType.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull   (rdr[Models.WeddingAttachmentType.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool         (rdr[Models.WeddingAttachmentType.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64        (rdr[Models.WeddingAttachmentType.Field.SysRowVersion.FieldName()], default),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WeddingWitness.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WeddingWitness>> WeddingWitness(string sql)
		{
			return WeddingWitness(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WeddingWitness.
		/// </summary>
		public static List<WeddingWitness> WeddingWitness_X(string sql)
		{
			return WeddingWitness(Utils.W(sql));
		}
		/// <summary>
		/// IsForBride, IsForGroom and IsOfficial are read independently from three columns. This
		/// mapping copies them as stored and does not check them against each other.
		/// </summary>
		public static List<WeddingWitness> WeddingWitness(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WeddingWitness> recs = new List<WeddingWitness>();

				while (rdr.Read())
				{
					var rec = new WeddingWitness()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.WeddingWitness.Field.EntryID  .FieldName()], default),
					    WeddingFK = Utils.GetDBInt32   (rdr[Models.WeddingWitness.Field.WeddingFK.FieldName()], default),
					    Witness = Utils.GetDBInt32   (rdr[Models.WeddingWitness.Field.Witness  .FieldName()], default),
					    IsForBride = Utils.GetDBBool    (rdr[Models.WeddingWitness.Field.IsForBride.FieldName()], default),
					    IsForGroom = Utils.GetDBBool    (rdr[Models.WeddingWitness.Field.IsForGroom.FieldName()], default),
					    IsOfficial = Utils.GetDBBool    (rdr[Models.WeddingWitness.Field.IsOfficial.FieldName()], default),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.WeddingWitness.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.WeddingWitness.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.WeddingWitness.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.WeddingWitness.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.WeddingWitness.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.WeddingWitness.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.WeddingWitness.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WhtOnBankInterest.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WhtOnBankInterest>> WhtOnBankInterest(string sql)
		{
			return WhtOnBankInterest(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WhtOnBankInterest.
		/// </summary>
		public static List<WhtOnBankInterest> WhtOnBankInterest_X(string sql)
		{
			return WhtOnBankInterest(Utils.W(sql));
		}
		/// <summary>
		/// CustomerBankAccountFK is the only nullable key in this record. BankFK, InvestmentTypeFK
		/// and WhtDeductionFK go through the non-null helper. InvestmentAmount and WhtDeducted are
		/// read as decimal and are not compared or recomputed here.
		/// </summary>
		public static List<WhtOnBankInterest> WhtOnBankInterest(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;

				List<WhtOnBankInterest> recs = new List<WhtOnBankInterest>();

				while (rdr.Read())
				{
					var rec = new WhtOnBankInterest()
					{
					    EntryID = Utils.GetDBInt32   (rdr[Models.WhtOnBankInterest.Field.EntryID.FieldName()], default),
					    WhtDeductionFK = Utils.GetDBInt32   (rdr[Models.WhtOnBankInterest.Field.WhtDeductionFK.FieldName()], default),
					    BankFK = Utils.GetDBInt32   (rdr[Models.WhtOnBankInterest.Field.BankFK.FieldName()], default),
					    CustomerBankAccountFK = Utils.GetDBInt32Null (rdr[Models.WhtOnBankInterest.Field.CustomerBankAccountFK.FieldName()]),
					    InvestmentTypeFK = Utils.GetDBInt32   (rdr[Models.WhtOnBankInterest.Field.InvestmentTypeFK.FieldName()], default),
					    InvestmentAmount = Utils.GetDBDecimal   (rdr[Models.WhtOnBankInterest.Field.InvestmentAmount.FieldName()], default),
					    WhtDeducted = Utils.GetDBDecimal   (rdr[Models.WhtOnBankInterest.Field.WhtDeducted.FieldName()], default),
					    CreatedBy = Utils.GetDBInt32Null (rdr[Models.WhtOnBankInterest.Field.CreatedBy.FieldName()]),
					    CreatedOn = Utils.GetDBDateTimeNull (rdr[Models.WhtOnBankInterest.Field.CreatedOn.FieldName()]),
					    UpdatedBy = Utils.GetDBInt32Null (rdr[Models.WhtOnBankInterest.Field.UpdatedBy.FieldName()]),
					    UpdatedOn = Utils.GetDBDateTimeNull (rdr[Models.WhtOnBankInterest.Field.UpdatedOn.FieldName()]),
					    IsDeleted = Utils.GetDBBool    (rdr[Models.WhtOnBankInterest.Field.IsDeleted.FieldName()], default),
					    SysRowVersion = Utils.GetDBInt64   (rdr[Models.WhtOnBankInterest.Field.SysRowVersion.FieldName()], default),
					    SysRef = Utils.GetDBString  (rdr[Models.WhtOnBankInterest.Field.SysRef.FieldName()], ""),
					};

					recs.Add(rec);
				}
				return recs;
			}
		}
		/// <summary>
		/// Async loader for WhtOnBankInterestRemittance. It passes the reader from Utils.W to the
		/// WhtOnBankInterestRemittance(SqlDataReader) overload, which then owns it.
		/// </summary>
		#if REPEAT // built in DTO.WasteTruck-XValidation.cs
		public static async Task<List<WhtOnBankInterestRemittance>> WhtOnBankInterestRemittance(string sql)
		{
			return WhtOnBankInterestRemittance(await Task.Run(() => Utils.W(sql)));
		}
		#endif
		/// <summary>
		/// Blocking loader for WhtOnBankInterestRemittance. It passes the reader to the same reader
		/// overload as the async version.
		/// </summary>
		public static List<WhtOnBankInterestRemittance> WhtOnBankInterestRemittance_X(string sql)
		{
			return WhtOnBankInterestRemittance(Utils.W(sql));
		}
	}

}
