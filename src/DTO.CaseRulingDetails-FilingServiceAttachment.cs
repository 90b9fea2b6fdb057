/*
 * Turns SQL query results into lists of typed records, with a group of static methods per record
 * type on the shared partial DTO class. For each type, an async overload awaits Utils.V with the
 * SQL text and a _X overload calls Utils.W. Both hand the resulting SqlDataReader to an overload
 * that takes the reader and maps it. That overload walks the rows, builds one record per row from
 * named columns through the Utils.GetDB helpers, and returns the records in reader order. The
 * mapping overload disposes the reader, so callers give up ownership of it; a null reader yields
 * null, and a reader with no rows yields an empty list.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public static partial class DTO
    {


		/// <summary>
		/// The awaited Utils.V call must yield a SqlDataReader whose rows carry every column the
		/// mapping overload below reads by name. The task returns that overload's list, or null.
		/// </summary>
		public static async Task<List<CaseRulingDetails>> CaseRulingDetails(string sql){
		   // The using that follows still compiles and runs when rdr is null, because C# skips
		   // Dispose on a null resource, so the null case reaches the mapping overload and comes
		   // back as null.
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return CaseRulingDetails(rdr);
		} //--- CaseRulingDetails_X ---
		/// <summary>
		/// Synchronous counterpart of the async overload: the result of Utils.W goes straight to
		/// the reader overload, which takes ownership and disposes it.
		/// </summary>
		public static List<CaseRulingDetails> CaseRulingDetails_X(string sql){
		    return CaseRulingDetails(Utils.W(sql));
		} //--- CaseRulingDetails ---
		/// <summary>
		/// Maps every remaining row of rdr into a CaseRulingDetails. The reader only moves forward,
		/// so rows the caller already consumed with Read are not included.
		/// </summary>
		public static List<CaseRulingDetails> CaseRulingDetails(SqlDataReader rdr){
		    using(rdr) {
	        // This check sits inside the using, which is legal because using ignores null. Null
	        // input gives null output, which callers must tell apart from the empty list returned
	        // for zero rows.
	        if (rdr is null) return null;
		    List<CaseRulingDetails> s=new List<CaseRulingDetails>();
            // Read advances one row and returns false after the last one, so a result with zero
            // rows leaves s empty.
            while (rdr.Read()) {
				// Each column is fetched by name with rdr["..."], so the SQL must select all
				// fourteen names. A missing name makes the indexer throw IndexOutOfRangeException,
				// and no partial list is returned. PenalAmount is the only Null-variant call in
				// this file that also passes a second argument, 0M.
				CaseRulingDetails d = new CaseRulingDetails {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		CaseRulingFK = Utils.GetDBInt32(rdr["CaseRulingFK"], 0),
		RulingTypeFK = Utils.GetDBInt32Null(rdr["RulingTypeFK"]),
		PenalAmount = Utils.GetDBDecimalNull(rdr["PenalAmount"], 0M),
		IncarcerationYears = Utils.GetDBInt32Null(rdr["IncarcerationYears"]),
		IncarcerationMonths = Utils.GetDBInt32Null(rdr["IncarcerationMonths"]),
		IncarcerationDays = Utils.GetDBInt32Null(rdr["IncarcerationDays"]),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				// Records are appended in reader order, so an ORDER BY in the SQL carries through
				// to the list.
				s.Add(d);
			}
        // Returning inside the using still disposes rdr as control leaves the block, so the reader
        // is closed before the caller sees the list.
        return s; //----- end CaseRulingDetails ---------------
	   }
	}


		/// <summary>
		/// CaseType entry point, following the same flow: the reader from Utils.V is passed on and
		/// disposed by the mapping overload.
		/// </summary>
		public static async Task<List<CaseType>> CaseType(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return CaseType(rdr);
		} //--- CaseType_X ---
		/// <summary>
		/// Synchronous CaseType path through Utils.W. The caller gets null or a list, never the
		/// reader.
		/// </summary>
		public static List<CaseType> CaseType_X(string sql){
		    return CaseType(Utils.W(sql));
		} //--- CaseType ---
		/// <summary>
		/// Builds one CaseType per row. A null reader returns null before any row is touched.
		/// </summary>
		public static List<CaseType> CaseType(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<CaseType> s=new List<CaseType>();
            // A SELECT that returns no rows leaves the loop at once and gives back an empty list.
            while (rdr.Read()) {
				// Ten columns are read here, including ParentFK through the Null variant. Every
				// one must exist in the result set under exactly this name.
				CaseType d = new CaseType {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		CaseTypeName = Utils.GetDBString(rdr["CaseTypeName"], ""),
		ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        // The using disposes rdr here as well, even though the async caller also wraps it in a
        // using.
        return s; //----- end CaseType ---------------
	   }
	}


		/// <summary>
		/// ComplaintType entry point. The awaited reader must expose the eight columns read below.
		/// </summary>
		public static async Task<List<ComplaintType>> ComplaintType(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return ComplaintType(rdr);
		} //--- ComplaintType_X ---
		public static List<ComplaintType> ComplaintType_X(string sql){
		    return ComplaintType(Utils.W(sql));
		} //--- ComplaintType ---
		/// <summary>
		/// Maps rows into ComplaintType records under the same null and empty rules as the other
		/// mappings.
		/// </summary>
		public static List<ComplaintType> ComplaintType(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<ComplaintType> s=new List<ComplaintType>();
            while (rdr.Read()) {
				// Unlike CaseType and CaseRulingDetails above, this mapping reads no SysRef
				// column, so a query for this type need not select one.
				ComplaintType d = new ComplaintType {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		ComplaintTypeName = Utils.GetDBString(rdr["ComplaintTypeName"], ""),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)
				};
				s.Add(d);
			}
        return s; //----- end ComplaintType ---------------
	   }
	}


		/// <summary>
		/// DefendantCounsel entry point. The mapping overload receives and disposes the reader.
		/// </summary>
		public static async Task<List<DefendantCounsel>> DefendantCounsel(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return DefendantCounsel(rdr);
		} //--- DefendantCounsel_X ---
		public static List<DefendantCounsel> DefendantCounsel_X(string sql){
		    return DefendantCounsel(Utils.W(sql));
		} //--- DefendantCounsel ---
		/// <summary>
		/// Builds one DefendantCounsel per row, keeping the order in which the reader returns rows.
		/// </summary>
		public static List<DefendantCounsel> DefendantCounsel(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<DefendantCounsel> s=new List<DefendantCounsel>();
            while (rdr.Read()) {
				// DateStarted goes through GetDBDateTime with no extra argument, while DateStopped
				// uses GetDBDateTimeNull. The query must still supply both columns by name.
				DefendantCounsel d = new DefendantCounsel {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		CaseDefendantFK = Utils.GetDBInt32(rdr["CaseDefendantFK"], 0),
		CounselFK = Utils.GetDBInt32(rdr["CounselFK"], 0),
		DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
		DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
		IsLeadCounsel = Utils.GetDBBool(rdr["IsLeadCounsel"], false),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end DefendantCounsel ---------------
	   }
	}


		/// <summary>
		/// Diagnosis entry point. The reader obtained here is passed on and is not used again in
		/// this method.
		/// </summary>
		public static async Task<List<Diagnosis>> Diagnosis(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return Diagnosis(rdr);
		} //--- Diagnosis_X ---
		public static List<Diagnosis> Diagnosis_X(string sql){
		    return Diagnosis(Utils.W(sql));
		} //--- Diagnosis ---
		/// <summary>
		/// Maps rows into Diagnosis records. A null reader gives null, and zero rows give an empty
		/// list.
		/// </summary>
		public static List<Diagnosis> Diagnosis(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<Diagnosis> s=new List<Diagnosis>();
            while (rdr.Read()) {
				// Twelve named columns are read, among them IsInfectious with false passed to
				// GetDBBool and Notes with an empty string passed to GetDBString.
				Diagnosis d = new Diagnosis {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		DiagnosisName = Utils.GetDBString(rdr["DiagnosisName"], ""),
		ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
		IsInfectious = Utils.GetDBBool(rdr["IsInfectious"], false),
		Notes = Utils.GetDBString(rdr["Notes"], ""),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end Diagnosis ---------------
	   }
	}


		/// <summary>
		/// DiagnosisTreatment entry point, with the same reader hand-off as above.
		/// </summary>
		public static async Task<List<DiagnosisTreatment>> DiagnosisTreatment(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return DiagnosisTreatment(rdr);
		} //--- DiagnosisTreatment_X ---
		public static List<DiagnosisTreatment> DiagnosisTreatment_X(string sql){
		    return DiagnosisTreatment(Utils.W(sql));
		} //--- DiagnosisTreatment ---
		/// <summary>
		/// Builds one DiagnosisTreatment per row. The reader is disposed whether the loop ends
		/// normally or a column lookup throws.
		/// </summary>
		public static List<DiagnosisTreatment> DiagnosisTreatment(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<DiagnosisTreatment> s=new List<DiagnosisTreatment>();
            while (rdr.Read()) {
				// Fourteen columns must be present, including the three text columns
				// DosageInstruction, Frequency and Duration, each read with GetDBString.
				DiagnosisTreatment d = new DiagnosisTreatment {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		DiagnosisFK = Utils.GetDBInt32(rdr["DiagnosisFK"], 0),
		DrugCategoryFK = Utils.GetDBInt32(rdr["DrugCategoryFK"], 0),
		DosageInstruction = Utils.GetDBString(rdr["DosageInstruction"], ""),
		Frequency = Utils.GetDBString(rdr["Frequency"], ""),
		Duration = Utils.GetDBString(rdr["Duration"], ""),
		Notes = Utils.GetDBString(rdr["Notes"], ""),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end DiagnosisTreatment ---------------
	   }
	}


		/// <summary>
		/// EmployeeTerminatedProcessing entry point. Its result is a list, or null when the reader
		/// is null.
		/// </summary>
		public static async Task<List<EmployeeTerminatedProcessing>> EmployeeTerminatedProcessing(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return EmployeeTerminatedProcessing(rdr);
		} //--- EmployeeTerminatedProcessing_X ---
		public static List<EmployeeTerminatedProcessing> EmployeeTerminatedProcessing_X(string sql){
		    return EmployeeTerminatedProcessing(Utils.W(sql));
		} //--- EmployeeTerminatedProcessing ---
		/// <summary>
		/// Maps rows into EmployeeTerminatedProcessing records in reader order.
		/// </summary>
		public static List<EmployeeTerminatedProcessing> EmployeeTerminatedProcessing(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<EmployeeTerminatedProcessing> s=new List<EmployeeTerminatedProcessing>();
            while (rdr.Read()) {
				// DateStarted uses the non-null date helper and DateCompleted the Null variant.
				// Both, along with the two foreign-key columns, must be selected by name.
				EmployeeTerminatedProcessing d = new EmployeeTerminatedProcessing {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		EmployeeTerminatedFK = Utils.GetDBInt32(rdr["EmployeeTerminatedFK"], 0),
		EmployeeTerminatedProcessingActionFK = Utils.GetDBInt32(rdr["EmployeeTerminatedProcessingActionFK"], 0),
		ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
		DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
		DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
		Notes = Utils.GetDBString(rdr["Notes"], ""),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end EmployeeTerminatedProcessing ---------------
	   }
	}


		/// <summary>
		/// EmployeeTerminatedProcessingAction entry point, with the same ownership rule for the
		/// reader.
		/// </summary>
		public static async Task<List<EmployeeTerminatedProcessingAction>> EmployeeTerminatedProcessingAction(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return EmployeeTerminatedProcessingAction(rdr);
		} //--- EmployeeTerminatedProcessingAction_X ---
		public static List<EmployeeTerminatedProcessingAction> EmployeeTerminatedProcessingAction_X(string sql){
		    return EmployeeTerminatedProcessingAction(Utils.W(sql));
		} //--- EmployeeTerminatedProcessingAction ---
		/// <summary>
		/// Builds one EmployeeTerminatedProcessingAction per row until Read returns false.
		/// </summary>
		public static List<EmployeeTerminatedProcessingAction> EmployeeTerminatedProcessingAction(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<EmployeeTerminatedProcessingAction> s=new List<EmployeeTerminatedProcessingAction>();
            while (rdr.Read()) {
				// SortOrder is read with GetDBString rather than an integer helper.
				// ExpectedDuration and DurationUnit are read as two separate integer columns.
				EmployeeTerminatedProcessingAction d = new EmployeeTerminatedProcessingAction {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		ProcessingActionFK = Utils.GetDBInt32(rdr["ProcessingActionFK"], 0),
		ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]),
		ActionBy = Utils.GetDBInt32(rdr["ActionBy"], 0),
		ActionRequired = Utils.GetDBString(rdr["ActionRequired"], ""),
		ExpectedDuration = Utils.GetDBInt32(rdr["ExpectedDuration"], 0),
		DurationUnit = Utils.GetDBInt32(rdr["DurationUnit"], 0),
		SortOrder = Utils.GetDBString(rdr["SortOrder"], ""),
		IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end EmployeeTerminatedProcessingAction ---------------
	   }
	}


		/// <summary>
		/// EmployeeTerminatedProcessingException entry point. The reader goes straight into the
		/// mapping overload.
		/// </summary>
		public static async Task<List<EmployeeTerminatedProcessingException>> EmployeeTerminatedProcessingException(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return EmployeeTerminatedProcessingException(rdr);
		} //--- EmployeeTerminatedProcessingException_X ---
		public static List<EmployeeTerminatedProcessingException> EmployeeTerminatedProcessingException_X(string sql){
		    return EmployeeTerminatedProcessingException(Utils.W(sql));
		} //--- EmployeeTerminatedProcessingException ---
		/// <summary>
		/// Maps rows into EmployeeTerminatedProcessingException records. Null and empty input are
		/// handled as in the other mappings.
		/// </summary>
		public static List<EmployeeTerminatedProcessingException> EmployeeTerminatedProcessingException(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<EmployeeTerminatedProcessingException> s=new List<EmployeeTerminatedProcessingException>();
            while (rdr.Read()) {
				// DateRaised uses the non-null date helper, while DateResolved uses the Null
				// variant. ExceptionNotes and ResolutionNotes are two separate text columns.
				EmployeeTerminatedProcessingException d = new EmployeeTerminatedProcessingException {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		EmployeeTerminatedFK = Utils.GetDBInt32(rdr["EmployeeTerminatedFK"], 0),
		ExceptionTypeFK = Utils.GetDBInt32(rdr["ExceptionTypeFK"], 0),
		DateRaised = Utils.GetDBDateTime(rdr["DateRaised"]),
		DateResolved = Utils.GetDBDateTimeNull(rdr["DateResolved"]),
		ExceptionNotes = Utils.GetDBString(rdr["ExceptionNotes"], ""),
		ResolutionNotes = Utils.GetDBString(rdr["ResolutionNotes"], ""),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end EmployeeTerminatedProcessingException ---------------
	   }
	}


		/// <summary>
		/// FilingService entry point. The list it returns follows the row order of the SQL result.
		/// </summary>
		public static async Task<List<FilingService>> FilingService(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return FilingService(rdr);
		} //--- FilingService_X ---
		public static List<FilingService> FilingService_X(string sql){
		    return FilingService(Utils.W(sql));
		} //--- FilingService ---
		/// <summary>
		/// Builds one FilingService per row from sixteen named columns.
		/// </summary>
		public static List<FilingService> FilingService(SqlDataReader rdr){
		    using(rdr) {
	        if (rdr is null) return null;
		    List<FilingService> s=new List<FilingService>();
            while (rdr.Read()) {
				// ApplicantServed, DefendantServed, ServiceAddress and AcknowledgedBy all go
				// through GetDBInt32Null, while CaseFilingFK and ServedBy use GetDBInt32 with 0.
				FilingService d = new FilingService {
		EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
		CaseFilingFK = Utils.GetDBInt32(rdr["CaseFilingFK"], 0),
		ServedBy = Utils.GetDBInt32(rdr["ServedBy"], 0),
		DateServed = Utils.GetDBDateTime(rdr["DateServed"]),
		ApplicantServed = Utils.GetDBInt32Null(rdr["ApplicantServed"]),
		DefendantServed = Utils.GetDBInt32Null(rdr["DefendantServed"]),
		ServiceAddress = Utils.GetDBInt32Null(rdr["ServiceAddress"]),
		AcknowledgedBy = Utils.GetDBInt32Null(rdr["AcknowledgedBy"]),
		IsSubstitutedService = Utils.GetDBBool(rdr["IsSubstitutedService"], false),
		CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
		CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
		UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
		UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
		IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
		SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
		SysRef = Utils.GetDBString(rdr["SysRef"], "")
				};
				s.Add(d);
			}
        return s; //----- end FilingService ---------------
	   }
	}


		/// <summary>
		/// FilingServiceAttachment entry point: it awaits Utils.V and passes the reader to the
		/// FilingServiceAttachment overload that takes a SqlDataReader.
		/// </summary>
		public static async Task<List<FilingServiceAttachment>> FilingServiceAttachment(string sql){
		   SqlDataReader rdr=await Utils.V(sql);
            using(rdr)
            return FilingServiceAttachment(rdr);
		} //--- FilingServiceAttachment_X ---
		/// <summary>
		/// Synchronous FilingServiceAttachment path: the result of Utils.W goes to the same reader
		/// overload, which decides what is returned for a null reader.
		/// </summary>
		public static List<FilingServiceAttachment> FilingServiceAttachment_X(string sql){
		    return FilingServiceAttachment(Utils.W(sql));
		} //--- FilingServiceAttachment ---
	}
}
