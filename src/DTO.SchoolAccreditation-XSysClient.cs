/*
 * Turns SQL Server result rows into lists of entity objects, one group of methods per entity. Most
 * entities get three members: an async wrapper that awaits Utils.V(sql) for a SqlDataReader, a
 * synchronous "_X" wrapper that takes the reader from Utils.W(sql), and a mapper overload that
 * takes the reader. Both wrappers hand the reader to the mapper and return its list unchanged. The
 * mapper reads every row and copies each named column into a new object through the Utils.GetDB*
 * helpers. Both the mapper and its wrapper wrap the same reader in a using block, so it is
 * disposed at both levels.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
	public static partial class DTO
	{                           
		/// <summary>
		/// Builds one SchoolAccreditation per row, in the order the reader returns them. It reads
		/// columns by name, so column order in the SQL does not matter, but every listed column
		/// must be present in the result set.
		/// </summary>
		public static List<SchoolAccreditation> SchoolAccreditation(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			// The mapper disposes the reader it is given, so a caller cannot reuse it afterwards,
			// for example to read a further result set with NextResult. C# skips Dispose when the
			// resource is null, so a null reader gets past this line to the check below.
			using (rdr)
			{
				// A null reader gives a null list, not an empty one. A query that returns zero
				// rows gives an empty list, so callers must handle both outcomes.
				if (rdr == null) return null;                                                    
				List<SchoolAccreditation> s=new List<SchoolAccreditation>();
				// Each Read moves to the next row and returns false after the last one. If a
				// column lookup or conversion throws partway through, the rows already built are
				// discarded, while the using block still disposes the reader.
				while (rdr.Read())
				{
					var ba = new SchoolAccreditation();
					// For SqlDataReader, the name indexer throws IndexOutOfRangeException when the
					// result has no column with that name. So a SELECT that leaves out any column
					// named here fails, rather than leaving that property at its default.
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.SchoolFK=Utils.GetDBInt32(rdr["SchoolFK"],0);
					ba.AccreditationAssigned=Utils.GetDBString(rdr["AccreditationAssigned"],"");
					ba.AccreditedBy=Utils.GetDBInt32(rdr["AccreditedBy"],0);
					// Helpers whose names end in "Null" take no fallback argument, unlike
					// GetDBInt32(value, 0) and GetDBString(value, "") above. These columns are
					// read without a supplied default.
					ba.SchoolDegreeFK=Utils.GetDBInt32Null(rdr["SchoolDegreeFK"]);
					// DateAccreditationStarted goes through GetDBDateTime, which takes no fallback
					// argument, while the stop date below uses the "Null" variant.
					ba.DateAccreditationStarted=Utils.GetDBDateTime(rdr["DateAccreditationStarted"]);
					ba.DateAccreditationStopped=Utils.GetDBDateTimeNull(rdr["DateAccreditationStopped"]);
					ba.AccreditationUrl=Utils.GetDBString(rdr["AccreditationUrl"],"");
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					// SysRowVersion is read as a 64-bit integer with 0 as the fallback argument,
					// unlike the 32-bit keys above.
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					// Objects are added in reader order, so the list keeps any ORDER BY given in
					// the SQL.
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Runs the query asynchronously and returns its rows as SchoolClass objects. Only
		/// obtaining the reader is awaited. The mapper's Read calls that follow run synchronously
		/// on the continuation.
		/// </summary>
		public static async Task<List<SchoolClass>> SchoolClass(string sql)
		{
			// The mapper also disposes this reader, so it is disposed both there and here when
			// this block ends.
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				// A null reader passes through to the mapper, so this task can complete with a
				// null list.
				return SchoolClass(rdr);
			}
		}	
		/// <summary>
		/// Synchronous counterpart of SchoolClass(string). It takes its reader from Utils.W and
		/// blocks the calling thread for the whole read.
		/// </summary>
		public static List<SchoolClass> SchoolClass_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return SchoolClass(rdr);
			}
		}	
				
		/// <summary>
		/// Maps each SchoolClass row the same way the accreditation mapper does: null reader gives
		/// null, and no rows gives an empty list.
		/// </summary>
		public static List<SchoolClass> SchoolClass(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				// Runs inside the using block, which skips Dispose when the reader is null.
				if (rdr == null) return null;                                                    
				List<SchoolClass> s=new List<SchoolClass>();
				while (rdr.Read())
				{
					var ba = new SchoolClass();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.SchoolYearFK=Utils.GetDBInt32(rdr["SchoolYearFK"],0);
					ba.ClassName=Utils.GetDBString(rdr["ClassName"],"");
					// StudentCapacity is read with 0 as its fallback argument.
					ba.StudentCapacity=Utils.GetDBInt32(rdr["StudentCapacity"],0);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async entry point for course rows, using the same await-then-map sequence as the other
		/// async wrappers.
		/// </summary>
		public static async Task<List<SchoolCourse>> SchoolCourse(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return SchoolCourse(rdr);
			}
		}	
		/// <summary>
		/// Blocking variant for course rows, with the same null and disposal behaviour as
		/// SchoolClass_X.
		/// </summary>
		public static List<SchoolCourse> SchoolCourse_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return SchoolCourse(rdr);
			}
		}	
				
		/// <summary>
		/// Maps course rows. It reads one column more than most mappers here, ParentFK, so queries
		/// feeding it must select that column too.
		/// </summary>
		public static List<SchoolCourse> SchoolCourse(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<SchoolCourse> s=new List<SchoolCourse>();
				while (rdr.Read())
				{
					var ba = new SchoolCourse();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.SchoolFK=Utils.GetDBInt32(rdr["SchoolFK"],0);
					ba.CourseName=Utils.GetDBString(rdr["CourseName"],"");
					// CourseGradePoint and RegistrationFee are read with the Int32 "Null" helper,
					// so no fallback number is supplied for them.
					ba.CourseGradePoint=Utils.GetDBInt32Null(rdr["CourseGradePoint"]);
					ba.RegistrationFee=Utils.GetDBInt32Null(rdr["RegistrationFee"]);
					ba.SchoolDegreeFK=Utils.GetDBInt32Null(rdr["SchoolDegreeFK"]);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					// ParentFK is read last but is looked up by name, so where it sits in the
					// SELECT list does not matter.
					ba.ParentFK=Utils.GetDBInt32Null(rdr["ParentFK"]);
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for course registration rows.
		/// </summary>
		public static async Task<List<SchoolCourseRegistration>> SchoolCourseRegistration(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return SchoolCourseRegistration(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for course registration rows.
		/// </summary>
		public static List<SchoolCourseRegistration> SchoolCourseRegistration_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return SchoolCourseRegistration(rdr);
			}
		}	
				
		/// <summary>
		/// Maps registration rows. StudentFK, CourseFK and AcademicPeriodFK are read with 0 as the
		/// fallback argument, and the billing key with the "Null" helper.
		/// </summary>
		public static List<SchoolCourseRegistration> SchoolCourseRegistration(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<SchoolCourseRegistration> s=new List<SchoolCourseRegistration>();
				while (rdr.Read())
				{
					var ba = new SchoolCourseRegistration();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.StudentFK=Utils.GetDBInt32(rdr["StudentFK"],0);
					ba.CourseFK=Utils.GetDBInt32(rdr["CourseFK"],0);
					ba.AcademicPeriodFK=Utils.GetDBInt32(rdr["AcademicPeriodFK"],0);
					ba.BillingServiceItemFK=Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for degree rows.
		/// </summary>
		public static async Task<List<SchoolDegree>> SchoolDegree(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return SchoolDegree(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for degree rows.
		/// </summary>
		public static List<SchoolDegree> SchoolDegree_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return SchoolDegree(rdr);
			}
		}	
				
		/// <summary>
		/// Maps degree rows. Unlike most mappers here, it does not read a SysRef column, so the
		/// query need not select one.
		/// </summary>
		public static List<SchoolDegree> SchoolDegree(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<SchoolDegree> s=new List<SchoolDegree>();
				while (rdr.Read())
				{
					var ba = new SchoolDegree();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					// The name is read with an empty string as its fallback argument, like the
					// other string columns here.
					ba.DegreeName=Utils.GetDBString(rdr["DegreeName"],"");
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for exit-mode rows.
		/// </summary>
		public static async Task<List<StudentExitMode>> StudentExitMode(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return StudentExitMode(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for exit-mode rows.
		/// </summary>
		public static List<StudentExitMode> StudentExitMode_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return StudentExitMode(rdr);
			}
		}	
				
		/// <summary>
		/// Maps exit-mode rows, reading the same audit columns as the degree mapper and no SysRef
		/// column.
		/// </summary>
		public static List<StudentExitMode> StudentExitMode(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<StudentExitMode> s=new List<StudentExitMode>();
				while (rdr.Read())
				{
					var ba = new StudentExitMode();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.ExitModeName=Utils.GetDBString(rdr["ExitModeName"],"");
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for student registration rows.
		/// </summary>
		public static async Task<List<StudentRegistration>> StudentRegistration(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return StudentRegistration(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for student registration rows.
		/// </summary>
		public static List<StudentRegistration> StudentRegistration_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return StudentRegistration(rdr);
			}
		}	
				
		/// <summary>
		/// Maps student registration rows, pairing a start date read with GetDBDateTime with an
		/// exit date read with the "Null" variant.
		/// </summary>
		public static List<StudentRegistration> StudentRegistration(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<StudentRegistration> s=new List<StudentRegistration>();
				while (rdr.Read())
				{
					var ba = new StudentRegistration();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.SchoolYearFK=Utils.GetDBInt32(rdr["SchoolYearFK"],0);
					ba.StudentFK=Utils.GetDBInt32(rdr["StudentFK"],0);
					// DateEnrolled goes through GetDBDateTime, which takes no fallback argument,
					// while DateExited below uses GetDBDateTimeNull.
					ba.DateEnrolled=Utils.GetDBDateTime(rdr["DateEnrolled"]);
					ba.DateExited=Utils.GetDBDateTimeNull(rdr["DateExited"]);
					ba.StudentExitModeFK=Utils.GetDBInt32Null(rdr["StudentExitModeFK"]);
					ba.Notes=Utils.GetDBString(rdr["Notes"],"");
					ba.BillingServiceItemFK=Utils.GetDBInt32Null(rdr["BillingServiceItemFK"]);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for absence rows.
		/// </summary>
		public static async Task<List<Absenteeism>> Absenteeism(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return Absenteeism(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for absence rows.
		/// </summary>
		public static List<Absenteeism> Absenteeism_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return Absenteeism(rdr);
			}
		}	
				
		/// <summary>
		/// Maps absence rows, each tied to ClassRegistrationFK, which is read with 0 as its
		/// fallback argument.
		/// </summary>
		public static List<Absenteeism> Absenteeism(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<Absenteeism> s=new List<Absenteeism>();
				while (rdr.Read())
				{
					var ba = new Absenteeism();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.ClassRegistrationFK=Utils.GetDBInt32(rdr["ClassRegistrationFK"],0);
					ba.Date=Utils.GetDBDateTime(rdr["Date"]);
					// IsPermitted is read with false as its fallback argument, the same as
					// IsDeleted.
					ba.IsPermitted=Utils.GetDBBool(rdr["IsPermitted"],false);
					ba.Notes=Utils.GetDBString(rdr["Notes"],"");
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for specialist rows.
		/// </summary>
		public static async Task<List<MedicalSpecialists>> MedicalSpecialists(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return MedicalSpecialists(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for specialist rows.
		/// </summary>
		public static List<MedicalSpecialists> MedicalSpecialists_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return MedicalSpecialists(rdr);
			}
		}	
				
		/// <summary>
		/// Maps specialist rows, following the same null and empty-result rules as the other
		/// mappers.
		/// </summary>
		public static List<MedicalSpecialists> MedicalSpecialists(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<MedicalSpecialists> s=new List<MedicalSpecialists>();
				while (rdr.Read())
				{
					var ba = new MedicalSpecialists();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.SpecialistFK=Utils.GetDBInt32(rdr["SpecialistFK"],0);
					// Specialisation is read as a 32-bit integer with 0 as its fallback argument,
					// not as a string.
					ba.Specialisation=Utils.GetDBInt32(rdr["Specialisation"],0);
					ba.Notes=Utils.GetDBString(rdr["Notes"],"");
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for attachment rows.
		/// </summary>
		public static async Task<List<PatientProfileAttachment>> PatientProfileAttachment(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return PatientProfileAttachment(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for attachment rows.
		/// </summary>
		public static List<PatientProfileAttachment> PatientProfileAttachment_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return PatientProfileAttachment(rdr);
			}
		}	
				
		/// <summary>
		/// Maps attachment metadata rows: file name, size, MIME type, notes and type, plus the
		/// shared audit columns.
		/// </summary>
		public static List<PatientProfileAttachment> PatientProfileAttachment(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<PatientProfileAttachment> s=new List<PatientProfileAttachment>();
				while (rdr.Read())
				{
					var ba = new PatientProfileAttachment();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.PatientProfileFK=Utils.GetDBInt32(rdr["PatientProfileFK"],0);
					ba.Filename=Utils.GetDBString(rdr["Filename"],"");
					// FileSize is read with the Int32 "Null" helper and no fallback number.
					ba.FileSize=Utils.GetDBInt32Null(rdr["FileSize"]);
					ba.MimeType=Utils.GetDBString(rdr["MimeType"],"");
					ba.Notes=Utils.GetDBString(rdr["Notes"],"");
					ba.AttachmentType=Utils.GetDBInt32Null(rdr["AttachmentType"]);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					ba.SysRef=Utils.GetDBString(rdr["SysRef"],"");
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper for attachment type rows.
		/// </summary>
		public static async Task<List<PatientProfileAttachmentType>> PatientProfileAttachmentType(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return PatientProfileAttachmentType(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for attachment type rows.
		/// </summary>
		public static List<PatientProfileAttachmentType> PatientProfileAttachmentType_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return PatientProfileAttachmentType(rdr);
			}
		}	
				
		/// <summary>
		/// Maps attachment type rows. Like the degree and exit-mode mappers, it reads no SysRef
		/// column.
		/// </summary>
		public static List<PatientProfileAttachmentType> PatientProfileAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
		{                                   
			using (rdr)
			{
				if (rdr == null) return null;                                                    
				List<PatientProfileAttachmentType> s=new List<PatientProfileAttachmentType>();
				while (rdr.Read())
				{
					var ba = new PatientProfileAttachmentType();
					ba.EntryID=Utils.GetDBInt32(rdr["EntryID"],0);
					ba.PatientProfileAttachmentTypeName=Utils.GetDBString(rdr["PatientProfileAttachmentTypeName"],"");
					// IsRequired is read with false as its fallback argument.
					ba.IsRequired=Utils.GetDBBool(rdr["IsRequired"],false);
					ba.CreatedBy=Utils.GetDBInt32Null(rdr["CreatedBy"]);
					ba.CreatedOn=Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
					ba.UpdatedBy=Utils.GetDBInt32Null(rdr["UpdatedBy"]);
					ba.UpdatedOn=Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
					ba.IsDeleted=Utils.GetDBBool(rdr["IsDeleted"],false);
					ba.SysRowVersion=Utils.GetDBInt64(rdr["SysRowVersion"],0);
					s.Add(ba);
				}
				return s;
			}
		}
				
		/// <summary>
		/// Async wrapper that passes its reader to the XSysClient overload that takes a
		/// SqlDataReader, with the same disposal at both levels as the other wrappers.
		/// </summary>
		public static async Task<List<XSysClient>> XSysClient(string sql)
		{
			using (SqlDataReader rdr =await Utils.V(sql))
			{
				return XSysClient(rdr);
			}
		}	
		/// <summary>
		/// Blocking wrapper for XSysClient rows, mirroring the async one above.
		/// </summary>
		public static List<XSysClient> XSysClient_X(string sql)
		{
			using (SqlDataReader rdr = Utils.W(sql))
			{
				return XSysClient(rdr);
			}
		}	
					
	}
}
