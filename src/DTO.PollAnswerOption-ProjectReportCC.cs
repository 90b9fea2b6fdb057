using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    // Please ONLY put in here methods that deal with conversions of List<T> to database structure
    // and the opposite: conversions of SqlDataReader TO List<T>
    public static partial class DTO {
        /// <summary>
        /// Every reader overload in this class works the same way. It disposes the reader it is
        /// given, even on the early null return, so the caller must not read from it afterwards. It
        /// returns null when there is no reader and an empty list when the query returns no rows,
        /// and callers rely on telling these two apart.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PollAnswerOption> PollAnswerOption(SqlDataReader rdr) {
            // A null reader is allowed here, because C# skips disposal when the using target is
            // null. That is why the null check can sit inside the block.
            using(rdr) {
                if(rdr == null) return null;

                List<PollAnswerOption> a = new List<PollAnswerOption>();
                // The loop reads the whole result set, one object per row, in the order the query
                // returned them. Any ordering has to come from the SQL.
                while(rdr.Read()) {
                    // Columns are looked up by name, so the query may list them in any order.
                    // However, SqlDataReader throws IndexOutOfRangeException if a named column is
                    // absent from the result, so a narrower SELECT fails instead of leaving fields
                    // unset.
                    PollAnswerOption o = new PollAnswerOption() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        PollQuestionFK = Utils.GetDBInt32(rdr[A.GVY], 0),   // M: Int32, IX: 0, RO: False
                        PollAnswer = Utils.GetDBInt32(rdr[A.GWb], 0),   // M: Int32, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                    };
                    // Rows are not deduplicated, so a query that joins and repeats a row yields
                    // repeated objects.
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// Only the query itself is awaited. Mapping the rows happens synchronously once the reader
        /// is back, so a large result still occupies the continuation thread while the list is
        /// built.
        /// </summary>
        public static async Task<List<PollQuestion>> PollQuestion(string sql) {
            return PollQuestion(await Utils.V(sql));
        }
        /// <summary>
        /// This is the non-async counterpart. It takes its reader from Utils.W instead of awaiting
        /// Utils.QueryDatabase, then maps it exactly like the async overload.
        /// </summary>
        public static List<PollQuestion> PollQuestion_X(string sql) {
            return PollQuestion(Utils.W(sql));
        }
        /// <summary>
        /// A DBNull question text becomes an empty string, not null, so a missing question cannot
        /// be told apart from a blank one.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PollQuestion> PollQuestion(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<PollQuestion> a = new List<PollQuestion>();
                while(rdr.Read()) {
                    // The foreign keys map to 0 when the column is DBNull. Code that checks for a
                    // missing parent must test for 0, not null.
                    PollQuestion o = new PollQuestion() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        PollFK = Utils.GetDBInt32(rdr[A.HCJ], 0),   // M: Int32, IX: 0, RO: False
                        Question = Utils.GetDBString(rdr[A.csx], ""),   // M: String, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads price catalog rows for a query. Both overloads share the reader mapping
        /// below.
        /// </summary>
        public static async Task<List<PriceCatalog>> PriceCatalog(string sql) {
            return PriceCatalog(await Utils.V(sql));
        }
        public static List<PriceCatalog> PriceCatalog_X(string sql) {
            return PriceCatalog(Utils.W(sql));
        }
        /// <summary>
        /// QuantityMax stays nullable while QuantityMin falls back to 0. For example, a row with
        /// QuantityMin NULL and QuantityMax NULL loads as 0 and null, so a range check must treat a
        /// null upper bound separately.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<PriceCatalog> PriceCatalog(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<PriceCatalog> a = new List<PriceCatalog>();
                while(rdr.Read()) {
                    // A DBNull price becomes 0, which is indistinguishable from a stored price of
                    // zero. PriceValidFrom and PriceValidTo keep null, so an open-ended validity
                    // window survives the mapping.
                    PriceCatalog o = new PriceCatalog() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        CustomerFK = Utils.GetDBInt32(rdr[A.GdF], 0),   // M: Int32, IX: 0, RO: False
                        MerchandiseFK = Utils.GetDBInt32(rdr[A.HDC], 0),   // M: Int32, IX: 0, RO: False
                        QuantityMin = Utils.GetDBInt32(rdr[A.HDx], 0),   // M: Int32, IX: 0, RO: False
                        QuantityMax = Utils.GetDBInt32Null(rdr[A.HEO]),   // M: Int32, IX: 0, RO: False
                        UnitsOfMeasureFK = Utils.GetDBInt32(rdr[A.Fgr], 0),   // M: Int32, IX: 0, RO: False
                        PricePerUnitOfMeasure = Utils.GetDBDecimal(rdr[A.HEh], 0),   // M: Decimal, IX: 0, RO: False
                        PriceValidFrom = Utils.GetDBDateTimeNull(rdr[A.HFG]),   // M: DateTime, IX: 0, RO: False
                        PriceValidTo = Utils.GetDBDateTimeNull(rdr[A.HFX]),   // M: DateTime, IX: 0, RO: False
                        Notes = Utils.GetDBString(rdr[A.Snz], ""),   // M: String, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads probate records. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<Probate>> Probate(string sql) {
            return Probate(await Utils.V(sql));
        }
        public static List<Probate> Probate_X(string sql) {
            return Probate(Utils.W(sql));
        }
        /// <summary>
        /// ApplicationDate is the only date in this mapping read with the non-nullable helper and
        /// no default. Every other date keeps null when the column is DBNull.
        /// </summary>
        public static List<Probate> Probate(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<Probate> a = new List<Probate>();
                while(rdr.Read()) {
                    // The review, approval and distribution columns are all read as nullable, so
                    // any stage that has not happened yet loads as null rather than 0 or a default
                    // date.
                    Probate o = new Probate() {
                        EntryID = Utils.GetDBInt32(rdr[A.StringTable.St], 0),   // M: PKID, IX: -1, RO: False
                        DeathsFK = Utils.GetDBInt32(rdr[A.StringTable.GEM], 0),   // M: Int32, IX: 0, RO: False
                        ApplicationDate = Utils.GetDBDateTime(rdr[A.StringTable.QvT]),   // M: DateTime, IX: 0, RO: False
                        GrantDate = Utils.GetDBDateTimeNull(rdr[A.StringTable.HGV]),   // M: DateTime, IX: 0, RO: False
                        GrantedByJudge = Utils.GetDBInt32Null(rdr[A.StringTable.HGp]),   // M: Int32, IX: 0, RO: False
                        Notes = Utils.GetDBString(rdr[A.StringTable.Snz], ""),   // M: String, IX: 0, RO: False
                        BillDetailsFK = Utils.GetDBInt32Null(rdr[A.StringTable.KIk]),   // M: Int32, IX: 0, RO: False
                        Applicant = Utils.GetDBInt32(rdr[A.StringTable.RMz], 0),   // M: Int32, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.StringTable.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.StringTable.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.StringTable.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.StringTable.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.StringTable.SysRef], ""),   // M: Guid, IX: 0, RO: True
                        ApplicationReviewedBy = Utils.GetDBInt32Null(rdr[A.StringTable.HHm]),   // M: Int32, IX: 0, RO: False
                        ApplicationReviewedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.HH_]),   // M: DateTime, IX: 0, RO: False
                        ApplicationApprovedByRegistrar = Utils.GetDBInt32Null(rdr[A.StringTable.HIS]),   // M: Int32, IX: 0, RO: False
                        ApplicationApprovedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.HIt]),   // M: DateTime, IX: 0, RO: False
                        GrantByCommissionerOfOaths = Utils.GetDBInt32Null(rdr[A.StringTable.HJD]),   // M: Int32, IX: 0, RO: False
                        DistributionReviewedBy = Utils.GetDBInt32Null(rdr[A.StringTable.HJa]),   // M: Int32, IX: 0, RO: False
                        DistributionReviewedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.HKF]),   // M: DateTime, IX: 0, RO: False
                        DistributionApprovedByJudge = Utils.GetDBInt32Null(rdr[A.StringTable.HKj]),   // M: Int32, IX: 0, RO: False
                        DistributionApprovedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.HLA]),   // M: DateTime, IX: 0, RO: False
                        DistributionCompletedOn = Utils.GetDBDateTimeNull(rdr[A.StringTable.HLN]),   // M: DateTime, IX: 0, RO: False
                        DistributionConfirmedBy = Utils.GetDBInt32Null(rdr[A.StringTable.HLf]),   // M: Int32, IX: 0, RO: False
                    };
                    a.Add(o);
                }
                return a;
            }
        }

        /// <summary>
        /// This loads the applicants of probate records. Both overloads share the reader mapping
        /// below.
        /// </summary>
        public static async Task<List<ProbateApplicant>> ProbateApplicant(string sql) {
            return ProbateApplicant(await Utils.V(sql));
        }
        public static List<ProbateApplicant> ProbateApplicant_X(string sql) {
            return ProbateApplicant(Utils.W(sql));
        }
        /// <summary>
        /// ProbateFK, Applicant and RelationshipToDeceased all fall back to 0 on DBNull.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<ProbateApplicant> ProbateApplicant(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<ProbateApplicant> a = new List<ProbateApplicant>();
                while(rdr.Read()) {
                    ProbateApplicant o = new ProbateApplicant() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProbateFK = Utils.GetDBInt32(rdr[A.GeN], 0),   // M: Int32, IX: 0, RO: False
                        Applicant = Utils.GetDBInt32(rdr[A.RMz], 0),   // M: Int32, IX: 0, RO: False
                        RelationshipToDeceased = Utils.GetDBInt32(rdr[A.GeH], 0),   // M: Int32, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads probate attachments. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<ProbateAttachment>> ProbateAttachment(string sql) {
            return ProbateAttachment(await Utils.V(sql));
        }
        public static List<ProbateAttachment> ProbateAttachment_X(string sql) {
            return ProbateAttachment(Utils.W(sql));
        }
        /// <summary>
        /// FileSize and AttachmentType stay nullable. Filename and MimeType become an empty string
        /// on DBNull.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<ProbateAttachment> ProbateAttachment(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<ProbateAttachment> a = new List<ProbateAttachment>();
                while(rdr.Read()) {
                    ProbateAttachment o = new ProbateAttachment() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProbateFK = Utils.GetDBInt32(rdr[A.GeN], 0),   // M: Int32, IX: 0, RO: False
                        Filename = Utils.GetDBString(rdr[A.GDw], ""),   // M: String, IX: 0, RO: False
                        FileSize = Utils.GetDBInt32Null(rdr[A.GDH]),   // M: Int32, IX: 0, RO: False
                        MimeType = Utils.GetDBString(rdr[A.GDS], ""),   // M: String, IX: 0, RO: False
                        Notes = Utils.GetDBString(rdr[A.Snz], ""),   // M: String, IX: 0, RO: False
                        AttachmentType = Utils.GetDBInt32Null(rdr[A.GDi]),   // M: Int32, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads attachment type rows. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<ProbateAttachmentType>> ProbateAttachmentType(string sql) {
            return ProbateAttachmentType(await Utils.V(sql));
        }
        public static List<ProbateAttachmentType> ProbateAttachmentType_X(string sql) {
            return ProbateAttachmentType(Utils.W(sql));
        }
        /// <summary>
        /// Unlike most mappings here, this one does not read SysRef, so the query may omit that
        /// column. IsRequired maps DBNull to false.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<ProbateAttachmentType> ProbateAttachmentType(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<ProbateAttachmentType> a = new List<ProbateAttachmentType>();
                while(rdr.Read()) {
                    ProbateAttachmentType o = new ProbateAttachmentType() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProbateAttachmentTypeName = Utils.GetDBString(rdr[A.HMr], ""),   // M: String, IX: 0, RO: False
                        IsRequired = Utils.GetDBBool(rdr[A.GEh], false),   // M: Boolean, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads proceeding types. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<ProceedingType>> ProceedingType(string sql) {
            return ProceedingType(await Utils.V(sql));
        }
        public static List<ProceedingType> ProceedingType_X(string sql) {
            return ProceedingType(Utils.W(sql));
        }
        /// <summary>
        /// This mapping does not read SysRef either, so the query may omit that column.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<ProceedingType> ProceedingType(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<ProceedingType> a = new List<ProceedingType>();
                while(rdr.Read()) {
                    ProceedingType o = new ProceedingType() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProceedingTypeName = Utils.GetDBString(rdr[A.HMx], ""),   // M: String, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads processing actions. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<ProcessingAction>> ProcessingAction(string sql) {
            return ProcessingAction(await Utils.V(sql));
        }
        public static List<ProcessingAction> ProcessingAction_X(string sql) {
            return ProcessingAction(Utils.W(sql));
        }
        /// <summary>
        /// SysRef is not read here, so the query may omit that column.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<ProcessingAction> ProcessingAction(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<ProcessingAction> a = new List<ProcessingAction>();
                while(rdr.Read()) {
                    ProcessingAction o = new ProcessingAction() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProcessingActionName = Utils.GetDBString(rdr[A.HNd], ""),   // M: String, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This loads projects. Both overloads share the reader mapping below.
        /// </summary>
        public static async Task<List<Project>> Project(string sql) {
            return Project(await Utils.V(sql));
        }
        public static List<Project> Project_X(string sql) {
            return Project(Utils.W(sql));
        }
        /// <summary>
        /// ParentFK stays nullable, so a top-level project loads with null. TeamLeadFK falls back
        /// to 0 on DBNull.
        /// </summary>
        #if REPEAT // built in DTO.PlotSurvey-ProjectReportCC.cs
        public static List<Project> Project(SqlDataReader rdr) {
            using(rdr) {
                if(rdr == null) return null;

                List<Project> a = new List<Project>();
                while(rdr.Read()) {
                    // All four target and actual dates keep null when unset. For example, a
                    // project not yet started has ActualStartDate and ActualCompletionDate both
                    // null.
                    Project o = new Project() {
                        EntryID = Utils.GetDBInt32(rdr[A.St], 0),   // M: PKID, IX: -1, RO: False
                        ProjectName = Utils.GetDBString(rdr[A.HNx], ""),   // M: String, IX: 0, RO: False
                        ParentFK = Utils.GetDBInt32Null(rdr[A.Ciz]),   // M: Int32, IX: 0, RO: False
                        TargetStartDate = Utils.GetDBDateTimeNull(rdr[A.Jow]),   // M: DateTime, IX: 0, RO: False
                        TargetCompletionDate = Utils.GetDBDateTimeNull(rdr[A.JpH]),   // M: DateTime, IX: 0, RO: False
                        ActualStartDate = Utils.GetDBDateTimeNull(rdr[A.Jpg]),   // M: DateTime, IX: 0, RO: False
                        ActualCompletionDate = Utils.GetDBDateTimeNull(rdr[A.Jpz]),   // M: DateTime, IX: 0, RO: False
                        TeamLeadFK = Utils.GetDBInt32(rdr[A.HOE], 0),   // M: Int32, IX: 0, RO: False
                        Notes = Utils.GetDBString(rdr[A.Snz], ""),   // M: String, IX: 0, RO: False
                        CreatedBy = Utils.GetDBInt32Null(rdr[A.Ssx]),   // M: Int32, IX: 0, RO: False
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[A.Ssi]),   // M: DateTime, IX: 0, RO: False
                        UpdatedBy = Utils.GetDBInt32Null(rdr[A.Sux]),   // M: Int32, IX: 0, RO: False
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.Suj]),   // M: DateTime, IX: 0, RO: False
                        IsDeleted = Utils.GetDBBool(rdr[A.Suv], false),   // M: Boolean, IX: 0, RO: False
                        SysRowVersion = Utils.GetDBInt64(rdr[A.Suw], 0),   // M: Int64, IX: 0, RO: True
                        SysRef = Utils.GetDBString(rdr[A.SysRef], ""),   // M: Guid, IX: 0, RO: True
                        Client = Utils.GetDBInt32Null(rdr[A.HOL]),   // M: Int32, IX: 0, RO: False
                        DepartmentFK = Utils.GetDBInt32Null(rdr[A.Htx]),   // M: Int32, IX: 0, RO: False
                        BillingFrequencyFK = Utils.GetDBInt32Null(rdr[A.MVB]),   // M: Int32, IX: 0, RO: False
                    };
                    a.Add(o);
                }
                return a;
            }
        }
        #endif

        /// <summary>
        /// This entry point hands the reader from Utils.QueryDatabase to a
        /// ProjectReportCC(SqlDataReader) overload. It uses the same null and disposal contract as
        /// the other loaders.
        /// </summary>
        public static async Task<List<ProjectReportCC>> ProjectReportCC(string sql) {
            return ProjectReportCC(await Utils.V(sql));
        }
        public static List<ProjectReportCC> ProjectReportCC_X(string sql) {
            return ProjectReportCC(Utils.W(sql));
        }
    } // end of class DTO
} // end of namespace ErpWeb.Services.Models
