using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// ProjectReportCC
	// ProjectReporting
	// ProjectReportingAttachment
	// ProjectReportingAttachmentType
	// ProjectStaffing
	// PropertyInsurance
	// PropertyInsurancePayments
	// PropertyInsuranceType
	// PropertyUsage
	// Qualification
	// QualificationAttachment
	
	/// <summary>
	/// DTO class to get data from DataReader(s).
	/// </summary>
	public static partial class DTO
	{
		/// <summary>
		/// Maps every row of the reader to a ProjectReportCC and disposes the reader when done. A
		/// null reader gives null, but a query with no rows gives an empty list, so callers must
		/// handle both.
		/// </summary>
		#if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
		public static List<ProjectReportCC> ProjectReportCC(SqlDataReader rdr)
		{
			// A using block on a null reference is legal in C# and just skips Dispose, so the null
			// check below can sit inside it. The reader is always disposed here, so callers must
			// not read from it again.
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<ProjectReportCC> L = new List<ProjectReportCC>();
				
				// Read() moves forward only. Each row is mapped once, in the order the query
				// returned it.
				while (rdr.Read())
				{
					ProjectReportCC obj = new ProjectReportCC();
					
					// The reader's name indexer throws IndexOutOfRangeException if the column is
					// missing, so the query must select every column named in this block.
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.ProjectFK = Utils.GetDBInt32(rdr[Str.ProjectFK], 0);
					obj.ReportingFrequencyFK = Utils.GetDBInt32(rdr[Str.ReportingFrequencyFK], 0);
					obj.ReportTo = Utils.GetDBInt32(rdr[Str.ReportTo], 0);
					// Audit columns are read as nullable, so a missing value stays null rather
					// than becoming a default.
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					// The second argument is the fallback given to the helper. A stored empty
					// string and the fallback read the same to callers.
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");
					

					L.Add(obj);
				}

				return L;
			}
		}
		#endif

		//////////////////////////////////////////////////////////////
		
		public static List<ProjectReporting> ProjectReporting(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<ProjectReporting> L = new List<ProjectReporting>();
				
				while (rdr.Read())
				{
					ProjectReporting obj = new ProjectReporting();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.ProjectStaffingFK = Utils.GetDBInt32(rdr[Str.ProjectStaffingFK], 0);
					obj.ActionCount = Utils.GetDBInt32Null(rdr[Str.ActionCount]);
					obj.ActionTaken = Utils.GetDBString(rdr[Str.ActionTaken], "");
					obj.DateActionCompleted = Utils.GetDBDateTimeNull(rdr[Str.DateActionCompleted]);
					obj.NextActionDate = Utils.GetDBDateTimeNull(rdr[Str.NextActionDate]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");
					// These four columns and MinutesUsed are read by name too, so any query
					// feeding this method must also return them, or the indexer throws.
					obj.DocumentationUrl = Utils.GetDBString(rdr[Str.DocumentationUrl], "");
					obj.MenuName = Utils.GetDBString(rdr[Str.MenuName], "");
					obj.ControllerName = Utils.GetDBString(rdr[Str.ControllerName], "");
					obj.ViewName = Utils.GetDBString(rdr[Str.ViewName], "");
					obj.MinutesUsed = Utils.GetDBInt32Null(rdr[Str.MinutesUsed]);

					L.Add(obj);
				}

				return L;
			}
		}

		/// <summary>
		/// Utils.W runs on a thread-pool thread. The mapping runs after the await, on whatever
		/// context resumes, so rows are read there and not on the pool thread.
		/// </summary>
		public static async System.Threading.Tasks.Task<List<ProjectReporting>> ProjectReporting(string sql)
		{
			return ProjectReporting(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		/// <summary>
		/// This is the blocking form: the query and the mapping both run on the calling thread.
		/// </summary>
		public static List<ProjectReporting> ProjectReporting_X(string sql)
		{
			return ProjectReporting(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////
		
		public static List<ProjectReportingAttachment> ProjectReportingAttachment(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<ProjectReportingAttachment> L = new List<ProjectReportingAttachment>();
				
				while (rdr.Read())
				{
					ProjectReportingAttachment obj = new ProjectReportingAttachment();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.ProjectReportingFK = Utils.GetDBInt32(rdr[Str.ProjectReportingFK], 0);
					obj.Filename = Utils.GetDBString(rdr[Str.Filename], "");
					obj.FileSize = Utils.GetDBInt32Null(rdr[Str.FileSize]);
					obj.MimeType = Utils.GetDBString(rdr[Str.MimeType], "");
					obj.Notes = Utils.GetDBString(rdr[Str.Notes], "");
					obj.AttachmentType = Utils.GetDBInt32Null(rdr[Str.AttachmentType]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");
					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<ProjectReportingAttachment>> ProjectReportingAttachment(string sql)
		{
			return ProjectReportingAttachment(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<ProjectReportingAttachment> ProjectReportingAttachment_X(string sql)
		{
			return ProjectReportingAttachment(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////
		
		public static List<ProjectReportingAttachmentType> ProjectReportingAttachmentType(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<ProjectReportingAttachmentType> L = new List<ProjectReportingAttachmentType>();
				
				while (rdr.Read())
				{
					ProjectReportingAttachmentType obj = new ProjectReportingAttachmentType();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.ProjectReportingAttachmentTypeName = Utils.GetDBString(rdr[Str.ProjectReportingAttachmentTypeName], "");
					obj.IsRequired = Utils.GetDBBool(rdr[Str.IsRequired], false);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<ProjectReportingAttachmentType>> ProjectReportingAttachmentType(string sql)
		{
			return ProjectReportingAttachmentType(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<ProjectReportingAttachmentType> ProjectReportingAttachmentType_X(string sql)
		{
			return ProjectReportingAttachmentType(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<ProjectStaffing> ProjectStaffing(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<ProjectStaffing> L = new List<ProjectStaffing>();
				
				while (rdr.Read())
				{
					ProjectStaffing obj = new ProjectStaffing();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.ProjectFK = Utils.GetDBInt32(rdr[Str.ProjectFK], 0);
					obj.AssignedPersonFK = Utils.GetDBInt32(rdr[Str.AssignedPersonFK], 0);
					// DateAssigned uses the non-nullable helper, unlike DateLeft and the
					// completion dates, so it always gets a DateTime value.
					obj.DateAssigned = Utils.GetDBDateTime(rdr[Str.DateAssigned]);
					obj.DateLeft = Utils.GetDBDateTimeNull(rdr[Str.DateLeft]);
					obj.AssignedTaskFK = Utils.GetDBInt32(rdr[Str.AssignedTaskFK], 0);
					obj.TargetCompletionDate = Utils.GetDBDateTimeNull(rdr[Str.TargetCompletionDate]);
					obj.ActualCompletionDate = Utils.GetDBDateTimeNull(rdr[Str.ActualCompletionDate]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");

					obj.DateTested = Utils.GetDBDateTimeNull(rdr[Str.DateTested]);
					obj.TestedBy = Utils.GetDBInt32Null(rdr[Str.TestedBy]);


					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<ProjectStaffing>> ProjectStaffing(string sql)
		{
			return ProjectStaffing(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<ProjectStaffing> ProjectStaffing_X(string sql)
		{
			return ProjectStaffing(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<PropertyInsurance> PropertyInsurance(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<PropertyInsurance> L = new List<PropertyInsurance>();
				
				while (rdr.Read())
				{
					PropertyInsurance obj = new PropertyInsurance();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.AddressLocationFK = Utils.GetDBInt32(rdr[Str.AddressLocationFK], 0);
					obj.PropertyOwnerFK = Utils.GetDBInt32(rdr[Str.PropertyOwnerFK], 0);
					obj.BilledCustomerFK = Utils.GetDBInt32Null(rdr[Str.BilledCustomerFK]);
					obj.InsuranceCompany = Utils.GetDBInt32(rdr[Str.InsuranceCompany], 0);
					obj.PropertyInsuranceTypeFK = Utils.GetDBInt32(rdr[Str.PropertyInsuranceTypeFK], 0);
					obj.CoverageStartDate = Utils.GetDBDateTime(rdr[Str.CoverageStartDate]);
					obj.CoverageExpiryDate = Utils.GetDBDateTime(rdr[Str.CoverageExpiryDate]);
					obj.InsuranceRef = Utils.GetDBString(rdr[Str.InsuranceRef], "");
					obj.BillDetailsFK = Utils.GetDBInt32Null(rdr[Str.BillDetailsFK]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");

					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<PropertyInsurance>> PropertyInsurance(string sql)
		{
			return PropertyInsurance(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<PropertyInsurance> PropertyInsurance_X(string sql)
		{
			return PropertyInsurance(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<PropertyInsurancePayments> PropertyInsurancePayments(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<PropertyInsurancePayments> L = new List<PropertyInsurancePayments>();
				
				while (rdr.Read())
				{
					PropertyInsurancePayments obj = new PropertyInsurancePayments();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.PropertyInsuranceFK = Utils.GetDBInt32(rdr[Str.PropertyInsuranceFK], 0);
					obj.TransDate = Utils.GetDBDateTime(rdr[Str.TransDate]);
					obj.ValueDate = Utils.GetDBDateTimeNull(rdr[Str.ValueDate]);
					obj.BankAccountFK = Utils.GetDBInt32(rdr[Str.BankAccountFK], 0);
					// Amount is read as decimal with 0 as the fallback, so money keeps exact
					// decimal precision and is never read as a floating-point value.
					obj.Amount = Utils.GetDBDecimal(rdr[Str.Amount], 0);
					obj.PaymentRef = Utils.GetDBString(rdr[Str.PaymentRef], "");
					obj.ReceiptRef = Utils.GetDBString(rdr[Str.ReceiptRef], "");
					obj.CurrencyFK = Utils.GetDBInt32Null(rdr[Str.CurrencyFK]);
					obj.PaidBy = Utils.GetDBInt32Null(rdr[Str.PaidBy]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");

					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<PropertyInsurancePayments>> PropertyInsurancePayments(string sql)
		{
			return PropertyInsurancePayments(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<PropertyInsurancePayments> PropertyInsurancePayments_X(string sql)
		{
			return PropertyInsurancePayments(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<PropertyInsuranceType> PropertyInsuranceType(SqlDataReader rdr)
		{
			// Here the null check comes before the using block. The result is the same as in the
			// other methods: null in, null out, and nothing to dispose.
			if (rdr == null)
				return null;

			using (rdr)
			{
				List<PropertyInsuranceType> L = new List<PropertyInsuranceType>();
				
				while (rdr.Read())
				{
					PropertyInsuranceType obj = new PropertyInsuranceType();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.InsuranceTypeName = Utils.GetDBString(rdr[Str.InsuranceTypeName], "");
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<PropertyInsuranceType>> PropertyInsuranceType(string sql)
		{
			return PropertyInsuranceType(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<PropertyInsuranceType> PropertyInsuranceType_X(string sql)
		{
			return PropertyInsuranceType(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<PropertyUsage> PropertyUsage(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<PropertyUsage> L = new List<PropertyUsage>();
				
				while (rdr.Read())
				{
					PropertyUsage obj = new PropertyUsage();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.PropertyUsageName = Utils.GetDBString(rdr[Str.PropertyUsageName], "");
					// MillRate is nullable but still passes 0 as a fallback to the helper, so
					// which value a missing rate becomes depends on that helper.
					obj.MillRate = Utils.GetDBDecimalNull(rdr[Str.MillRate], 0);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					// ParentFK is nullable, so top-level usage rows can have no parent.
					obj.ParentFK = Utils.GetDBInt32Null(rdr[Str.ParentFK]);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");
					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<PropertyUsage>> PropertyUsage(string sql)
		{
			return PropertyUsage(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<PropertyUsage> PropertyUsage_X(string sql)
		{
			return PropertyUsage(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static List<Qualification> Qualification(SqlDataReader rdr)
		{
			using (rdr)
			{
				if (rdr == null)
					return null;
					
				List<Qualification> L = new List<Qualification>();
				
				while (rdr.Read())
				{
					Qualification obj = new Qualification();
					
					obj.EntryID = Utils.GetDBInt32(rdr[Str.EntryID], 0);
					obj.NoncorporateFK = Utils.GetDBInt32(rdr[Str.NoncorporateFK], 0);
					obj.QualificationTypeFK = Utils.GetDBInt32(rdr[Str.QualificationTypeFK], 0);
					obj.FieldOfStudyFK = Utils.GetDBInt32Null(rdr[Str.FieldOfStudyFK]);
					obj.ClassAwardedFK = Utils.GetDBInt32(rdr[Str.ClassAwardedFK], 0);
					obj.Institution = Utils.GetDBInt32(rdr[Str.Institution], 0);
					// YearObtained is read as a 16-bit value, so the property must be a short.
					obj.YearObtained = Utils.GetDBInt16(rdr[Str.YearObtained], 0);
					obj.StudyStartDate = Utils.GetDBDateTime(rdr[Str.StudyStartDate]);
					obj.StudyEndDate = Utils.GetDBDateTime(rdr[Str.StudyEndDate]);
					obj.CreatedBy = Utils.GetDBInt32Null(rdr[Str.CreatedBy]);
					obj.CreatedOn = Utils.GetDBDateTimeNull(rdr[Str.CreatedOn]);
					obj.UpdatedBy = Utils.GetDBInt32Null(rdr[Str.UpdatedBy]);
					obj.UpdatedOn = Utils.GetDBDateTimeNull(rdr[Str.UpdatedOn]);
					obj.IsDeleted = Utils.GetDBBool(rdr[Str.IsDeleted], false);
					obj.SysRowVersion = Utils.GetDBInt64(rdr[Str.SysRowVersion], 0);
					obj.SysRef = Utils.GetDBString(rdr[Str.SysRef], "");
					

					L.Add(obj);
				}

				return L;
			}
		}

		public static async System.Threading.Tasks.Task<List<Qualification>> Qualification(string sql)
		{
			return Qualification(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		public static List<Qualification> Qualification_X(string sql)
		{
			return Qualification(Utils.W(sql));
		}

		//////////////////////////////////////////////////////////////

		public static async System.Threading.Tasks.Task<List<QualificationAttachment>> QualificationAttachment(string sql)
		{
			return QualificationAttachment(await System.Threading.Tasks.Task.Run(() => Utils.W(sql)));
		}

		/// <summary>
		/// This is the synchronous form of QualificationAttachment. It blocks the caller for the
		/// whole query.
		/// </summary>
		public static List<QualificationAttachment> QualificationAttachment_X(string sql)
		{
			return QualificationAttachment(Utils.W(sql));
		}
	}
}
