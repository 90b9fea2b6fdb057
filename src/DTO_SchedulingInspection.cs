using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Async variant: awaits Utils.R for the reader and then maps it on the continuation. The
        /// async and the _X variants share one mapper, so a column change only needs to be made
        /// once.
        /// </summary>
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public async static Task<List<Inspection>> Inspection(string sql)
        {
            return Inspection(await Utils.V(sql));
        }
        #endif
        /// <summary>
        /// Synchronous variant of the same load, using Utils.W; the _X suffix marks the blocking
        /// form so it can coexist with the async overload taking the same string.
        /// </summary>
        public static List<Inspection> Inspection_X(string sql)
        {
            return Inspection(Utils.W(sql));
        }
        /// <summary>
        /// Maps every row of the reader to an Inspection. Columns read with a default (0, false)
        /// can never come back null, so a NULL in the database is indistinguishable from a real
        /// zero or false; columns read with the Null variants keep NULL as null. Every named column
        /// must be present in the result set, or the indexer throws for that column.
        /// </summary>
        public static List<Inspection> Inspection(SqlDataReader rdr)
        {
            // The reader is owned and disposed here, whether the loop finishes or a conversion
            // throws, so callers must not reuse a reader after passing it in.
            using (rdr)
            {
                // The null check sits inside the using block because a using statement on a null
                // reader is legal and simply skips disposal, so a null reader yields a null list
                // rather than an exception; callers must therefore handle null as distinct from an
                // empty list.
                if (rdr == null) return null;
                var l = new List<Inspection>();
                // Rows are read strictly forward once; an empty result leaves the loop at once and
                // returns an empty list, not null.
                while (rdr.Read())
                {
                    var m = new Inspection
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        CustomerFK = rdr["CustomerFK"].GetDBInt32(0),
                        AddressLocationFK = rdr["AddressLocationFK"].GetDBInt32(0),
                        InspectionTypeFK = rdr["InspectionTypeFK"].GetDBInt32(0),
                        DateCoveredStart = rdr["DateCoveredStart"].GetDBDateTime(),
                        DateCoveredEnd = rdr["DateCoveredEnd"].GetDBDateTime(),
                        AssignedBy = rdr["AssignedBy"].GetDBInt32(0),
                        DateInspectionStarted = rdr["DateInspectionStarted"].GetDBDateTimeNull(),
                        DateInspectionEnded = rdr["DateInspectionEnded"].GetDBDateTimeNull(),
                        DateReportSubmitted = rdr["DateReportSubmitted"].GetDBDateTimeNull(),
                        Notes = rdr["Notes"].GetDBString(),
                        BillDetailsFK = rdr["BillDetailsFK"].GetDBInt32Null(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    // Rows are appended in the order the query returns them, so any ordering must
                    // come from the SQL itself.
                    l.Add(m);
                }
                return l;
            }
        }
        #if REPEAT // built in DTO.HealthInsuranceType-InspectionAttachment.cs
        public async static Task<List<InspectionAttachment>> InspectionAttachment(string sql)
        {
            return InspectionAttachment(await Utils.V(sql));
        }
        #endif
        public static List<InspectionAttachment> InspectionAttachment_X(string sql)
        {
            return InspectionAttachment(Utils.W(sql));
        }
        /// <summary>
        /// Maps attachment rows. FileSize and AttachmentType keep NULL as null, while InspectionFK
        /// falls back to 0, so a 0 here means either no parent or a NULL in the database.
        /// </summary>
        public static List<InspectionAttachment> InspectionAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Same null-reader rule as the other mappers: null in, null out, with the reader
                // already past its using block.
                if (rdr == null) return null;
                var l = new List<InspectionAttachment>();
                while (rdr.Read())
                {
                    var m = new InspectionAttachment
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InspectionFK = rdr["InspectionFK"].GetDBInt32(0),
                        Filename = rdr["Filename"].GetDBString(),
                        FileSize = rdr["FileSize"].GetDBInt32Null(),
                        MimeType = rdr["MimeType"].GetDBString(),
                        Notes = rdr["Notes"].GetDBString(),
                        AttachmentType = rdr["AttachmentType"].GetDBInt32Null(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InspectionAttachmentType>> InspectionAttachmentType(string sql)
        {
            return InspectionAttachmentType(await Utils.V(sql));
        }
        public static List<InspectionAttachmentType> InspectionAttachmentType_X(string sql)
        {
            return InspectionAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Maps attachment type rows. This result set has no SysRef column, so the query must not
        /// be expected to supply one, and adding it here would make every existing query fail on
        /// the missing column.
        /// </summary>
        public static List<InspectionAttachmentType> InspectionAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InspectionAttachmentType>();
                while (rdr.Read())
                {
                    var m = new InspectionAttachmentType
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InspectionAttachmentTypeName = rdr["InspectionAttachmentTypeName"].GetDBString(),
                        IsRequired = rdr["IsRequired"].GetDBBool(false),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0)
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InspectionTeamAgent>> InspectionTeamAgent(string sql)
        {
            return InspectionTeamAgent(await Utils.V(sql));
        }
        public static List<InspectionTeamAgent> InspectionTeamAgent_X(string sql)
        {
            return InspectionTeamAgent(Utils.W(sql));
        }
        /// <summary>
        /// Maps agent team members. CustomerFK and InspectionFK default to 0 on NULL; DateStarted
        /// and DateEnded stay null so an open-ended assignment is kept as such.
        /// </summary>
        public static List<InspectionTeamAgent> InspectionTeamAgent(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InspectionTeamAgent>();
                while (rdr.Read())
                {
                    var m = new InspectionTeamAgent
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InspectionFK = rdr["InspectionFK"].GetDBInt32(0),
                        CustomerFK = rdr["CustomerFK"].GetDBInt32(0),
                        DateStarted = rdr["DateStarted"].GetDBDateTimeNull(),
                        DateEnded = rdr["DateEnded"].GetDBDateTimeNull(),
                        IsTeamLeader = rdr["IsTeamLeader"].GetDBBool(false),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InspectionTeamStaff>> InspectionTeamStaff(string sql)
        {
            return InspectionTeamStaff(await Utils.V(sql));
        }
        public static List<InspectionTeamStaff> InspectionTeamStaff_X(string sql)
        {
            return InspectionTeamStaff(Utils.W(sql));
        }
        /// <summary>
        /// Maps staff team members; identical in shape to the agent mapper except that EmployeeFK
        /// replaces CustomerFK, so changes to one usually belong in both.
        /// </summary>
        public static List<InspectionTeamStaff> InspectionTeamStaff(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InspectionTeamStaff>();
                while (rdr.Read())
                {
                    var m = new InspectionTeamStaff
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InspectionFK = rdr["InspectionFK"].GetDBInt32(0),
                        EmployeeFK = rdr["EmployeeFK"].GetDBInt32(0),
                        DateStarted = rdr["DateStarted"].GetDBDateTimeNull(),
                        DateEnded = rdr["DateEnded"].GetDBDateTimeNull(),
                        IsTeamLeader = rdr["IsTeamLeader"].GetDBBool(false),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InspectionType>> InspectionType(string sql)
        {
            return InspectionType(await Utils.V(sql));
        }
        public static List<InspectionType> InspectionType_X(string sql)
        {
            return InspectionType(Utils.W(sql));
        }
        /// <summary>
        /// Maps inspection types. Like the attachment type and insurance type mappers it reads no
        /// SysRef column.
        /// </summary>
        public static List<InspectionType> InspectionType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InspectionType>();
                while (rdr.Read())
                {
                    var m = new InspectionType
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InspectionTypeName = rdr["InspectionTypeName"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0)
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InsuranceType>> InsuranceType(string sql)
        {
            return InsuranceType(await Utils.V(sql));
        }
        public static List<InsuranceType> InsuranceType_X(string sql)
        {
            return InsuranceType(Utils.W(sql));
        }
        /// <summary>
        /// Maps insurance types; same column set as inspection types apart from the name column.
        /// </summary>
        public static List<InsuranceType> InsuranceType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InsuranceType>();
                while (rdr.Read())
                {
                    var m = new InsuranceType
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InsuranceTypeName = rdr["InsuranceTypeName"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0)
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<Interview>> Interview(string sql)
        {
            return Interview(await Utils.V(sql));
        }
        public static List<Interview> Interview_X(string sql)
        {
            return Interview(Utils.W(sql));
        }
        /// <summary>
        /// Maps interview rows. InterviewDate uses the non-nullable date reader, so the query
        /// should not return NULL there even though the nullable audit dates tolerate it.
        /// </summary>
        public static List<Interview> Interview(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<Interview>();
                while (rdr.Read())
                {
                    var m = new Interview
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        EmploymentApplicationFK = rdr["EmploymentApplicationFK"].GetDBInt32(0),
                        Interviewer = rdr["Interviewer"].GetDBInt32(0),
                        InterviewDate = rdr["InterviewDate"].GetDBDateTime(),
                        Notes = rdr["Notes"].GetDBString(),
                        HODNotes = rdr["HODNotes"].GetDBString(),
                        HRNotes = rdr["HRNotes"].GetDBString(),
                        MDNotes = rdr["MDNotes"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<Investment>> Investment(string sql)
        {
            return Investment(await Utils.V(sql));
        }
        public static List<Investment> Investment_X(string sql)
        {
            return Investment(Utils.W(sql));
        }
        /// <summary>
        /// Maps investments. Amount and rate fall back to 0 on NULL, so a zero InvestmentAmount or
        /// InterestRate cannot be told apart from a missing value; the bank, debtor, tenor,
        /// frequency and posting links keep NULL as null.
        /// </summary>
        public static List<Investment> Investment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<Investment>();
                while (rdr.Read())
                {
                    var m = new Investment
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        BankFK = rdr["BankFK"].GetDBInt32Null(),
                        DebtorFK = rdr["DebtorFK"].GetDBInt32Null(),
                        DaysTenor = rdr["DaysTenor"].GetDBInt32Null(),
                        InvestmentAmount = rdr["InvestmentAmount"].GetDBDecimal(0),
                        StartDate = rdr["StartDate"].GetDBDateTime(),
                        MaturityDate = rdr["MaturityDate"].GetDBDateTime(),
                        InterestRate = rdr["InterestRate"].GetDBDecimal(0),
                        IsUpfrontInterest = rdr["IsUpfrontInterest"].GetDBBool(false),
                        ReturnsFrequencyFK = rdr["ReturnsFrequencyFK"].GetDBInt32Null(),
                        InvestmentTypeFK = rdr["InvestmentTypeFK"].GetDBInt32(0),
                        InvestmentPrincipalPostingFK = rdr["InvestmentPrincipalPostingFK"].GetDBInt32Null(),
                        InvestmentRepaymentPostingFK = rdr["InvestmentRepaymentPostingFK"].GetDBInt32Null(),
                        InvestmentReturnsPostingFK = rdr["InvestmentReturnsPostingFK"].GetDBInt32Null(),
                        Notes = rdr["Notes"].GetDBString(),
                        InvestorFK = rdr["InvestorFK"].GetDBInt32(0),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        public async static Task<List<InvestmentReturns>> InvestmentReturns(string sql)
        {
            return InvestmentReturns(await Utils.V(sql));
        }
        public static List<InvestmentReturns> InvestmentReturns_X(string sql)
        {
            return InvestmentReturns(Utils.W(sql));
        }
        /// <summary>
        /// Maps investment return schedule rows. Principal amounts default to 0 and cannot be null,
        /// while the interest amounts and RunningBalance use the nullable decimal reader with a
        /// default argument of 0.
        /// </summary>
        public static List<InvestmentReturns> InvestmentReturns(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var l = new List<InvestmentReturns>();
                while (rdr.Read())
                {
                    var m = new InvestmentReturns
                    {
                        EntryID = rdr["EntryID"].GetDBInt32(0),
                        InvestmentFK = rdr["InvestmentFK"].GetDBInt32(0),
                        DateDue = rdr["DateDue"].GetDBDateTime(),
                        PrincipalAmountDue = rdr["PrincipalAmountDue"].GetDBDecimal(0),
                        InterestAmountDue = Utils.GetDBDecimalNull(rdr["InterestAmountDue"], 0),
                        PrincipalAmountReceived = rdr["PrincipalAmountReceived"].GetDBDecimal(0),
                        InterestAmountReceived = Utils.GetDBDecimalNull(rdr["InterestAmountReceived"], 0),
                        RunningBalance = Utils.GetDBDecimalNull(rdr["RunningBalance"], 0),
                        PostingChartFK = rdr["PostingChartFK"].GetDBInt32Null(),
                        Notes = rdr["Notes"].GetDBString(),
                        CreatedBy = rdr["CreatedBy"].GetDBInt32Null(),
                        CreatedOn = rdr["CreatedOn"].GetDBDateTimeNull(),
                        UpdatedBy = rdr["UpdatedBy"].GetDBInt32Null(),
                        UpdatedOn = rdr["UpdatedOn"].GetDBDateTimeNull(),
                        IsDeleted = rdr["IsDeleted"].GetDBBool(false),
                        SysRowVersion = rdr["SysRowVersion"].GetDBInt64(0),
                        SysRef = rdr["SysRef"].GetDBString()
                    };
                    l.Add(m);
                }
                return l;
            }
        }
        /// <summary>
        /// Async loader for investment types; only the awaiting form is present here, and it relies
        /// on the InvestmentType reader overload to do the mapping.
        /// </summary>
        public async static Task<List<InvestmentType>> InvestmentType(string sql)
        {
            return InvestmentType(await Utils.V(sql));
        }
    }
}
