using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Each record type has a pair of methods here. A public async method awaits
    /// ErpWeb.Services.MyCode.Utils.V with the caller's query, and a private mapper turns the
    /// SqlDataReader it gets back into a list. Columns are read by name, so their order in the
    /// query does not matter. Every name a mapper reads must still be in the result set, because
    /// the SqlDataReader indexer throws IndexOutOfRangeException for a missing column and no
    /// partial list comes back.
    /// </summary>
    public static partial class DTO
    {
        /// <summary>
        /// The query text is passed on unchanged, so the caller decides which rows come back. The
        /// query must return every column the InspectionAttachment mapper reads, including
        /// CreatePerson, which feeds the permission check but is not stored on the record.
        /// </summary>
        public static async Task<List<InspectionAttachment>> SJJB(string query)
        {

            // The mapper has the same name as the record type. C# resolves that name to the method
            // in this call and to the type in List<...> and in new, so both can share it. Renaming
            // one does not rename the other.
            return InspectionAttachment(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Rows are pulled with the synchronous Read, so this thread stays busy until the last row
        /// is copied, even though the caller awaited the query. The result is never null; a query
        /// with no rows gives an empty list.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        static List<InspectionAttachment> InspectionAttachment(SqlDataReader reader)
        {
            List<InspectionAttachment> list = new List<InspectionAttachment>();
            // With no rows the loop is skipped, the reader is still closed below, and the empty
            // list is returned.
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InspectionAttachment item = new InspectionAttachment();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.AttachmentName = ExportData.Export_DB_V_S(reader["AttachmentName"]);

                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    // A new LogicalData is created and checked once per row, so the cost of this
                    // step grows with the row count. Each record type passes its own number as the
                    // first argument; keep that number paired with its type when copying a mapper.
                    // CreatePerson is passed through Export_DB_V_S, as in every mapper here.
                    item.Dispaly = new LogicalData().当前登录人方法权限(8546, ExportData.Export_DB_V_S(reader["CreatePerson"]));

                    list.Add(item);
                }
            }
            // Every field of every row has been copied by this point, so nothing touches the
            // reader after Close.
            reader.Close();
            return list;
        }
        #endif


        /// <summary>
        /// The query must return Image and the columns of the attachment mapper, since this mapper
        /// reads all of them.
        /// </summary>
        public static async Task<List<InspectionAttachmentType>> TJJB(string query)
        {
            return InspectionAttachmentType(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Same shape as the attachment mapper, plus Image and AttachmentTypeId. An Image column
        /// must be present in this result set.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        public static List<InspectionAttachmentType> InspectionAttachmentType(SqlDataReader reader)
        {
            List<InspectionAttachmentType> list = new List<InspectionAttachmentType>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InspectionAttachmentType item = new InspectionAttachmentType();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.AttachmentName = ExportData.Export_DB_V_S(reader["AttachmentName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);

                    // AttachmentTypeId is read from the same AttachmentType column as
                    // AttachmentType above, so the two properties always hold the same converted
                    // value. A query that returns a separate AttachmentTypeId column has no effect
                    // here.
                    item.AttachmentTypeId = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8542, ExportData.Export_DB_V_S(reader["CreatePerson"]));

                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InspectionTeamAgent>> UJJB(string query)
        {
            return InspectionTeamAgent(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Both date columns go through Export_NULL_V_DTS, and everything else is a text or number
        /// field. The query must return all fourteen named columns plus CreatePerson.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        public static List<InspectionTeamAgent> InspectionTeamAgent(SqlDataReader reader)
        {
            List<InspectionTeamAgent> list = new List<InspectionTeamAgent>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InspectionTeamAgent item = new InspectionTeamAgent();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.PermitName = ExportData.Export_DB_V_S(reader["PermitName"]);
                    item.PermitDocument = ExportData.Export_DB_V_S(reader["PermitDocument"]);
                    item.PermitValidityTime = ExportData.Export_NULL_V_DTS(reader["PermitValidityTime"]);
                    item.ExpiryDate = ExportData.Export_NULL_V_DTS(reader["ExpiryDate"]);
                    item.AgentName = ExportData.Export_DB_V_S(reader["AgentName"]);
                    item.DelegateIDNumber = ExportData.Export_DB_V_S(reader["DelegateIDNumber"]);
                    item.AgentContactPhone = ExportData.Export_DB_V_S(reader["AgentContactPhone"]);
                    item.LicenseHolder = ExportData.Export_DB_V_S(reader["LicenseHolder"]);
                    item.AgentCompanyName = ExportData.Export_DB_V_S(reader["AgentCompanyName"]);
                    item.BusinessScope = ExportData.Export_DB_V_S(reader["BusinessScope"]);
                    item.TheBusinessAddress = ExportData.Export_DB_V_S(reader["TheBusinessAddress"]);
                    item.CompanyRemark = ExportData.Export_DB_V_S(reader["CompanyRemark"]);

                    item.Dispaly = new LogicalData().当前登录人方法权限(8509, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InspectionTeamStaff>> VJJB(string query)
        {
            return InspectionTeamStaff(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// This mapper reads more than twenty columns. Any one of them missing from the query makes
        /// the whole call fail, not just that field.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        public static List<InspectionTeamStaff> InspectionTeamStaff(SqlDataReader reader)
        {
            List<InspectionTeamStaff> list = new List<InspectionTeamStaff>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InspectionTeamStaff item = new InspectionTeamStaff();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.CategoryName = ExportData.Export_DB_V_S(reader["CategoryName"]);
                    item.PersonnelCategory = ExportData.Export_NULL_V_I(reader["PersonnelCategory"]);
                    item.TeamPosition = ExportData.Export_DB_V_S(reader["TeamPosition"]);
                    // Column5 and ColumnName are read by these exact names, so the query has to
                    // alias its columns to match them.
                    item.Column5 = ExportData.Export_NULL_V_I(reader["Column5"]);
                    item.ColumnName = ExportData.Export_DB_V_S(reader["ColumnName"]);
                    // TeamMemberName is filled from the column Name. The query must return a
                    // column called Name, not TeamMemberName.
                    item.TeamMemberName = ExportData.Export_DB_V_S(reader["Name"]);
                    item.Gender = ExportData.Export_NULL_V_I(reader["Gender"]);
                    item.GenderName = ExportData.Export_DB_V_S(reader["GenderName"]);
                    item.Age = ExportData.Export_NULL_V_I(reader["Age"]);
                    item.EducationLevel = ExportData.Export_NULL_V_I(reader["EducationLevel"]);
                    item.EducationLevelName = ExportData.Export_DB_V_S(reader["EducationLevelName"]);
                    item.SpecializedSkillTypes = ExportData.Export_NULL_V_I(reader["SpecializedSkillTypes"]);
                    item.SpecializedSkillTypesName = ExportData.Export_DB_V_S(reader["SpecializedSkillTypesName"]);
                    item.ProfessionalTitle = ExportData.Export_DB_V_S(reader["ProfessionalTitle"]);
                    item.RelevantExperienceYears = ExportData.Export_NULL_V_I(reader["RelevantExperienceYears"]);
                    item.TimeToJobSite = ExportData.Export_NULL_V_I(reader["TimeToJobSite"]);
                    item.TimeToJobSiteName = ExportData.Export_DB_V_S(reader["TimeToJobSiteName"]);
                    item.NumberOfManagedTeams = ExportData.Export_NULL_V_I(reader["NumberOfManagedTeams"]);
                    item.ManagedTeamSize = ExportData.Export_NULL_V_I(reader["ManagedTeamSize"]);
                    item.ProcessCode = ExportData.Export_DB_V_S(reader["ProcessCode"]);
                    item.Remarks = ExportData.Export_DB_V_S(reader["Remarks"]);

                    item.Dispaly = new LogicalData().当前登录人方法权限(8508, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InspectionType>> WJJB(string query)
        {
            return InspectionType(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// This mapper needs the widest result set in this class, covering dates, two time columns,
        /// amounts and rates, and attachment fields.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        public static List<InspectionType> InspectionType(SqlDataReader reader)
        {
            List<InspectionType> list = new List<InspectionType>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InspectionType item = new InspectionType();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.CommunicationType = ExportData.Export_NULL_V_I(reader["CommunicationType"]);
                    item.CommunicationTypeName = ExportData.Export_DB_V_S(reader["CommunicationTypeName"]);
                    item.InterviewRecordsId = ExportData.Export_NULL_V_I(reader["InterviewRecordsId"]);
                    item.InterviewRecordsName = ExportData.Export_DB_V_S(reader["InterviewRecordsName"]);
                    item.InspectionDate = ExportData.Export_NULL_V_DTS(reader["InspectionDate"]);
                    // The two time columns use Export_NULL_V_2TS, while the date column above uses
                    // Export_NULL_V_DTS. A new time or date field should use the helper that
                    // matches the property it fills.
                    item.InspectionTimeStart = ExportData.Export_NULL_V_2TS(reader["InspectionTimeStart"]);
                    item.InspectionTimeEnd = ExportData.Export_NULL_V_2TS(reader["InspectionTimeEnd"]);
                    item.InspectionResults = ExportData.Export_NULL_V_I(reader["InspectionResults"]);
                    item.Reasons = ExportData.Export_DB_V_S(reader["Reasons"]);
                    item.InspectionQuantity = ExportData.Export_NULL_V_I(reader["InspectionQuantity"]);
                    item.ComponentCode = ExportData.Export_DB_V_S(reader["ComponentCode"]);
                    item.BuildingName = ExportData.Export_DB_V_S(reader["BuildingName"]);
                    item.MainProcess = ExportData.Export_NULL_V_I(reader["MainProcess"]);
                    item.MainProcessName = ExportData.Export_DB_V_S(reader["MainProcessName"]);
                    item.ProcessSegmentation = ExportData.Export_NULL_V_I(reader["ProcessSegmentation"]);
                    item.ProcessSegmentationName = ExportData.Export_DB_V_S(reader["ProcessSegmentationName"]);
                    // Each amount is paired with a Rate column that is read separately. Nothing
                    // here computes one from the other, so the query must supply both.
                    item.OriginalPaymentAmount = ExportData.Export_NULL_V_DB(reader["OriginalPaymentAmount"]);
                    item.OriginalPaymentAmountRate = ExportData.Export_NULL_V_DB(reader["OriginalPaymentAmountRate"]);
                    item.ExaminationAndApprovalAmount = ExportData.Export_NULL_V_DB(reader["ExaminationAndApprovalAmount"]);
                    item.ExaminationAndApprovalAmountRate = ExportData.Export_NULL_V_DB(reader["ExaminationAndApprovalAmountRate"]);
                    item.PaymentSupervisionAmount = ExportData.Export_NULL_V_DB(reader["PaymentSupervisionAmount"]);
                    item.PaymentSupervisionRate = ExportData.Export_NULL_V_DB(reader["PaymentSupervisionRate"]);
                    item.AccumulatedQualifiedAmounts = ExportData.Export_NULL_V_DB(reader["AccumulatedQualifiedAmounts"]);
                    item.AccumulatedQualifiedAmountsRate = ExportData.Export_NULL_V_DB(reader["AccumulatedQualifiedAmountsRate"]);
                    item.AccumulatedQualifiedAmountsProportion = ExportData.Export_NULL_V_DB(reader["AccumulatedQualifiedAmountsProportion"]);
                    item.NumberOfIssues = ExportData.Export_NULL_V_I(reader["NumberOfIssues"]);
                    item.ExaminationRecord = ExportData.Export_NULL_V_I(reader["ExaminationRecord"]);
                    item.ExaminationRecordName = ExportData.Export_DB_V_S(reader["ExaminationRecordName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    // On this record type the permission property is Display, while most types
                    // here use Dispaly. Each assignment has to match its own type's spelling.
                    item.Display = new LogicalData().当前登录人方法权限(8510, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InsuranceType>> XJJB(string query)
        {
            return InsuranceType(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Besides Image and attachment fields, this mapper reads InsuranceClauses and
        /// WhetherParticipate with its Name column.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        static List<InsuranceType> InsuranceType(SqlDataReader reader)
        {
            List<InsuranceType> list = new List<InsuranceType>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InsuranceType item = new InsuranceType();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InspectionInformationId = ExportData.Export_NULL_V_I(reader["InspectionInformationId"]);
                    item.InsuranceClauses = ExportData.Export_DB_V_S(reader["InsuranceClauses"]);
                    item.WhetherParticipate = ExportData.Export_NULL_V_I(reader["WhetherParticipate"]);
                    item.WhetherParticipateName = ExportData.Export_DB_V_S(reader["WhetherParticipateName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8514, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<Interview>> YJJB(string query)
        {
            return Interview(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Interview rows carry no InspectionInformationId, so the query only needs the columns
        /// listed below plus CreatePerson.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        static List<Interview> Interview(SqlDataReader reader)
        {
            var list = new List<Interview>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    Interview item = new Interview();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InterviewRecordsNumber = ExportData.Export_DB_V_S(reader["InterviewRecordsNumber"]);
                    item.InterviewRecordsName = ExportData.Export_DB_V_S(reader["InterviewRecordsName"]);
                    item.IntervieweeCompany = ExportData.Export_DB_V_S(reader["IntervieweeCompany"]);
                    item.Interviewers = ExportData.Export_DB_V_S(reader["Interviewers"]);
                    // LoingCompanyId is read by this exact name here and in the investment and
                    // invoice mappers.
                    item.LoingCompanyId = ExportData.Export_NULL_V_I(reader["LoingCompanyId"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8537, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<Investment>> ZJJB(string query)
        {
            return Investment(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// InvestmentAmount goes through Export_NULL_V_DB and InvestmentDate through
        /// Export_NULL_V_DTS. Each Id column has a matching Name column that the query must also
        /// return.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        static List<Investment> Investment(SqlDataReader reader)
        {
            List<Investment> list = new List<Investment>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    Investment item = new Investment();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvestmentName = ExportData.Export_DB_V_S(reader["InvestmentName"]);
                    item.ContractId = ExportData.Export_NULL_V_I(reader["ContractId"]);
                    item.ContractName = ExportData.Export_DB_V_S(reader["ContractName"]);
                    item.ContractType = ExportData.Export_NULL_V_I(reader["ContractType"]);
                    item.ContractTypeName = ExportData.Export_DB_V_S(reader["ContractTypeName"]);
                    item.InvestmentAmount = ExportData.Export_NULL_V_DB(reader["InvestmentAmount"]);
                    item.InvestmentDate = ExportData.Export_NULL_V_DTS(reader["InvestmentDate"]);
                    item.Area = ExportData.Export_NULL_V_I(reader["Area"]);
                    item.AreaName = ExportData.Export_DB_V_S(reader["AreaName"]);
                    item.InvestmentAdvisor = ExportData.Export_DB_V_S(reader["InvestmentAdvisor"]);
                    item.InvestmentCompanyId = ExportData.Export_NULL_V_I(reader["InvestmentCompanyId"]);
                    item.InvestmentCompanyName = ExportData.Export_DB_V_S(reader["InvestmentCompanyName"]);
                    item.IntendedBusinessCompany = ExportData.Export_NULL_V_I(reader["IntendedBusinessCompany"]);
                    item.IntendedBusinessCompanyName = ExportData.Export_DB_V_S(reader["IntendedBusinessCompanyName"]);
                    item.InvestmentObjectives = ExportData.Export_DB_V_S(reader["InvestmentObjectives"]);
                    item.BusinessDepartment = ExportData.Export_DB_V_S(reader["BusinessDepartment"]);
                    item.LoingCompanyId = ExportData.Export_NULL_V_I(reader["LoingCompanyId"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8505, ExportData.Export_DB_V_S(reader["CreatePerson"]));

                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif

        public static async Task<List<InvestmentReturns>> AKJB(string query)
        {
            return InvestmentReturns(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// The query must return the InterviewCompanyId and InterviewCompanyName columns. Ratio and
        /// income are read as returned and are not derived from the amount here.
        /// </summary>
        #if REPEAT // built in DTO_SchedulingInspection.cs
        static List<InvestmentReturns> InvestmentReturns(SqlDataReader reader)
        {
            List<InvestmentReturns> list = new List<InvestmentReturns>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvestmentReturns item = new InvestmentReturns();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvestmentInformationId = ExportData.Export_NULL_V_I(reader["InvestmentInformationId"]);
                    item.InvestmentReturnTime = ExportData.Export_NULL_V_DTS(reader["InvestmentReturnTime"]);
                    item.InvestmentReturnAmount = ExportData.Export_NULL_V_DB(reader["InvestmentReturnAmount"]);
                    item.InvestmentReturnMethodId = ExportData.Export_NULL_V_I(reader["InvestmentReturnMethodId"]);
                    item.InvestmentReturnMethodName = ExportData.Export_DB_V_S(reader["InvestmentReturnMethodName"]);
                    item.InterviewCompanyId = ExportData.Export_NULL_V_I(reader["InterviewCompanyId"]);
                    item.InterviewCompanyName = ExportData.Export_DB_V_S(reader["InterviewCompanyName"]);
                    item.InvestmentReturnRatio = ExportData.Export_NULL_V_DB(reader["InvestmentReturnRatio"]);
                    item.InvestmentIncome = ExportData.Export_NULL_V_DB(reader["InvestmentIncome"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8507, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvestmentType>> BKJB(string query)
        {
            return InvestmentType(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Same attachment columns as the other attachment-bearing mappers, plus InvestmentProcess
        /// and InvestmentMethod.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        static List<InvestmentType> InvestmentType(SqlDataReader reader)
        {
            List<InvestmentType> list = new List<InvestmentType>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvestmentType item = new InvestmentType();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvestmentInformationId = ExportData.Export_NULL_V_I(reader["InvestmentInformationId"]);
                    item.InvestmentProcess = ExportData.Export_DB_V_S(reader["InvestmentProcess"]);
                    item.InvestmentMethod = ExportData.Export_NULL_V_I(reader["InvestmentMethod"]);
                    item.InvestmentMethodName = ExportData.Export_DB_V_S(reader["InvestmentMethodName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8506, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<Invoice>> CKJB(string query)
        {
            return Invoice(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Invoice has the largest set of text columns after the inspection mappers. All of them,
        /// plus CreatePerson, must be in the query.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        static List<Invoice> Invoice(SqlDataReader reader)
        {
            List<Invoice> list = new List<Invoice>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    Invoice item = new Invoice();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceNumber = ExportData.Export_DB_V_S(reader["InvoiceNumber"]);
                    item.InvoiceName = ExportData.Export_DB_V_S(reader["InvoiceName"]);
                    item.CustomerId = ExportData.Export_NULL_V_I(reader["CustomerId"]);
                    item.CustomerName = ExportData.Export_DB_V_S(reader["CustomerName"]);
                    item.TaxId = ExportData.Export_DB_V_S(reader["TaxId"]);
                    item.DefaultTax = ExportData.Export_NULL_V_I(reader["DefaultTax"]);
                    item.UpToAmount = ExportData.Export_NULL_V_DB(reader["UpToAmount"]);
                    item.HandlesTotalAmount = ExportData.Export_NULL_V_DB(reader["HandlesTotalAmount"]);
                    item.HandlesTotalAmountRate = ExportData.Export_NULL_V_DB(reader["HandlesTotalAmountRate"]);
                    item.VatInclusiveTotalAmount = ExportData.Export_NULL_V_DB(reader["VatInclusiveTotalAmount"]);
                    item.VatInclusiveTotalAmountRate = ExportData.Export_NULL_V_DB(reader["VatInclusiveTotalAmountRate"]);
                    item.InvoiceCategories = ExportData.Export_NULL_V_I(reader["InvoiceCategories"]);
                    item.InvoiceCategoriesName = ExportData.Export_DB_V_S(reader["InvoiceCategoriesName"]);
                    item.InvoiceExchangeWaySignature = ExportData.Export_NULL_V_I(reader["InvoiceExchangeWaySignature"]);
                    item.InvoiceExchangeWaySignatureName = ExportData.Export_DB_V_S(reader["InvoiceExchangeWaySignatureName"]);
                    item.TitleOfProject = ExportData.Export_DB_V_S(reader["TitleOfProject"]);
                    item.BillingUnit = ExportData.Export_DB_V_S(reader["BillingUnit"]);
                    item.ReceivingUnitContact = ExportData.Export_DB_V_S(reader["ReceivingUnitContact"]);
                    item.ReceivingUnitPhone = ExportData.Export_DB_V_S(reader["ReceivingUnitPhone"]);
                    item.DeliveryAddress = ExportData.Export_DB_V_S(reader["DeliveryAddress"]);
                    item.OpeningBank = ExportData.Export_DB_V_S(reader["OpeningBank"]);
                    item.BankAccount = ExportData.Export_DB_V_S(reader["BankAccount"]);
                    item.Invoiceuse = ExportData.Export_DB_V_S(reader["Invoiceuse"]);
                    // These total and rate columns go through Export_NULL_V_I, unlike the amounts
                    // above, which use Export_NULL_V_DB. The properties must accept what
                    // Export_NULL_V_I returns.
                    item.TotalInvoiceAmount = ExportData.Export_NULL_V_I(reader["TotalInvoiceAmount"]);
                    item.RealizedTotalInvoiceAmount = ExportData.Export_NULL_V_I(reader["RealizedTotalInvoiceAmount"]);
                    item.RealizedTotalInvoiceAmountRate = ExportData.Export_NULL_V_I(reader["RealizedTotalInvoiceAmountRate"]);
                    item.UncompletedInvoiceAmount = ExportData.Export_NULL_V_I(reader["UncompletedInvoiceAmount"]);
                    item.UncompletedInvoiceAmountRate = ExportData.Export_NULL_V_I(reader["UncompletedInvoiceAmountRate"]);
                    item.LoingCompanyId = ExportData.Export_NULL_V_I(reader["LoingCompanyId"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8502, ExportData.Export_DB_V_S(reader["CreatePerson"]));

                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvoiceAdvancePayment>> DKJB(string query)
        {
            return InvoiceAdvancePayment(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// On this type the permission property is Display, matching InspectionType and the
        /// settlement type below.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        static List<InvoiceAdvancePayment> InvoiceAdvancePayment(SqlDataReader reader)
        {
            List<InvoiceAdvancePayment> list = new List<InvoiceAdvancePayment>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvoiceAdvancePayment item = new InvoiceAdvancePayment();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceInformationId = ExportData.Export_NULL_V_I(reader["InvoiceInformationId"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    item.AdvancePaymentProportion = ExportData.Export_NULL_V_DB(reader["AdvancePaymentProportion"]);
                    item.AdvancePaymentAmount = ExportData.Export_NULL_V_DB(reader["AdvancePaymentAmount"]);
                    item.VatExcludedAdvancePaymentAmount = ExportData.Export_NULL_V_DB(reader["VatExcludedAdvancePaymentAmount"]);
                    item.RepaymentAmount = ExportData.Export_NULL_V_DB(reader["RepaymentAmount"]);
                    item.UnsettledAmount = ExportData.Export_NULL_V_DB(reader["UnsettledAmount"]);
                    item.ProportionOfPendingSettlement = ExportData.Export_NULL_V_DB(reader["ProportionOfPendingSettlement"]);

                    // The permission check runs before AtSamePeriodCustomerName is read. Because
                    // columns are read by name, this order has no effect on the values.
                    item.Display = new LogicalData().当前登录人方法权限(8503, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    item.AtSamePeriodCustomerName = ExportData.Export_DB_V_S(reader["AtSamePeriodCustomerName"]);
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvoiceAdvancePaymentSettlement>> EKJB(string query)
        {
            return InvoiceAdvancePaymentSettlement(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Unlike the other mappers, this one keeps CreatePerson on the record as well as passing
        /// it to the permission check.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        public static List<InvoiceAdvancePaymentSettlement> InvoiceAdvancePaymentSettlement(SqlDataReader reader)
        {
            List<InvoiceAdvancePaymentSettlement> list = new List<InvoiceAdvancePaymentSettlement>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvoiceAdvancePaymentSettlement item = new InvoiceAdvancePaymentSettlement();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceInformationId = ExportData.Export_NULL_V_I(reader["InvoiceInformationId"]);
                    item.InvoiceInformationNumber = ExportData.Export_DB_V_S(reader["InvoiceInformationNumber"]);
                    item.AdvancePaymentAmount = ExportData.Export_NULL_V_DB(reader["AdvancePaymentAmount"]);
                    item.VatExcludedAdvanceAmount = ExportData.Export_NULL_V_DB(reader["VatExcludedAdvanceAmount"]);
                    item.CustomerName = ExportData.Export_DB_V_S(reader["CustomerName"]);
                    // CreatePerson is read twice: once through Export_NULL_V_I for the stored
                    // field, and again below through Export_DB_V_S for the permission check. One
                    // column therefore feeds two different conversions, and both must accept its
                    // value.
                    item.CreatePerson = ExportData.Export_NULL_V_I(reader["CreatePerson"]);
                    item.LoingCompanyId = ExportData.Export_NULL_V_I(reader["LoingCompanyId"]);
                    item.Display = new LogicalData().当前登录人方法权限(8504, ExportData.Export_DB_V_S(reader["CreatePerson"]));
                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvoiceAttachment>> FKJB(string query)
        {
            return InvoiceAttachment(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// Unlike the inspection attachment mapper, this one also reads Image, so the query must
        /// return it.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        static List<InvoiceAttachment> InvoiceAttachment(SqlDataReader reader)
        {
            List<InvoiceAttachment> list = new List<InvoiceAttachment>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvoiceAttachment item = new InvoiceAttachment();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceInformationId = ExportData.Export_NULL_V_I(reader["InvoiceInformationId"]);
                    item.AttachmentName = ExportData.Export_DB_V_S(reader["AttachmentName"]);

                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8513, ExportData.Export_DB_V_S(reader["CreatePerson"]));

                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvoiceAttachmentType>> GKJB(string query)
        {
            return InvoiceAttachmentType(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        public static List<InvoiceAttachmentType> InvoiceAttachmentType(SqlDataReader reader)
        {
            List<InvoiceAttachmentType> list = new List<InvoiceAttachmentType>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvoiceAttachmentType item = new InvoiceAttachmentType();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceInformationId = ExportData.Export_NULL_V_I(reader["InvoiceInformationId"]);
                    item.AttachmentName = ExportData.Export_DB_V_S(reader["AttachmentName"]);
                    item.Image = ExportData.Export_DB_V_S(reader["Image"]);
                    item.AttachmentType = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.AttachmentTypeName = ExportData.Export_DB_V_S(reader["AttachmentTypeName"]);

                    // AttachmentTypeId is read from the AttachmentType column, the same as the
                    // line above, so both properties always carry the same value.
                    item.AttachmentTypeId = ExportData.Export_NULL_V_I(reader["AttachmentType"]);
                    item.Dispaly = new LogicalData().当前登录人方法权限(8516, ExportData.Export_DB_V_S(reader["CreatePerson"]));


                    list.Add(item);
                }
            }
            reader.Close();
            return list;
        }
        #endif


        public static async Task<List<InvoiceDetails>> HKJB(string query)
        {
            return InvoiceDetails(await ErpWeb.Services.MyCode.Utils.V(query));
        }
        /// <summary>
        /// TaxId here goes through Export_NULL_V_I, while the Invoice mapper reads its TaxId
        /// through Export_DB_V_S. The two record types hold that field in different forms.
        /// </summary>
        #if REPEAT // built in DTO.InvestmentType-InvoiceProcessing.cs
        public static List<InvoiceDetails> InvoiceDetails(SqlDataReader reader)
        {
            List<InvoiceDetails> list = new List<InvoiceDetails>();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    InvoiceDetails item = new InvoiceDetails();
                    item.Id = ExportData.Export_NULL_V_I(reader["Id"]);
                    item.InvoiceInformationId = ExportData.Export_NULL_V_I(reader["InvoiceInformationId"]);
                    item.InvoiceType = ExportData.Export_NULL_V_I(reader["InvoiceType"]);
                    item.InvoiceTypeName = ExportData.Export_DB_V_S(reader["InvoiceTypeName"]);
                    item.TaxId = ExportData.Export_NULL_V_I(reader["TaxId"]);
                    item.TaxIDName = ExportData.Export_DB_V_S(reader["TaxIDName"]);
                    item.ApplyForAmount = ExportData.Export_NULL_V_DB(reader["ApplyForAmount"]);
                    item.TaxRate = ExportData.Export_NULL_V_DB(reader["TaxRate"]);
                    item.VatIncludedAmount = ExportData.Export_NULL_V_DB(reader["VatIncludedAmount"]);
                    item.PaymentProcessStage = ExportData.Export_DB_V_S(reader["PaymentProcessStage"]);
                    item.Handler = ExportData.Export_DB_V_S(reader["Handler"]);
                    // These time columns pass through Export_NULL_V_DB, the same helper as the
                    // amounts above, rather than the date helpers used in other mappers. The
                    // property types must accept what that helper returns.
                    item.HandlingTime = ExportData.Export_NULL_V_DB(reader["HandlingTime"]);
                    item.HandlerArrivalTime = ExportData.Export_NULL_V_DB(reader["HandlerArrivalTime"]);
                    item.ReceivingTaxOfficeTime = ExportData.Export_NULL_V_DB(reader["ReceivingTaxOfficeTime"]);
                    item.InvoiceCompletionTime = ExportData.Export_NULL_V_DB(reader["InvoiceCompletionTime"]);
                    item.TaxBureauCompletionTime = ExportData.Export_NULL_V_DB(reader["TaxBureauCompletionTime"]);
                    item.FinancialManagementTime = ExportData.Export_NULL_V_DB(reader["FinancialManagementTime"]);
                    item.CustomerReceptionTime = ExportData.Export_NULL_V_DB(reader["CustomerReceptionTime"]);
                    item.ProjectCenterCode = ExportData.Export_DB_V_S(reader["ProjectCenterCode"]);
                    item.InvoicePaper = ExportData.Export_DB_V_S(reader["InvoicePaper"]);

                    item.Dispaly = new LogicalData().当前登录人方法权限(8515, ExportData.Export_DB_V_S(reader["CreatePerson"]));




                    list.Add(item);

                }
            }
            reader.Close();
            return list;
        }
        #endif
    }




}
