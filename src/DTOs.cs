using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using A;

namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplication" />
 /// </summary>
 public static partial class DTO
	{

		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplication" />
		///</summary>
		public static List<AdmissionApplication> AdmissionApplication(System.Data.SqlClient.SqlDataReader rdr)
		{
			// The using block is entered before the null check on purpose. C# accepts a null
			// resource in a using statement and simply skips Dispose, so a null reader reaches the
			// check below without throwing. Whenever a real reader is passed in, it is disposed on
			// every exit path, including an exception thrown while a row is being mapped, so
			// callers must not read from it again after this call.
			using (rdr)
			{
				// A null reader gives null, not an empty list. Callers therefore have to tell "no
				// reader" (null) apart from "query returned no rows" (an empty list).
				if (rdr == null) return null;
				// The list keeps the reader's row order, with one record per row and no
				// de-duplication. If the query has no ORDER BY, the order is whatever the database
				// returns.
				List<AdmissionApplication> re = new List<AdmissionApplication>();
				// Each Read() moves forward one row on a forward-only reader. After the loop the
				// reader is exhausted, so this method must be the only consumer of this result
				// set.
				while (rdr.Read())
				{
					// Column names come from OTWB.B with a numeric key, and the same key is reused
					// for the shared audit columns in every record type. Changing a key here
					// changes which column is read, and if the column is missing from the result
					// set the indexer throws and no partial list is returned. Non-nullable fields
					// pass an explicit fallback (0, false or ""). The *Null variants take none and
					// map to nullable properties, so a database NULL there is kept distinct from a
					// real zero or date.
					AdmissionApplication rec = new AdmissionApplication {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						SchoolClassFK = Utils.GetDBInt32(rdr[OTWB.B(53014)], 0),
						ApplicantFK = Utils.GetDBInt32(rdr[OTWB.B(48517)], 0),
						AcademicPeriodFK = Utils.GetDBInt32(rdr[OTWB.B(53041)], 0),
						ApplicationDate = Utils.GetDBDateTime(rdr[OTWB.B(57667)]),
						BillingServiceItemFK = Utils.GetDBInt32Null(rdr[OTWB.B(51298)]),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					// Add happens only after every column of the row has been read. A failure on
					// any column therefore leaves no half-filled record in the list.
					re.Add(rec);
				}
				// Returned inside the using block, so the reader is disposed after the list is
				// complete and before the caller receives it.
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachment" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachment" />
		///</summary>
		public static async System.Threading.Tasks.Task<List<AdmissionApplicationAttachment>> AdmissionApplicationAttachment(string sql)
		{
			// Task.Run moves the blocking query and read onto a thread-pool thread, so awaiting
			// callers do not block on it. Any exception from the query or the mapping is rethrown
			// at the await, not here. The work is not cancellable once started.
			return await Task.Run(() => AdmissionApplicationAttachment_X(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachment" />
		///</summary>
		public static List<AdmissionApplicationAttachment> AdmissionApplicationAttachment_X(string sql)
		{
			// The synchronous entry point needs the _X suffix because a method taking one string
			// already exists with this name, the async overload. C# cannot overload on return type
			// alone, so the suffix keeps the two apart. The reader produced by Utils.W is handed
			// straight to the reader overload, which owns and disposes it.
			return AdmissionApplicationAttachment(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachment" />
		///</summary>
		public static List<AdmissionApplicationAttachment> AdmissionApplicationAttachment(System.Data.SqlClient.SqlDataReader rdr)
		{
			// Same ownership rule as the other readers: this method disposes the reader whether
			// mapping succeeds or throws.
			using (rdr)
			{
				// Null reader means null result. Only a non-null reader with zero rows gives an
				// empty list.
				if (rdr == null) return null;
				List<AdmissionApplicationAttachment> re = new List<AdmissionApplicationAttachment>();
				while (rdr.Read())
				{
					// FileSize and AttachmentType are nullable here, so an attachment row with
					// those columns empty still maps without a fallback value being substituted.
					AdmissionApplicationAttachment rec = new AdmissionApplicationAttachment {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AdmissionApplicationFK = Utils.GetDBInt32(rdr[OTWB.B(57698)], 0),
						Filename = Utils.GetDBString(rdr[OTWB.B(32344)], ""),
						FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
						MimeType = Utils.GetDBString(rdr[OTWB.B(32378)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachmentType" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachmentType" />
		///</summary>
		public static async System.Threading.Tasks.Task<List<AdmissionApplicationAttachmentType>> AdmissionApplicationAttachmentType(string sql)
		{
			// Background variant. It runs the synchronous _X path on the thread pool and surfaces
			// its exceptions at the await.
			return await Task.Run(() => AdmissionApplicationAttachmentType_X(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachmentType" />
		///</summary>
		public static List<AdmissionApplicationAttachmentType> AdmissionApplicationAttachmentType_X(string sql)
		{
			// Suffixed name for the same reason as the other _X methods: the string signature is
			// already taken by the async overload.
			return AdmissionApplicationAttachmentType(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationAttachmentType" />
		///</summary>
		public static List<AdmissionApplicationAttachmentType> AdmissionApplicationAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<AdmissionApplicationAttachmentType> re = new List<AdmissionApplicationAttachmentType>();
				while (rdr.Read())
				{
					// This record type maps no SysRef column. The query feeding it does not need
					// to return one, and adding one here would make the read fail on result sets
					// that lack it.
					AdmissionApplicationAttachmentType rec = new AdmissionApplicationAttachmentType {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AdmissionApplicationAttachmentTypeName = Utils.GetDBString(rdr[OTWB.B(57743)], ""),
						IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0)
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessing" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessing" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<AdmissionApplicationProcessing>> AdmissionApplicationProcessing(string sql)
		{
			return await Task.Run(() => AdmissionApplicationProcessing_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessing" />
		///</summary>
		public static List<AdmissionApplicationProcessing> AdmissionApplicationProcessing_X(string sql)
		{
			return AdmissionApplicationProcessing(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessing" />
		///</summary>
		public static List<AdmissionApplicationProcessing> AdmissionApplicationProcessing(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<AdmissionApplicationProcessing> re = new List<AdmissionApplicationProcessing>();
				while (rdr.Read())
				{
					// DateStarted uses the non-nullable reader while DateCompleted uses the
					// nullable one. A processing step that has not finished keeps DateCompleted as
					// null rather than a default date.
					AdmissionApplicationProcessing rec = new AdmissionApplicationProcessing {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AdmissionApplicationFK = Utils.GetDBInt32(rdr[OTWB.B(57698)], 0),
						AdmissionApplicationProcessingActionFK = Utils.GetDBInt32(rdr[OTWB.B(57820)], 0),
						ActionBy = Utils.GetDBInt32(rdr[OTWB.B(34394)], 0),
						DateStarted = Utils.GetDBDateTime(rdr[OTWB.B(29728)]),
						DateCompleted = Utils.GetDBDateTimeNull(rdr[OTWB.B(32238)]),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingAction" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingAction" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<AdmissionApplicationProcessingAction>> AdmissionApplicationProcessingAction(string sql)
		{
			return await Task.Run(() => AdmissionApplicationProcessingAction_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingAction" />
		///</summary>
		public static List<AdmissionApplicationProcessingAction> AdmissionApplicationProcessingAction_X(string sql)
		{
			return AdmissionApplicationProcessingAction(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingAction" />
		///</summary>
		public static List<AdmissionApplicationProcessingAction> AdmissionApplicationProcessingAction(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<AdmissionApplicationProcessingAction> re = new List<AdmissionApplicationProcessingAction>();
				while (rdr.Read())
				{
					// ParentFK is nullable while ProcessingActionFK is not. A row without a parent
					// maps to null, and a missing ProcessingActionFK falls back to 0. SortOrder is
					// read as a string, so any ordering on it in code is textual: for example "10"
					// sorts before "9".
					AdmissionApplicationProcessingAction rec = new AdmissionApplicationProcessingAction {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						ProcessingActionFK = Utils.GetDBInt32(rdr[OTWB.B(41535)], 0),
						ParentFK = Utils.GetDBInt32Null(rdr[OTWB.B(32796)]),
						ActionBy = Utils.GetDBInt32(rdr[OTWB.B(34394)], 0),
						ActionRequired = Utils.GetDBString(rdr[OTWB.B(41572)], ""),
						ExpectedDuration = Utils.GetDBInt32(rdr[OTWB.B(41601)], 0),
						DurationUnit = Utils.GetDBInt32(rdr[OTWB.B(41634)], 0),
						SortOrder = Utils.GetDBString(rdr[OTWB.B(41659)], ""),
						IsRequired = Utils.GetDBBool(rdr[OTWB.B(32477)], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingException" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingException" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<AdmissionApplicationProcessingException>> AdmissionApplicationProcessingException(string sql)
		{
			return await Task.Run(() => AdmissionApplicationProcessingException_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingException" />
		///</summary>
		public static List<AdmissionApplicationProcessingException> AdmissionApplicationProcessingException_X(string sql)
		{
			return AdmissionApplicationProcessingException(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AdmissionApplicationProcessingException" />
		///</summary>
		public static List<AdmissionApplicationProcessingException> AdmissionApplicationProcessingException(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<AdmissionApplicationProcessingException> re = new List<AdmissionApplicationProcessingException>();
				while (rdr.Read())
				{
					// DateRaised is required and DateResolved is nullable. An unresolved exception
					// keeps DateResolved as null, so "is resolved" can be tested by null rather
					// than by a sentinel date.
					AdmissionApplicationProcessingException rec = new AdmissionApplicationProcessingException {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AdmissionApplicationFK = Utils.GetDBInt32(rdr[OTWB.B(57698)], 0),
						ExceptionTypeFK = Utils.GetDBInt32(rdr[OTWB.B(41723)], 0),
						DateRaised = Utils.GetDBDateTime(rdr[OTWB.B(41754)]),
						DateResolved = Utils.GetDBDateTimeNull(rdr[OTWB.B(41775)]),
						ExceptionNotes = Utils.GetDBString(rdr[OTWB.B(41800)], ""),
						ResolutionNotes = Utils.GetDBString(rdr[OTWB.B(41829)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.AppearanceRole" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.AppearanceRole" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<AppearanceRole>> AppearanceRole(string sql)
		{
			return await Task.Run(() => AppearanceRole_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AppearanceRole" />
		///</summary>
		public static List<AppearanceRole> AppearanceRole_X(string sql)
		{
			return AppearanceRole(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.AppearanceRole" />
		///</summary>
		public static List<AppearanceRole> AppearanceRole(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<AppearanceRole> re = new List<AppearanceRole>();
				while (rdr.Read())
				{
					// Like the other lookup-style types, this one reads no SysRef. Its query only
					// needs the name, the audit columns and the row version.
					AppearanceRole rec = new AppearanceRole {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						AppearanceRoleName = Utils.GetDBString(rdr[OTWB.B(57897)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0)
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.BailConditions" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.BailConditions" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<BailConditions>> BailConditions(string sql)
		{
			return await Task.Run(() => BailConditions_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailConditions" />
		///</summary>
		public static List<BailConditions> BailConditions_X(string sql)
		{
			return BailConditions(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailConditions" />
		///</summary>
		public static List<BailConditions> BailConditions(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<BailConditions> re = new List<BailConditions>();
				while (rdr.Read())
				{
					// BailRequestFK falls back to 0 rather than null. A record with 0 here cannot
					// be told apart from one whose source column held 0.
					BailConditions rec = new BailConditions {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						BailRequestFK = Utils.GetDBInt32(rdr[OTWB.B(57934)], 0),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.BailRequest" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.BailRequest" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<BailRequest>> BailRequest(string sql)
		{
			return await Task.Run(() => BailRequest_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailRequest" />
		///</summary>
		public static List<BailRequest> BailRequest_X(string sql)
		{
			return BailRequest(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailRequest" />
		///</summary>
		public static List<BailRequest> BailRequest(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<BailRequest> re = new List<BailRequest>();
				while (rdr.Read())
				{
					// RequestedDate is read as non-nullable, while DateGranted and
					// RequestingCounsel are nullable. A pending request therefore has a null
					// DateGranted, and a request with no counsel keeps RequestingCounsel as null
					// rather than 0.
					BailRequest rec = new BailRequest {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						CaseSuspectFK = Utils.GetDBInt32(rdr[OTWB.B(48625)], 0),
						RequestedDate = Utils.GetDBDateTime(rdr[OTWB.B(57961)]),
						DateGranted = Utils.GetDBDateTimeNull(rdr[OTWB.B(57988)]),
						RequestingCounsel = Utils.GetDBInt32Null(rdr[OTWB.B(58011)]),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.BailRequestAttachment" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.BailRequestAttachment" />
		///</summary>
		#if REPEAT // built in DTO.DataBase.cs
		public static async System.Threading.Tasks.Task<List<BailRequestAttachment>> BailRequestAttachment(string sql)
		{
			return await Task.Run(() => BailRequestAttachment_X(sql));
		}
		#endif


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailRequestAttachment" />
		///</summary>
		public static List<BailRequestAttachment> BailRequestAttachment_X(string sql)
		{
			return BailRequestAttachment(Utils.W(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailRequestAttachment" />
		///</summary>
		public static List<BailRequestAttachment> BailRequestAttachment(System.Data.SqlClient.SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null) return null;
				List<BailRequestAttachment> re = new List<BailRequestAttachment>();
				while (rdr.Read())
				{
					// The column keys match those used for admission application attachments apart
					// from the parent key. A change to a shared attachment column key has to be
					// made in both mappings.
					BailRequestAttachment rec = new BailRequestAttachment {
						EntryID = Utils.GetDBInt32(rdr[OTWB.B(29234)], 0),
						BailRequestFK = Utils.GetDBInt32(rdr[OTWB.B(57934)], 0),
						Filename = Utils.GetDBString(rdr[OTWB.B(32344)], ""),
						FileSize = Utils.GetDBInt32Null(rdr[OTWB.B(32361)]),
						MimeType = Utils.GetDBString(rdr[OTWB.B(32378)], ""),
						Notes = Utils.GetDBString(rdr[OTWB.B(29674)], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr[OTWB.B(32395)]),
						CreatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29451)]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29470)]),
						UpdatedBy = Utils.GetDBInt32Null(rdr[OTWB.B(29489)]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[OTWB.B(29508)]),
						IsDeleted = Utils.GetDBBool(rdr[OTWB.B(29527)], false),
						SysRowVersion = Utils.GetDBInt64(rdr[OTWB.B(29546)], 0),
						SysRef = Utils.GetDBString(rdr[OTWB.B(29573)], "")
					};
					re.Add(rec);
				}
				return re;
			}
		}
	}
}



namespace ErpWeb.Services.Models
{
	///<summary>
	/// DTO for TABLE:<see cref="ErpWeb.Services.Models.BailRequestAttachmentType" />
 /// </summary>
 public static partial class DTO
	{
		///<summary>
		/// async READ:<see cref="ErpWeb.Services.Models.BailRequestAttachmentType" />
		///</summary>
		public static async System.Threading.Tasks.Task<List<BailRequestAttachmentType>> BailRequestAttachmentType(string sql)
		{
			// Background variant. It offloads the synchronous _X path with Task.Run, and its
			// exceptions surface when the task is awaited.
			return await Task.Run(() => BailRequestAttachmentType_X(sql));
		}


		///<summary>
		/// READ:<see cref="ErpWeb.Services.Models.BailRequestAttachmentType" />
		///</summary>
		public static List<BailRequestAttachmentType> BailRequestAttachmentType_X(string sql)
		{
			return BailRequestAttachmentType(Utils.W(sql));
		}
	}
}
