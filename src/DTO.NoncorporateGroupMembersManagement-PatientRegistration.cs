using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
		/// <summary>
		/// Maps every row of an already executed reader to a NoncorporateGroupMembersManagement
		/// record. The whole result is read into memory before returning, and the reader is
		/// disposed on every path, including when a column read throws.
		/// </summary>
		public static List<NoncorporateGroupMembersManagement> NoncorporateGroupMembersManagement(SqlDataReader rdr)
		{
			// The using block takes ownership of the reader, so callers must not use it after this
			// call. A null reader is allowed here, because using skips Dispose when the value is
			// null.
			using (rdr)
			{
				// A null reader gives null, not an empty list. A query that returns no rows gives
				// an empty list, so callers must handle both cases.
				if (rdr == null)
					return null;
				var a = new List<NoncorporateGroupMembersManagement>();
				// Only the first result set is read. Any further result sets in the same batch are
				// dropped when the reader is disposed.
				while (rdr.Read())
				{
					// Columns are looked up by name, so column order in the SELECT does not
					// matter. A column missing from the query makes the SqlDataReader indexer
					// throw IndexOutOfRangeException, which aborts the whole list.
					var o = new NoncorporateGroupMembersManagement
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							NoncorporateGroupMembersFK = Utils.GetDBInt32(rdr["NoncorporateGroupMembersFK"]),
							DepartmentFK = Utils.GetDBInt32(rdr["DepartmentFK"]),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					a.Add(o);
				}
				return a;
			}
		}

		/// <summary>
		/// Only the query execution is awaited. Mapping the rows then runs synchronously on the
		/// continuation, so large results still block that thread while they are read.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<PatientAccommodation>> PatientAccommodation(string sql)
		{
		    return PatientAccommodation(await Utils.V(sql));
		}

		/// <summary>
		/// The _X suffix is needed because a synchronous overload taking a string would have the
		/// same signature as the async method above. C# does not allow overloads that differ only
		/// by return type.
		/// </summary>
		public static List<PatientAccommodation> PatientAccommodation_X(string sql)
		{
		    return PatientAccommodation(Utils.W(sql));
		}

		/// <summary>
		/// Same contract as the other reader-based mappers: it consumes and disposes the reader,
		/// returns null for a null reader, and returns an empty list for no rows.
		/// </summary>
		public static List<PatientAccommodation> PatientAccommodation(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var a = new List<PatientAccommodation>();
				while (rdr.Read())
				{
					// The query must return every column named below, including SysRef and
					// SysRowVersion. Plain getters are used for required values and the Null
					// variants for columns that may be empty; swapping one for the other changes
					// the property type.
					var o = new PatientAccommodation
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							HospitalBedsFK = Utils.GetDBInt32(rdr["HospitalBedsFK"]),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
							BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					a.Add(o);
				}
				return a;
			}
		}

		/// <summary>
		/// Awaits the query, then maps it with the reader-based PatientCare overload.
		/// </summary>
		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientCare>> PatientCare(string sql)
		{
		    return PatientCare(await Utils.V(sql));
		}
		#endif

		/// <summary>
		/// Blocking counterpart of the async loader; the suffix avoids a signature clash with it.
		/// </summary>
		public static List<PatientCare> PatientCare_X(string sql)
		{
		    return PatientCare(Utils.W(sql));
		}

		/// <summary>
		/// The reader is owned and disposed here. Null input gives null; an empty result gives an
		/// empty list.
		/// </summary>
		public static List<PatientCare> PatientCare(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var a = new List<PatientCare>();
				while (rdr.Read())
				{
					// DateStopped is read last here, but because columns are read by name, the
					// SELECT can list it in any position.
					var o = new PatientCare
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							Caregiver = Utils.GetDBInt32(rdr["Caregiver"]),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							PatientCareTypeFK = Utils.GetDBInt32(rdr["PatientCareTypeFK"]),
							Notes = Utils.GetDBString(rdr["Notes"]),
							BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"]),
							DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"])
						};
					a.Add(o);
				}
				return a;
			}
		}

		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientCareAttachment>> PatientCareAttachment(string sql)
		{
		    return PatientCareAttachment(await Utils.V(sql));
		}
		#endif

		public static List<PatientCareAttachment> PatientCareAttachment_X(string sql)
		{
		    return PatientCareAttachment(Utils.W(sql));
		}		

		/// <summary>
		/// Consumes and disposes the reader, and builds one attachment record per row.
		/// </summary>
		public static List<PatientCareAttachment> PatientCareAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientCareAttachment>();
				while (rdr.Read())
				{
					// FileSize and AttachmentType may be missing and map to nullable values.
					// Filename and MimeType go through the string getter.
					var o = new PatientCareAttachment
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientCareFK = Utils.GetDBInt32(rdr["PatientCareFK"]),
							Filename = Utils.GetDBString(rdr["Filename"]),
							FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
							MimeType = Utils.GetDBString(rdr["MimeType"]),
							Notes = Utils.GetDBString(rdr["Notes"]),
							AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"]),
						};
					l.Add(o);
				}
				return l;
			}
		}

		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientCareAttachmentType>> PatientCareAttachmentType(string sql)
		{
		    return PatientCareAttachmentType(await Utils.V(sql));
		}
		#endif

		public static List<PatientCareAttachmentType> PatientCareAttachmentType_X(string sql)
		{
		    return PatientCareAttachmentType(Utils.W(sql));
		}

		/// <summary>
		/// Unlike most mappers here, this one does not read SysRef, so queries for attachment types
		/// do not need to return that column.
		/// </summary>
		public static List<PatientCareAttachmentType> PatientCareAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientCareAttachmentType>();
				while (rdr.Read())
				{
					var o = new PatientCareAttachmentType
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientCareAttachmentTypeName = Utils.GetDBString(rdr["PatientCareAttachmentTypeName"]),
							IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
						};
					l.Add(o);
				}
				return l;
			}
		}

		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientCarePharmacy>> PatientCarePharmacy(string sql)
		{
		    return PatientCarePharmacy(await Utils.V(sql));
		}
		#endif

		public static List<PatientCarePharmacy> PatientCarePharmacy_X(string sql)
		{
		    return PatientCarePharmacy(Utils.W(sql));
		}

		/// <summary>
		/// Same ownership and null rules as the other reader-based mappers.
		/// </summary>
		public static List<PatientCarePharmacy> PatientCarePharmacy(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientCarePharmacy>();
				while (rdr.Read())
				{
					// DrugFK and Quantity are nullable, so a pharmacy row can exist without a drug
					// or a quantity.
					var o = new PatientCarePharmacy
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							DrugFK = Utils.GetDBInt32Null(rdr["DrugFK"]),
							Quantity = Utils.GetDBInt32Null(rdr["Quantity"]),
							BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					l.Add(o);
				}
				return l;
			}
		}
		
		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientCareType>> PatientCareType(string sql)
		{
		    return PatientCareType(await Utils.V(sql));
		}
		#endif

		public static List<PatientCareType> PatientCareType_X(string sql)
		{
		    return PatientCareType(Utils.W(sql));
		}

		/// <summary>
		/// Like PatientCareAttachmentType, no SysRef column is read here.
		/// </summary>
		public static List<PatientCareType> PatientCareType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientCareType>();
				while (rdr.Read())
				{
					var o = new PatientCareType
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							CareTypeName = Utils.GetDBString(rdr["CareTypeName"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
						};
					l.Add(o);
				}
				return l;
			}
		}

		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientComplaint>> PatientComplaint(string sql)
		{
		    return PatientComplaint(await Utils.V(sql));
		}
		#endif

		public static List<PatientComplaint> PatientComplaint_X(string sql)
		{
		    return PatientComplaint(Utils.W(sql));
		}

		/// <summary>
		/// Returns null for a null reader and an empty list when there are no rows.
		/// </summary>
		public static List<PatientComplaint> PatientComplaint(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientComplaint>();
				while (rdr.Read())
				{
					var o = new PatientComplaint
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							ComplaintTypeFK = Utils.GetDBInt32(rdr["ComplaintTypeFK"]),
							ComplaintDetails = Utils.GetDBString(rdr["ComplaintDetails"]),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					l.Add(o);
				}
				return l;
			}
		}
		
		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientDiagnosis>> PatientDiagnosis(string sql)
		{
		    return PatientDiagnosis(await Utils.V(sql));
		}
		#endif

		public static List<PatientDiagnosis> PatientDiagnosis_X(string sql)
		{
		    return PatientDiagnosis(Utils.W(sql));
		}

		/// <summary>
		/// DateDiagnosed uses the non-null getter, so the query must supply it for every row.
		/// </summary>
		public static List<PatientDiagnosis> PatientDiagnosis(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientDiagnosis>();
				while (rdr.Read())
				{
					var o = new PatientDiagnosis
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							DiagnosisFK = Utils.GetDBInt32(rdr["DiagnosisFK"]),
							DateDiagnosed = Utils.GetDBDateTime(rdr["DateDiagnosed"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					l.Add(o);
				}
				return l;
			}
		}

		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientHospitality>> PatientHospitality(string sql)
		{
		    return PatientHospitality(await Utils.V(sql));
		}
		#endif

		public static List<PatientHospitality> PatientHospitality_X(string sql)
		{
		    return PatientHospitality(Utils.W(sql));
		}

		/// <summary>
		/// Consumes and disposes the reader, and builds one hospitality record per row.
		/// </summary>
		public static List<PatientHospitality> PatientHospitality(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientHospitality>();
				while (rdr.Read())
				{
					var o = new PatientHospitality
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							HospitalityTypeFK = Utils.GetDBInt32(rdr["HospitalityTypeFK"]),
							DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
							DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
							BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"])
						};
					l.Add(o);
				}
				return l;
			}
		}
		
		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientProfile>> PatientProfile(string sql)
		{
		    return PatientProfile(await Utils.V(sql));
		}
		#endif

		public static List<PatientProfile> PatientProfile_X(string sql)
		{
		    return PatientProfile(Utils.W(sql));
		}

		/// <summary>
		/// The SQL that selects the PatientProfile rows; a filter other than "_NOSEARCH_" becomes its WHERE clause.
		/// </summary>
		public static string PatientProfile_XML(string filter)
		{
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(filter)) throw new Exception("Invalid filter");
		    return "SELECT * FROM PatientProfile" + (string.IsNullOrEmpty(filter) || filter == "_NOSEARCH_" ? "" : " WHERE " + filter);
		}

		/// <summary>
		/// Consumes and disposes the reader, and builds one profile record per row.
		/// </summary>
		public static List<PatientProfile> PatientProfile(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
				var l = new List<PatientProfile>();
				while (rdr.Read())
				{
					// DateTaken and LaboratoryFK are nullable. PatientValue is kept as a string
					// whatever the profile item measures.
					var o = new PatientProfile
						{
							EntryID = Utils.GetDBInt32(rdr["EntryID"]),
							PatientFK = Utils.GetDBInt32(rdr["PatientFK"]),
							HealthProfileItemFK = Utils.GetDBInt32(rdr["HealthProfileItemFK"]),
							PatientValue = Utils.GetDBString(rdr["PatientValue"]),
							LaboratoryFK = Utils.GetDBInt32Null(rdr["LaboratoryFK"]),
							Notes = Utils.GetDBString(rdr["Notes"]),
							BillingServiceItemFK = Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]),
							CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
							CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
							UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
							UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
							IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
							SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
							SysRef = Utils.GetDBString(rdr["SysRef"]),
							DateTaken = Utils.GetDBDateTimeNull(rdr["DateTaken"])
						};
					l.Add(o);
				}
				return l;
			}
		}

		/// <summary>
		/// Awaits the query and passes the reader to the PatientRegistration mapping overload,
		/// which takes ownership of it.
		/// </summary>
		#if REPEAT // built in DTO.PatientCare-StaffReportByCustomer.cs
		public static async System.Threading.Tasks.Task<List<PatientRegistration>> PatientRegistration(string sql)
		{
		    return PatientRegistration(await Utils.V(sql));
		}
		#endif

    }
}
