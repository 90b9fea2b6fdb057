using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
	public static partial class DTO {

		/// <summary>
		/// Maps every row of the reader to one BiometricFaceProcessingException; there is no string
		/// overload here, so callers must supply the reader themselves.
		/// </summary>
		public static List<BiometricFaceProcessingException> BiometricFaceProcessingException(SqlDataReader rdr) {

			// The using block disposes the reader on every path, including the early null return
			// and any exception thrown while reading, so callers must not reuse the reader after
			// this call.
			using (rdr) {
				// A null reader yields null rather than an empty list, so callers have to tell "no
				// reader" apart from "no rows", which gives an empty list.
				if ( rdr == null) {
					return null;
				}

				List<BiometricFaceProcessingException> myList = new List<BiometricFaceProcessingException>();

				// Rows are read forward only, once; the list keeps the order the query returned
				// them in.
				while ( rdr.Read() ) {
					// Columns are looked up by name, so the query must return every column read
					// below or the indexer throws for the whole call. Fields read through the
					// non-Null helpers get the default given, 0, "" or false, when the column
					// value is a database null; the Null helpers keep the null.
					BiometricFaceProcessingException obj = new BiometricFaceProcessingException {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricFaceFK = Utils.GetDBInt32(rdr[A.OTWB.B(44254) ], 0),
						ExceptionTypeFK = Utils.GetDBInt32(rdr[A.OTWB.B(41723) ], 0),
						DateRaised = Utils.GetDBDateTime(rdr[A.OTWB.B(41754) ] ),
						DateResolved = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775) ] ),
						ExceptionNotes = Utils.GetDBString(rdr[A.OTWB.B(41800) ], ""),
						ResolutionNotes = Utils.GetDBString(rdr[A.OTWB.B(41829) ], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Runs the query asynchronously and hands its reader to the reader overload, which
		/// disposes it; a null reader comes back as a null list.
		/// </summary>
		#if REPEAT // built in DTO.BankReconcilingItems-BiometricFingerAttachmentType.cs
		public static async Task<List<BiometricFinger>> BiometricFinger(string sql) {
				return BiometricFinger(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Synchronous twin of the async overload above; it blocks the calling thread for the whole
		/// query.
		/// </summary>
		public static List<BiometricFinger> BiometricFinger_X(string sql) {
				return BiometricFinger( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricFinger. The ten finger and thumb columns are read as
		/// strings, with "" standing in for a database null, so an empty string here cannot be told
		/// apart from a stored empty value.
		/// </summary>
		public static List<BiometricFinger> BiometricFinger(SqlDataReader rdr) {

			// Disposal follows the same rule as the face exception mapper: the reader is closed on
			// every exit path.
			using (rdr) {
				// Null in, null out; zero rows give an empty list.
				if ( rdr == null ){ 
					return null; 
				}

				List<BiometricFinger> myList = new List<BiometricFinger>();

				while ( rdr.Read() ) {
					// DateEnrolled uses the non-nullable date helper, unlike the nullable audit
					// dates, so the query should not return null for that column.
					BiometricFinger obj = new BiometricFinger {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr[A.OTWB.B(35363) ], 0),
						LeftThumb = Utils.GetDBString(rdr[A.OTWB.B(44411) ], ""),
						RightThumb = Utils.GetDBString(rdr[A.OTWB.B(44430) ], ""),
						LeftFinger01 = Utils.GetDBString(rdr[A.OTWB.B(44451) ], ""),
						LeftFinger02 = Utils.GetDBString(rdr[A.OTWB.B(44476) ], ""),
						LeftFinger03 = Utils.GetDBString(rdr[A.OTWB.B(44501) ], ""),
						LeftFinger04 = Utils.GetDBString(rdr[A.OTWB.B(44526) ], ""),
						RightFinger01 = Utils.GetDBString(rdr[A.OTWB.B(44551) ], ""),
						RightFinger02 = Utils.GetDBString(rdr[A.OTWB.B(44578) ], ""),
						RightFinger03 = Utils.GetDBString(rdr[A.OTWB.B(44605) ], ""),
						RightFinger04 = Utils.GetDBString(rdr[A.OTWB.B(44632) ], ""),
						DateEnrolled = Utils.GetDBDateTime(rdr[A.OTWB.B(44167) ] ),
						EnrolledBy = Utils.GetDBInt32(rdr[A.OTWB.B(44192) ], 0),
						EnrollmentLocationFK = Utils.GetDBInt32(rdr[A.OTWB.B(44213) ], 0),
						Notes = Utils.GetDBString(rdr[A.OTWB.B(29674) ], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; the reader it produces is consumed and disposed by the reader
		/// overload.
		/// </summary>
		#if REPEAT // built in DTO.BankReconcilingItems-BiometricFingerAttachmentType.cs
		public static async Task<List<BiometricFingerAttachment>> BiometricFingerAttachment(string sql) {
				return BiometricFingerAttachment(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricFingerAttachment> BiometricFingerAttachment_X(string sql) {
				return BiometricFingerAttachment( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricFingerAttachment. FileSize and AttachmentType stay
		/// nullable, so a missing size is null rather than 0.
		/// </summary>
		public static List<BiometricFingerAttachment> BiometricFingerAttachment(SqlDataReader rdr) {

			// The reader is disposed on every exit path, as in the other mappers.
			using (rdr) {
				// Null reader gives a null list; an empty result gives an empty list.
				if ( rdr == null ){ 
					return null; 
				}

				List<BiometricFingerAttachment> myList = new List<BiometricFingerAttachment>();

				while ( rdr.Read() ) {
					BiometricFingerAttachment obj = new BiometricFingerAttachment {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricFingerFK = Utils.GetDBInt32(rdr[A.OTWB.B(44659) ], 0),
						Filename = Utils.GetDBString(rdr[A.OTWB.B(32344) ], ""),
						FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361) ] ),
						MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378) ], ""),
						Notes = Utils.GetDBString(rdr[A.OTWB.B(29674) ], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr[A.OTWB.B(32395) ] ),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}

				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BankReconcilingItems-BiometricFingerAttachmentType.cs
		public static async Task<List<BiometricFingerAttachmentType>> BiometricFingerAttachmentType(string sql) {
				return BiometricFingerAttachmentType(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricFingerAttachmentType> BiometricFingerAttachmentType_X(string sql) {
				return BiometricFingerAttachmentType( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricFingerAttachmentType. No SysRef column is read here, so
		/// the query for this type need not return one.
		/// </summary>
		public static List<BiometricFingerAttachmentType> BiometricFingerAttachmentType(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null ){ 
					return null; 
				}

				List<BiometricFingerAttachmentType> myList = new List<BiometricFingerAttachmentType>();

				while ( rdr.Read() ) {
					// IsRequired falls back to false when the column is a database null.
					BiometricFingerAttachmentType obj = new BiometricFingerAttachmentType {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricFingerAttachmentTypeName = Utils.GetDBString(rdr[A.OTWB.B(44694) ], ""),
						IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477) ], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0) };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricFingerProcessing>> BiometricFingerProcessing(string sql) {
				return BiometricFingerProcessing(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricFingerProcessing> BiometricFingerProcessing_X(string sql) {
				return BiometricFingerProcessing( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricFingerProcessing. DateStarted is read as non-nullable and
		/// DateCompleted as nullable, so a null DateCompleted is kept as null.
		/// </summary>
		public static List<BiometricFingerProcessing> BiometricFingerProcessing(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null ){ 
					return null; 
				}

				List<BiometricFingerProcessing> myList = new List<BiometricFingerProcessing>();

				while ( rdr.Read() ) {
					// ActionBy falls back to 0 when the column is a database null.
					BiometricFingerProcessing obj = new BiometricFingerProcessing {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricFingerFK = Utils.GetDBInt32(rdr[A.OTWB.B(44659) ], 0),
						BiometricFingerProcessingActionFK = Utils.GetDBInt32(rdr[A.OTWB.B(44761) ], 0),
						ActionBy = Utils.GetDBInt32(rdr[A.OTWB.B(34394) ], 0),
						DateStarted = Utils.GetDBDateTime(rdr[A.OTWB.B(29728) ] ),
						DateCompleted = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(32238) ] ),
						Notes = Utils.GetDBString(rdr[A.OTWB.B(29674) ], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}

				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricFingerProcessingAction>> BiometricFingerProcessingAction(string sql) {
				return BiometricFingerProcessingAction(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricFingerProcessingAction> BiometricFingerProcessingAction_X(string sql) {
				return BiometricFingerProcessingAction( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricFingerProcessingAction. ParentFK stays nullable, so a
		/// top-level action is null rather than 0.
		/// </summary>
		public static List<BiometricFingerProcessingAction> BiometricFingerProcessingAction(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null) {
					return null;
				}

				List<BiometricFingerProcessingAction> myList = new List<BiometricFingerProcessingAction>();

				while ( rdr.Read() ) {
					// SortOrder is read as a string, so sorting on it compares text: "10" orders
					// before "9".
					BiometricFingerProcessingAction obj = new BiometricFingerProcessingAction {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						ProcessingActionFK = Utils.GetDBInt32(rdr[A.OTWB.B(41535) ], 0),
						ParentFK = Utils.GetDBInt32Null(rdr[A.OTWB.B(32796) ] ),
						ActionBy = Utils.GetDBInt32(rdr[A.OTWB.B(34394) ], 0),
						ActionRequired = Utils.GetDBString(rdr[A.OTWB.B(41572) ], ""),
						ExpectedDuration = Utils.GetDBInt32(rdr[A.OTWB.B(41601) ], 0),
						DurationUnit = Utils.GetDBInt32(rdr[A.OTWB.B(41634) ], 0),
						SortOrder = Utils.GetDBString(rdr[A.OTWB.B(41659) ], ""),
						IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477) ], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricFingerProcessingException>> BiometricFingerProcessingException(string sql) {
				return BiometricFingerProcessingException(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricFingerProcessingException> BiometricFingerProcessingException_X(string sql) {
				return BiometricFingerProcessingException( Utils.W( sql ));
		}


		/// <summary>
		/// Same columns as the face exception mapper except the foreign key, which here is
		/// BiometricFingerFK.
		/// </summary>
		public static List<BiometricFingerProcessingException> BiometricFingerProcessingException(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null) {
					return null;
				}

				List<BiometricFingerProcessingException> myList = new List<BiometricFingerProcessingException>();

				while ( rdr.Read() ) {
					// DateResolved is nullable, so it stays null while the exception is still
					// open.
					BiometricFingerProcessingException obj = new BiometricFingerProcessingException {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricFingerFK = Utils.GetDBInt32(rdr[A.OTWB.B(44659) ], 0),
						ExceptionTypeFK = Utils.GetDBInt32(rdr[A.OTWB.B(41723) ], 0),
						DateRaised = Utils.GetDBDateTime(rdr[A.OTWB.B(41754) ] ),
						DateResolved = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(41775) ] ),
						ExceptionNotes = Utils.GetDBString(rdr[A.OTWB.B(41800) ], ""),
						ResolutionNotes = Utils.GetDBString(rdr[A.OTWB.B(41829) ], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricIris>> BiometricIris(string sql) {
				return BiometricIris(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricIris> BiometricIris_X(string sql) {
				return BiometricIris( Utils.W( sql ));
		}


		/// <summary>
		/// Maps each row to one BiometricIris, laid out like BiometricFinger but with only the left
		/// and right iris columns.
		/// </summary>
		public static List<BiometricIris> BiometricIris(SqlDataReader rdr) {

			using (rdr) {
				if (rdr == null) { 
					return null;
				}

				List<BiometricIris> myList = new List<BiometricIris>();

				while ( rdr.Read() ) {
					// The iris strings become "" when the column is a database null.
					BiometricIris obj = new BiometricIris {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr[A.OTWB.B(35363) ], 0),
						LeftIris = Utils.GetDBString(rdr[A.OTWB.B(44828) ], ""),
						RightIris = Utils.GetDBString(rdr[A.OTWB.B(44845) ], ""),
						DateEnrolled = Utils.GetDBDateTime(rdr[A.OTWB.B(44167) ] ),
						EnrolledBy = Utils.GetDBInt32(rdr[A.OTWB.B(44192) ], 0),
						EnrollmentLocationFK = Utils.GetDBInt32(rdr[A.OTWB.B(44213) ], 0),
						Notes = Utils.GetDBString(rdr[A.OTWB.B(29674) ], ""),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricIrisAttachment>> BiometricIrisAttachment(string sql) {
				return BiometricIrisAttachment(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricIrisAttachment> BiometricIrisAttachment_X(string sql) {
				return BiometricIrisAttachment( Utils.W( sql ));
		}


		/// <summary>
		/// Laid out like the finger attachment mapper, with BiometricIrisFK in place of
		/// BiometricFingerFK.
		/// </summary>
		public static List<BiometricIrisAttachment> BiometricIrisAttachment(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null) {
					return null;
				}

				List<BiometricIrisAttachment> myList = new List<BiometricIrisAttachment>();

				while ( rdr.Read() ) {
					BiometricIrisAttachment obj = new BiometricIrisAttachment {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricIrisFK = Utils.GetDBInt32(rdr[A.OTWB.B(44864) ], 0),
						Filename = Utils.GetDBString(rdr[A.OTWB.B(32344) ], ""),
						FileSize = Utils.GetDBInt32Null(rdr[A.OTWB.B(32361) ] ),
						MimeType = Utils.GetDBString(rdr[A.OTWB.B(32378) ], ""),
						Notes = Utils.GetDBString(rdr[A.OTWB.B(29674) ], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr[A.OTWB.B(32395) ] ),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0),
						SysRef = Utils.GetDBString(rdr[A.OTWB.B(29573) ], "") };
					myList.Add(obj);
				}
				return myList;
			}
		}





		/// <summary>
		/// Async entry point; disposal is left to the reader overload.
		/// </summary>
		#if REPEAT // built in DTO.BiometricFingerProcessing-NoncorporateLocationAttachmentType.cs
		public static async Task<List<BiometricIrisAttachmentType>> BiometricIrisAttachmentType(string sql) {
				return BiometricIrisAttachmentType(await Utils.V( sql ));
		}
		#endif

		/// <summary>
		/// Blocking variant of the async entry point above.
		/// </summary>
		public static List<BiometricIrisAttachmentType> BiometricIrisAttachmentType_X(string sql) {
				return BiometricIrisAttachmentType( Utils.W( sql ));
		}


		/// <summary>
		/// Laid out like the finger attachment type mapper and, like it, reads no SysRef column.
		/// </summary>
		public static List<BiometricIrisAttachmentType> BiometricIrisAttachmentType(SqlDataReader rdr) {

			using (rdr) {
				if ( rdr == null) {
					return null;
				}

				List<BiometricIrisAttachmentType> myList = new List<BiometricIrisAttachmentType>();

				while ( rdr.Read() ) {
					BiometricIrisAttachmentType obj = new BiometricIrisAttachmentType {
						EntryID = Utils.GetDBInt32(rdr[A.OTWB.B(29234) ], 0),
						BiometricIrisAttachmentTypeName = Utils.GetDBString(rdr[A.OTWB.B(44895) ], ""),
						IsRequired = Utils.GetDBBool(rdr[A.OTWB.B(32477) ], false),
						CreatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29451) ] ),
						CreatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29470) ] ),
						UpdatedBy = Utils.GetDBInt32Null(rdr[A.OTWB.B(29489) ] ),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.OTWB.B(29508) ] ),
						IsDeleted = Utils.GetDBBool(rdr[A.OTWB.B(29527) ], false),
						SysRowVersion = Utils.GetDBInt64(rdr[A.OTWB.B(29546) ], 0) };
					myList.Add(obj);
				}

				return myList;
			}
		}





	} 
} 
