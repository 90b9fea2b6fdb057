/*
 * Turns SQL results into lists of compliance model objects, with one mapping per entity: expenses,
 * recommendations, response and visiting teams, visits, reports, submissions and their
 * attachments. Most entities have three forms. An async method awaits Utils.V with SQL text. A
 * reader method maps a SqlDataReader it is handed. A synchronous _X method passes Utils.W(sql)
 * into that reader method. Every mapper disposes the reader it works on and returns null when that
 * reader is null; otherwise it returns one new object per row, in the reader's row order, and
 * reads each column by name through Utils.GetDB* helpers.
 */
using System;
using System.Collections.Generic;

using ErpWeb.Services.MyCode;

using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region ComplianceExpense

		/// <summary>
		/// Maps an already executed reader into ComplianceExpense objects. This entity has no
		/// SQL-text or _X form here, so callers run the query themselves and pass the reader in.
		/// The method owns the reader from the moment it is called: the using block disposes it on
		/// return or on an exception, so the caller must not read from it afterwards.
		/// </summary>
		public static List<ComplianceExpense> ComplianceExpense(SqlDataReader rdr)
        {
            // Wrapping the parameter in using compiles and runs even when it is null, because C#
            // skips Dispose on a null resource; that is what lets the null check sit inside the
            // block.
            using (rdr)
            {
				// A null reader gives back null rather than an empty list, so callers can tell "no
				// reader" apart from "no matching rows" and must check for null before touching
				// Count.
				if (rdr == null) return null;
				
                // When the reader has no rows, the first Read returns false, the loop never runs,
                // and this list comes back with Count 0.
                List<ComplianceExpense> resultList = new List<ComplianceExpense>();
                // Read advances one row and returns false after the last one. With three rows, the
                // body runs three times and the list ends with three items in the order the reader
                // produced them, so any sorting has to come from the SQL.
                while (rdr.Read())
                {
					// Each column is fetched by name, and the SqlDataReader indexer throws
					// IndexOutOfRangeException if the result set lacks that name, so the SELECT
					// must include every column listed, audit columns included. EntryID,
					// ComplianceVisitFK, ExpenseAmount and Purpose go to non-Null helpers given 0,
					// decimal.Zero or "". ExpenseDate goes to GetDBDateTime with no second
					// argument. CashFlowFK, PostingChartFK and the audit fields use the Null
					// helpers.
					ComplianceExpense item = new ComplianceExpense()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						ExpenseDate = Utils.GetDBDateTime(rdr["ExpenseDate"]),
						ExpenseAmount = Utils.GetDBDecimal(rdr["ExpenseAmount"], decimal.Zero),
						Purpose = Utils.GetDBString(rdr["Purpose"], ""),
						CashFlowFK = Utils.GetDBInt32Null(rdr["CashFlowFK"]),
						PostingChartFK = Utils.GetDBInt32Null(rdr["PostingChartFK"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					// A fresh object is built for every row, so no two items in the list share an
					// instance.
					resultList.Add(item);
                }
                
                // The list is returned from inside the using block. The reader is disposed only
                // after this value is produced, and the items hold values already read during the
                // loop, not the reader itself.
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceRecommendation

        /// <summary>
        /// Runs the SQL through Utils.V and maps the rows. The reader it gets back is
        /// disposed when the block ends. This overload and the reader overload share a name, so a
        /// bare null argument is ambiguous between string and SqlDataReader and will not compile.
        /// Pass a typed value instead.
        /// </summary>
        public static async Task<List<ComplianceRecommendation>> ComplianceRecommendation(string sql)
        {
            // Only this call is awaited. The rows below are fetched with the synchronous Read, so
            // streaming the later rows runs on whatever thread resumes after the await. If Utils.V
            // throws, the exception surfaces through the returned Task and no list is built.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				// A null reader from Utils.V completes the Task with null instead of an empty
				// list, so awaiting callers must handle both outcomes.
				if (rdr == null) return null;
				
                // The list is started only after the null check, so a null reader never allocates
                // one.
                List<ComplianceRecommendation> resultList = new List<ComplianceRecommendation>();
                while (rdr.Read())
                {
					// FrequencyFK, ComplianceAssignedTo and DateComplied use the Null helpers with
					// no second argument. NonCompliancePenalty goes to GetDBDecimalNull, which,
					// unlike the other Null helpers here, is also passed decimal.Zero.
					ComplianceRecommendation item = new ComplianceRecommendation()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						RecommendationSummary = Utils.GetDBString(rdr["RecommendationSummary"], ""),
						RecommendationDetails = Utils.GetDBString(rdr["RecommendationDetails"], ""),
						FrequencyFK = Utils.GetDBInt32Null(rdr["FrequencyFK"]),
						ComplianceAssignedTo = Utils.GetDBInt32Null(rdr["ComplianceAssignedTo"]),
						DateComplied = Utils.GetDBDateTimeNull(rdr["DateComplied"]),
						NonCompliancePenalty = Utils.GetDBDecimalNull(rdr["NonCompliancePenalty"], decimal.Zero),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                // Empty result sets reach this line with a list of Count 0, never null.
                return resultList;
            }
        }
        
        /// <summary>
        /// Synchronous form. Whatever Utils.W(sql) returns goes straight to the reader overload
        /// below, which disposes it, turns a null into a null list and maps the rows. The async
        /// overload above keeps its own copy of the same field list, so a column change has to be
        /// made in both places.
        /// </summary>
        public static List<ComplianceRecommendation> ComplianceRecommendation_X(string sql)
        {
			return DTO.ComplianceRecommendation(Utils.W(sql));
        }

		/// <summary>
		/// Takes ownership of the caller's reader and disposes it; it is also the target of
		/// ComplianceRecommendation_X. Its field list must stay identical to the async overload's,
		/// or the two paths will fill objects differently.
		/// </summary>
		public static List<ComplianceRecommendation> ComplianceRecommendation(SqlDataReader rdr)
        {
            // Disposal happens on every exit path, including an exception thrown by a helper
            // partway through the rows; any items built so far are then discarded with the list.
            using (rdr)
            {
				// Same null contract as the async overload: null in, null out.
				if (rdr == null) return null;
				
                List<ComplianceRecommendation> resultList = new List<ComplianceRecommendation>();
                while (rdr.Read())
                {
					// The column names and helper choices here repeat those in the async overload
					// field for field.
					ComplianceRecommendation item = new ComplianceRecommendation()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						RecommendationSummary = Utils.GetDBString(rdr["RecommendationSummary"], ""),
						RecommendationDetails = Utils.GetDBString(rdr["RecommendationDetails"], ""),
						FrequencyFK = Utils.GetDBInt32Null(rdr["FrequencyFK"]),
						ComplianceAssignedTo = Utils.GetDBInt32Null(rdr["ComplianceAssignedTo"]),
						DateComplied = Utils.GetDBDateTimeNull(rdr["DateComplied"]),
						NonCompliancePenalty = Utils.GetDBDecimalNull(rdr["NonCompliancePenalty"], decimal.Zero),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceResponseTeam

        /// <summary>
        /// Awaits Utils.V for the SQL and maps each row into a ComplianceResponseTeam. The Task
        /// completes with null for a null reader, an empty list for zero rows, and otherwise one
        /// item per row.
        /// </summary>
        public static async Task<List<ComplianceResponseTeam>> ComplianceResponseTeam(string sql)
        {
            // The reader returned by Utils.V is owned by this block and closed when it ends,
            // whether the method returns normally or throws.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceResponseTeam> resultList = new List<ComplianceResponseTeam>();
                while (rdr.Read())
                {
					// NoncorporateFK goes to the non-Null Int32 helper with 0, while EmployeeFK
					// uses the nullable helper. IsTeamLead and IsDeleted are both passed false as
					// their second argument.
					ComplianceResponseTeam item = new ComplianceResponseTeam()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
						EmployeeFK = Utils.GetDBInt32Null(rdr["EmployeeFK"]),
						IsTeamLead = Utils.GetDBBool(rdr["IsTeamLead"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Blocking counterpart of the async overload: Utils.W's result is mapped by the reader
        /// overload, which both disposes it and applies the null check, so this wrapper adds no
        /// handling of its own.
        /// </summary>
        public static List<ComplianceResponseTeam> ComplianceResponseTeam_X(string sql)
        {
			return DTO.ComplianceResponseTeam(Utils.W(sql));
        }

		/// <summary>
		/// Disposes the reader it is given. Its field list duplicates the async overload's and must
		/// change together with it.
		/// </summary>
		public static List<ComplianceResponseTeam> ComplianceResponseTeam(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceResponseTeam> resultList = new List<ComplianceResponseTeam>();
                while (rdr.Read())
                {
					// Any column missing from the result set makes the indexer throw before this
					// row is added.
					ComplianceResponseTeam item = new ComplianceResponseTeam()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
						EmployeeFK = Utils.GetDBInt32Null(rdr["EmployeeFK"]),
						IsTeamLead = Utils.GetDBBool(rdr["IsTeamLead"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceVisit

        /// <summary>
        /// Awaits Utils.V and maps each row into a ComplianceVisit. Null, empty and non-empty
        /// readers give null, an empty list and one item per row, in that order.
        /// </summary>
        public static async Task<List<ComplianceVisit>> ComplianceVisit(string sql)
        {
            // Disposal of this reader is tied to the block, so the rows must all be consumed
            // inside it, as the loop does.
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceVisit> resultList = new List<ComplianceVisit>();
                while (rdr.Read())
                {
					// VisitorCorporateName, VisitedCompanyName and VisitedAddress are read with
					// GetDBInt32 and 0, while VisitorCorporateAddress and LastComplianceVisit use
					// the nullable Int32 helper. The property types must stay in step with these
					// helper choices. VisitStartDate uses the non-Null DateTime helper, and
					// VisitEndDate and NextFollowUpVisitDate use the nullable one.
					ComplianceVisit item = new ComplianceVisit()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						VisitorCorporateName = Utils.GetDBInt32(rdr["VisitorCorporateName"], 0),
						VisitorCorporateAddress = Utils.GetDBInt32Null(rdr["VisitorCorporateAddress"]),
						VisitedCompanyName = Utils.GetDBInt32(rdr["VisitedCompanyName"], 0),
						VisitedAddress = Utils.GetDBInt32(rdr["VisitedAddress"], 0),
						VisitStartDate = Utils.GetDBDateTime(rdr["VisitStartDate"]),
						VisitEndDate = Utils.GetDBDateTimeNull(rdr["VisitEndDate"]),
						VisitPurpose = Utils.GetDBString(rdr["VisitPurpose"], ""),
						NextFollowUpVisitDate = Utils.GetDBDateTimeNull(rdr["NextFollowUpVisitDate"]),
						LastComplianceVisit = Utils.GetDBInt32Null(rdr["LastComplianceVisit"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Synchronous entry point: hands Utils.W(sql) to the reader overload, which disposes it
        /// and maps the same columns the async overload reads.
        /// </summary>
        public static List<ComplianceVisit> ComplianceVisit_X(string sql)
        {
			return DTO.ComplianceVisit(Utils.W(sql));
        }

		/// <summary>
		/// Owns and disposes the reader passed in. Its field list mirrors the async version field
		/// for field.
		/// </summary>
		public static List<ComplianceVisit> ComplianceVisit(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceVisit> resultList = new List<ComplianceVisit>();
                while (rdr.Read())
                {
					// The same column set as the async overload; a column added to one must be
					// added to the other.
					ComplianceVisit item = new ComplianceVisit()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						VisitorCorporateName = Utils.GetDBInt32(rdr["VisitorCorporateName"], 0),
						VisitorCorporateAddress = Utils.GetDBInt32Null(rdr["VisitorCorporateAddress"]),
						VisitedCompanyName = Utils.GetDBInt32(rdr["VisitedCompanyName"], 0),
						VisitedAddress = Utils.GetDBInt32(rdr["VisitedAddress"], 0),
						VisitStartDate = Utils.GetDBDateTime(rdr["VisitStartDate"]),
						VisitEndDate = Utils.GetDBDateTimeNull(rdr["VisitEndDate"]),
						VisitPurpose = Utils.GetDBString(rdr["VisitPurpose"], ""),
						NextFollowUpVisitDate = Utils.GetDBDateTimeNull(rdr["NextFollowUpVisitDate"]),
						LastComplianceVisit = Utils.GetDBInt32Null(rdr["LastComplianceVisit"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceVisitAttachment

        /// <summary>
        /// Awaits Utils.V and maps rows into ComplianceVisitAttachment objects, returning null for
        /// a null reader.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachment>> ComplianceVisitAttachment(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitAttachment> resultList = new List<ComplianceVisitAttachment>();
                while (rdr.Read())
                {
					// Only attachment metadata is read here: Filename, FileSize, MimeType, Notes
					// and AttachmentType. No file content column is mapped. FileSize and
					// AttachmentType use the nullable Int32 helper, and the string fields are
					// passed "".
					ComplianceVisitAttachment item = new ComplianceVisitAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						
						Filename = Utils.GetDBString(rdr["Filename"], ""),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Blocking form, delegating to the reader overload, which disposes whatever Utils.W
        /// returns.
        /// </summary>
        public static List<ComplianceVisitAttachment> ComplianceVisitAttachment_X(string sql)
        {
			return DTO.ComplianceVisitAttachment(Utils.W(sql));
        }

		/// <summary>
		/// Takes ownership of the reader and maps the same metadata columns as the async overload.
		/// </summary>
		public static List<ComplianceVisitAttachment> ComplianceVisitAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitAttachment> resultList = new List<ComplianceVisitAttachment>();
                while (rdr.Read())
                {
					ComplianceVisitAttachment item = new ComplianceVisitAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						
						Filename = Utils.GetDBString(rdr["Filename"], ""),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceVisitAttachmentType

        /// <summary>
        /// Awaits Utils.V and maps rows into ComplianceVisitAttachmentType, the lookup that gives
        /// each type a name and an IsRequired flag.
        /// </summary>
        public static async Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitAttachmentType> resultList = new List<ComplianceVisitAttachmentType>();
                while (rdr.Read())
                {
					// Unlike most mappers here, this one reads no SysRef column, so its queries
					// need not return one. The type name is passed "" and IsRequired is passed
					// false.
					ComplianceVisitAttachmentType item = new ComplianceVisitAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						
						ComplianceVisitAttachmentTypeName = Utils.GetDBString(rdr["ComplianceVisitAttachmentTypeName"], ""),
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Synchronous form; Utils.W's reader is mapped and disposed by the overload below.
        /// </summary>
        public static List<ComplianceVisitAttachmentType> ComplianceVisitAttachmentType_X(string sql)
        {
			return DTO.ComplianceVisitAttachmentType(Utils.W(sql));
        }

		/// <summary>
		/// Same columns as the async overload, also without SysRef.
		/// </summary>
		public static List<ComplianceVisitAttachmentType> ComplianceVisitAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitAttachmentType> resultList = new List<ComplianceVisitAttachmentType>();
                while (rdr.Read())
                {
					ComplianceVisitAttachmentType item = new ComplianceVisitAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						
						ComplianceVisitAttachmentTypeName = Utils.GetDBString(rdr["ComplianceVisitAttachmentTypeName"], ""),
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceVisitingTeam

        /// <summary>
        /// Awaits Utils.V and maps each row into a ComplianceVisitingTeam member, returning null
        /// when no reader comes back.
        /// </summary>
        public static async Task<List<ComplianceVisitingTeam>> ComplianceVisitingTeam(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitingTeam> resultList = new List<ComplianceVisitingTeam>();
                while (rdr.Read())
                {
					// PhoneNumber is read through GetDBDecimalNull with decimal.Zero, so the
					// property holds a nullable decimal, not text. PhoneCountryCodeFK is a
					// nullable Int32, and ComplianceVisitFK and NoncorporateFK go to the non-Null
					// helper with 0.
					ComplianceVisitingTeam item = new ComplianceVisitingTeam()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
						
						EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
						PhoneCountryCodeFK = Utils.GetDBInt32Null(rdr["PhoneCountryCodeFK"]),
						PhoneNumber = Utils.GetDBDecimalNull(rdr["PhoneNumber"], decimal.Zero),
						IsTeamLead = Utils.GetDBBool(rdr["IsTeamLead"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Blocking wrapper over the reader overload, which disposes the reader from Utils.W.
        /// </summary>
        public static List<ComplianceVisitingTeam> ComplianceVisitingTeam_X(string sql)
        {
			return DTO.ComplianceVisitingTeam(Utils.W(sql));
        }

		/// <summary>
		/// Disposes the reader it receives. Its field list mirrors the async version, including the
		/// decimal PhoneNumber.
		/// </summary>
		public static List<ComplianceVisitingTeam> ComplianceVisitingTeam(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceVisitingTeam> resultList = new List<ComplianceVisitingTeam>();
                while (rdr.Read())
                {
					ComplianceVisitingTeam item = new ComplianceVisitingTeam()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceVisitFK = Utils.GetDBInt32(rdr["ComplianceVisitFK"], 0),
						NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
						
						EmailAddress = Utils.GetDBString(rdr["EmailAddress"], ""),
						PhoneCountryCodeFK = Utils.GetDBInt32Null(rdr["PhoneCountryCodeFK"]),
						PhoneNumber = Utils.GetDBDecimalNull(rdr["PhoneNumber"], decimal.Zero),
						IsTeamLead = Utils.GetDBBool(rdr["IsTeamLead"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceReport

        /// <summary>
        /// Awaits Utils.V and maps rows into ComplianceReport definitions; a null reader gives
        /// null.
        /// </summary>
        public static async Task<List<ComplianceReport>> ComplianceReport(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceReport> resultList = new List<ComplianceReport>();
                while (rdr.Read())
                {
					// FrequencyFK goes to the non-Null Int32 helper with 0 here, whereas the
					// recommendation mappers read their FrequencyFK as nullable.
					// SubmissionAddressEmails and SubmissionAddressUrl are plain strings passed
					// "", and SubmissionAddressFK and ReportingStartDate are nullable.
					// IsReportTemplateAttached is mapped after the audit fields, and the query
					// must still return it.
					ComplianceReport item = new ComplianceReport()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						RequestingAuthority = Utils.GetDBInt32(rdr["RequestingAuthority"], 0),
						ComplianceReportName = Utils.GetDBString(rdr["ComplianceReportName"], ""),
						ReportFormat = Utils.GetDBString(rdr["ReportFormat"], ""),
						SubmissionAddressEmails = Utils.GetDBString(rdr["SubmissionAddressEmails"], ""),
						SubmissionAddressUrl = Utils.GetDBString(rdr["SubmissionAddressUrl"], ""),
						SubmissionAddressFK = Utils.GetDBInt32Null(rdr["SubmissionAddressFK"]),
						ReportingStartDate = Utils.GetDBDateTimeNull(rdr["ReportingStartDate"]),
						FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						IsReportTemplateAttached = Utils.GetDBBool(rdr["IsReportTemplateAttached"], false),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Synchronous form; the reader overload maps and disposes Utils.W's result.
        /// </summary>
        public static List<ComplianceReport> ComplianceReport_X(string sql)
        {
			return DTO.ComplianceReport(Utils.W(sql));
        }

		/// <summary>
		/// Owns the reader. It reads the same columns as the async overload,
		/// IsReportTemplateAttached included.
		/// </summary>
		public static List<ComplianceReport> ComplianceReport(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceReport> resultList = new List<ComplianceReport>();
                while (rdr.Read())
                {
					ComplianceReport item = new ComplianceReport()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						RequestingAuthority = Utils.GetDBInt32(rdr["RequestingAuthority"], 0),
						ComplianceReportName = Utils.GetDBString(rdr["ComplianceReportName"], ""),
						ReportFormat = Utils.GetDBString(rdr["ReportFormat"], ""),
						SubmissionAddressEmails = Utils.GetDBString(rdr["SubmissionAddressEmails"], ""),
						SubmissionAddressUrl = Utils.GetDBString(rdr["SubmissionAddressUrl"], ""),
						SubmissionAddressFK = Utils.GetDBInt32Null(rdr["SubmissionAddressFK"]),
						ReportingStartDate = Utils.GetDBDateTimeNull(rdr["ReportingStartDate"]),
						FrequencyFK = Utils.GetDBInt32(rdr["FrequencyFK"], 0),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
						IsReportTemplateAttached = Utils.GetDBBool(rdr["IsReportTemplateAttached"], false),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceReported

        /// <summary>
        /// Awaits Utils.V and maps rows into ComplianceReported submission records, returning null
        /// for a null reader.
        /// </summary>
        public static async Task<List<ComplianceReported>> ComplianceReported(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceReported> resultList = new List<ComplianceReported>();
                while (rdr.Read())
                {
					// ComplianceReportingFK and ReportSubmittedBy go to the non-Null Int32 helper
					// with 0, while ReportConfirmedBy is nullable. DateSubmitted uses the non-Null
					// DateTime helper, which takes no second argument.
					ComplianceReported item = new ComplianceReported()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceReportingFK = Utils.GetDBInt32(rdr["ComplianceReportingFK"], 0),
						ReportSubmittedBy = Utils.GetDBInt32(rdr["ReportSubmittedBy"], 0),
						ReportConfirmedBy = Utils.GetDBInt32Null(rdr["ReportConfirmedBy"]),
						DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"]),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Blocking wrapper; the reader overload does the mapping and disposal.
        /// </summary>
        public static List<ComplianceReported> ComplianceReported_X(string sql)
        {
			return DTO.ComplianceReported(Utils.W(sql));
        }

		/// <summary>
		/// Disposes the reader passed in and mirrors the async overload's columns.
		/// </summary>
		public static List<ComplianceReported> ComplianceReported(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceReported> resultList = new List<ComplianceReported>();
                while (rdr.Read())
                {
					ComplianceReported item = new ComplianceReported()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceReportingFK = Utils.GetDBInt32(rdr["ComplianceReportingFK"], 0),
						ReportSubmittedBy = Utils.GetDBInt32(rdr["ReportSubmittedBy"], 0),
						ReportConfirmedBy = Utils.GetDBInt32Null(rdr["ReportConfirmedBy"]),
						DateSubmitted = Utils.GetDBDateTime(rdr["DateSubmitted"]),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceReportedAttachment

        /// <summary>
        /// Awaits Utils.V and maps rows into ComplianceReportedAttachment metadata, returning null
        /// for a null reader.
        /// </summary>
        public static async Task<List<ComplianceReportedAttachment>> ComplianceReportedAttachment(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceReportedAttachment> resultList = new List<ComplianceReportedAttachment>();
                while (rdr.Read())
                {
					// Linked to its parent through ComplianceReportedFK, read with the non-Null
					// Int32 helper and 0. The remaining file fields match the visit attachment
					// mapper, and no file content column is read.
					ComplianceReportedAttachment item = new ComplianceReportedAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceReportedFK = Utils.GetDBInt32(rdr["ComplianceReportedFK"], 0),
						
						Filename = Utils.GetDBString(rdr["Filename"], ""),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }
        
        /// <summary>
        /// Synchronous form that relies on the reader overload for disposal and the null check.
        /// </summary>
        public static List<ComplianceReportedAttachment> ComplianceReportedAttachment_X(string sql)
        {
			return DTO.ComplianceReportedAttachment(Utils.W(sql));
        }

		/// <summary>
		/// Takes ownership of the reader. Its field list duplicates the async overload's.
		/// </summary>
		public static List<ComplianceReportedAttachment> ComplianceReportedAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
				if (rdr == null) return null;
				
                List<ComplianceReportedAttachment> resultList = new List<ComplianceReportedAttachment>();
                while (rdr.Read())
                {
					ComplianceReportedAttachment item = new ComplianceReportedAttachment()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						ComplianceReportedFK = Utils.GetDBInt32(rdr["ComplianceReportedFK"], 0),
						
						Filename = Utils.GetDBString(rdr["Filename"], ""),
						FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
						MimeType = Utils.GetDBString(rdr["MimeType"], ""),
						Notes = Utils.GetDBString(rdr["Notes"], ""),
						AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
						SysRef = Utils.GetDBString(rdr["SysRef"], ""),
					};
					resultList.Add(item);
                }
                
                return resultList;
            }
        }

        #endregion
        
        #region ComplianceReportedAttachmentType

        /// <summary>
        /// The only mapper for ComplianceReportedAttachmentType: there is no reader overload and no
        /// _X form, so synchronous callers have nothing to call for this entity. Results follow the
        /// same null, empty and one-per-row contract as the others.
        /// </summary>
        public static async Task<List<ComplianceReportedAttachmentType>> ComplianceReportedAttachmentType(string sql)
        {
            using (SqlDataReader rdr = await Utils.V(sql))
            {
				if (rdr == null) return null;
				
                List<ComplianceReportedAttachmentType> resultList = new List<ComplianceReportedAttachmentType>();
                while (rdr.Read())
                {
					// Like the visit attachment type lookup, this one reads no SysRef column.
					// IsRequired is passed false and the type name is passed "".
					ComplianceReportedAttachmentType item = new ComplianceReportedAttachmentType()
					{
						EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
						
						ComplianceReportedAttachmentTypeName = Utils.GetDBString(rdr["ComplianceReportedAttachmentTypeName"], ""),
						IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
						
						CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
						CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
						UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
						UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
						IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
						SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
					};
					resultList.Add(item);
                }
                
                // The reader is disposed after this list is returned, and the Task completes with
                // the list.
                return resultList;
            }
        }

        #endregion
        
   }
}
