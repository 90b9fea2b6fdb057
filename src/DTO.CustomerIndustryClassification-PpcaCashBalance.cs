using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region  CustomerIndustryClassification

        public static List<CustomerIndustryClassification> CustomerIndustryClassification(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The reader is disposed when this method returns, so the caller must not use it
            // afterwards, and every row must be read here. A null reader is allowed, because a
            // using block skips Dispose on null.
            using (rdr)
            {
                // A null reader gives null, not an empty list. Callers must check for null
                // separately from "no rows".
                if (rdr is null)
                    return null;

                // A reader that returns no rows yields an empty list, never null.
                List<CustomerIndustryClassification> strL = new List<CustomerIndustryClassification>();

                // Rows are read forward once, in the order the query returns them. No sorting or
                // removal of duplicates is done, so the list order is the SQL ORDER BY.
                while (rdr.Read())
                {
                    // Every column named here must be in the result set, or the reader indexer
                    // throws when the first row is read. A SELECT that leaves out a column fails
                    // even if the property is unused. NOT NULL-style fields fall back to 0, false
                    // or an empty string when the column is DBNull. Audit and stop fields stay
                    // null.
                    CustomerIndustryClassification str = new CustomerIndustryClassification
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        CustomerFK = Utils.GetDBInt32(rdr[FN.CustomerFK], 0),
                        IndustryClassificationFK = Utils.GetDBInt32(rdr[FN.IndustryClassificationFK], 0),
                        DateStarted = Utils.GetDBDateTime(rdr[FN.DateStarted]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr[FN.DateStopped]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                // The list is returned inside the using block, so the reader is closed after the
                // last row is read.
                return strL;
            }//end using
        }//end method


        #endregion


        #region  AssessmentBasis

        /// <summary>
        /// Runs the blocking query and mapping on a thread-pool thread so the caller can await it.
        /// The query itself is still synchronous on that thread. Any exception from the query or
        /// mapping comes back through the awaited task.
        /// </summary>
        public static async Task<List<AssessmentBasis>> AssessmentBasis(string sql)
        {
            return await Task.Run(() => AssessmentBasis_X(sql));
        }//end method


        /// <summary>
        /// Synchronous path: the reader from Utils.W is handed straight to the mapper, which takes
        /// ownership and disposes it.
        /// </summary>
        public static List<AssessmentBasis> AssessmentBasis_X(string sql)
        {
            return AssessmentBasis(Utils.W(sql));
        }//end method


        /// <summary>
        /// Same contract as the other mappers: the reader is consumed and disposed, null in gives
        /// null out, and no rows gives an empty list.
        /// </summary>
        public static List<AssessmentBasis> AssessmentBasis(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<AssessmentBasis> strL = new List<AssessmentBasis>();

                while (rdr.Read())
                {
                    // AssessmentBasis rows carry no SysRef column, so a SELECT for this type does
                    // not need one.
                    AssessmentBasis str = new AssessmentBasis
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        AssessmentBasisName = Utils.GetDBString(rdr[FN.AssessmentBasisName], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0)

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  ExpertiseAssessment

        /// <summary>
        /// Background wrapper; the result is the same as ExpertiseAssessment_X, including null when
        /// no reader is produced.
        /// </summary>
        public static async Task<List<ExpertiseAssessment>> ExpertiseAssessment(string sql)
        {
            return await Task.Run(() => ExpertiseAssessment_X(sql));
        }//end method


        public static List<ExpertiseAssessment> ExpertiseAssessment_X(string sql)
        {
            return ExpertiseAssessment(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<ExpertiseAssessment> ExpertiseAssessment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<ExpertiseAssessment> strL = new List<ExpertiseAssessment>();

                while (rdr.Read())
                {
                    // The four foreign keys and AssessedBy map DBNull to 0. A value of 0 therefore
                    // means either a missing link or a stored zero.
                    ExpertiseAssessment str = new ExpertiseAssessment
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        ExpertiseFK = Utils.GetDBInt32(rdr[FN.ExpertiseFK], 0),
                        AssessedBy = Utils.GetDBInt32(rdr[FN.AssessedBy], 0),
                        ExpertiseLevelFK = Utils.GetDBInt32(rdr[FN.ExpertiseLevelFK], 0),
                        AssessmentBasisFK = Utils.GetDBInt32(rdr[FN.AssessmentBasisFK], 0),
                        Notes = Utils.GetDBString(rdr[FN.Notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  VacancyAttachment

        /// <summary>
        /// Background wrapper; the result is the same as VacancyAttachment_X.
        /// </summary>
        public static async Task<List<VacancyAttachment>> VacancyAttachment(string sql)
        {
            return await Task.Run(() => VacancyAttachment_X(sql));
        }//end method


        public static List<VacancyAttachment> VacancyAttachment_X(string sql)
        {
            return VacancyAttachment(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<VacancyAttachment> VacancyAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<VacancyAttachment> strL = new List<VacancyAttachment>();

                while (rdr.Read())
                {
                    // FileSize and AttachmentType stay null when absent. Filename, MimeType and
                    // Notes fall back to an empty string, so an empty string cannot be told apart
                    // from DBNull.
                    VacancyAttachment str = new VacancyAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyFK = Utils.GetDBInt32(rdr[FN.VacancyFK], 0),
                        Filename = Utils.GetDBString(rdr[FN.Filename], ""),
                        FileSize = Utils.GetDBInt32Null(rdr[FN.FileSize]),
                        MimeType = Utils.GetDBString(rdr[FN.MimeType], ""),
                        Notes = Utils.GetDBString(rdr[FN.Notes], ""),
                        AttachmentType = Utils.GetDBInt32Null(rdr[FN.AttachmentType]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  VacancyAttachmentType

        /// <summary>
        /// Background wrapper; the result is the same as VacancyAttachmentType_X.
        /// </summary>
        public static async Task<List<VacancyAttachmentType>> VacancyAttachmentType(string sql)
        {
            return await Task.Run(() => VacancyAttachmentType_X(sql));
        }//end method


        public static List<VacancyAttachmentType> VacancyAttachmentType_X(string sql)
        {
            return VacancyAttachmentType(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<VacancyAttachmentType> VacancyAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<VacancyAttachmentType> strL = new List<VacancyAttachmentType>();

                while (rdr.Read())
                {
                    // IsRequired is read as false when DBNull. This type has no SysRef column.
                    VacancyAttachmentType str = new VacancyAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyAttachmentTypeName = Utils.GetDBString(rdr[FN.VacancyAttachmentTypeName], ""),
                        IsRequired = Utils.GetDBBool(rdr[FN.IsRequired], false),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0)

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  VacancyExpertise

        /// <summary>
        /// Background wrapper; the result is the same as VacancyExpertise_X.
        /// </summary>
        public static async Task<List<VacancyExpertise>> VacancyExpertise(string sql)
        {
            return await Task.Run(() => VacancyExpertise_X(sql));
        }//end method


        public static List<VacancyExpertise> VacancyExpertise_X(string sql)
        {
            return VacancyExpertise(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<VacancyExpertise> VacancyExpertise(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<VacancyExpertise> strL = new List<VacancyExpertise>();

                while (rdr.Read())
                {
                    // ExpertiseType is read as a string and is not converted. DBNull becomes an
                    // empty string.
                    VacancyExpertise str = new VacancyExpertise
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyFK = Utils.GetDBInt32(rdr[FN.VacancyFK], 0),
                        ExpertiseAreaFK = Utils.GetDBInt32(rdr[FN.ExpertiseAreaFK], 0),
                        ExpertiseType = Utils.GetDBString(rdr[FN.ExpertiseType], ""),
                        ExpertiseLevelFK = Utils.GetDBInt32(rdr[FN.ExpertiseLevelFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  Vacancylocation

        /// <summary>
        /// Background wrapper; the result is the same as Vacancylocation_X.
        /// </summary>
        public static async Task<List<Vacancylocation>> Vacancylocation(string sql)
        {
            return await Task.Run(() => Vacancylocation_X(sql));
        }//end method


        public static List<Vacancylocation> Vacancylocation_X(string sql)
        {
            return Vacancylocation(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<Vacancylocation> Vacancylocation(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<Vacancylocation> strL = new List<Vacancylocation>();

                while (rdr.Read())
                {
                    // MinSalary goes through the nullable decimal reader with a 0.0 fallback.
                    // Location, CurrencyFK and FrequencyFK stay null when absent.
                    Vacancylocation str = new Vacancylocation
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyFK = Utils.GetDBInt32(rdr[FN.VacancyFK], 0),
                        Location = Utils.GetDBInt32Null(rdr[FN.Location]),
                        IsOnlineWork = Utils.GetDBBool(rdr[FN.IsOnlineWork], false),
                        MinSalary = Utils.GetDBDecimalNull(rdr[FN.MinSalary], 0.0M),
                        CurrencyFK = Utils.GetDBInt32Null(rdr[FN.CurrencyFK]),
                        FrequencyFK = Utils.GetDBInt32Null(rdr[FN.FrequencyFK]),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  VacancyQualification

        /// <summary>
        /// Background wrapper; the result is the same as VacancyQualification_X.
        /// </summary>
        public static async Task<List<VacancyQualification>> VacancyQualification(string sql)
        {
            return await Task.Run(() => VacancyQualification_X(sql));
        }//end method


        public static List<VacancyQualification> VacancyQualification_X(string sql)
        {
            return VacancyQualification(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<VacancyQualification> VacancyQualification(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<VacancyQualification> strL = new List<VacancyQualification>();

                while (rdr.Read())
                {
                    // FieldOfStudyFK is the only nullable key here. QualificationTypeFK and
                    // MinClassAwardedFK map DBNull to 0.
                    VacancyQualification str = new VacancyQualification
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyFK = Utils.GetDBInt32(rdr[FN.VacancyFK], 0),
                        QualificationTypeFK = Utils.GetDBInt32(rdr[FN.QualificationTypeFK], 0),
                        FieldOfStudyFK = Utils.GetDBInt32Null(rdr[FN.FieldOfStudyFK]),
                        MinClassAwardedFK = Utils.GetDBInt32(rdr[FN.MinClassAwardedFK], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  VacancyRecruited

        /// <summary>
        /// Background wrapper; the result is the same as VacancyRecruited_X.
        /// </summary>
        public static async Task<List<VacancyRecruited>> VacancyRecruited(string sql)
        {
            return await Task.Run(() => VacancyRecruited_X(sql));
        }//end method


        public static List<VacancyRecruited> VacancyRecruited_X(string sql)
        {
            return VacancyRecruited(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<VacancyRecruited> VacancyRecruited(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<VacancyRecruited> strL = new List<VacancyRecruited>();

                while (rdr.Read())
                {
                    // DateRecruited uses the non-nullable date reader, unlike the audit dates.
                    // EmployeeFK stays null until it is set.
                    VacancyRecruited str = new VacancyRecruited
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        VacancyFK = Utils.GetDBInt32(rdr[FN.VacancyFK], 0),
                        EmploymentApplicationFK = Utils.GetDBInt32(rdr[FN.EmploymentApplicationFK], 0),
                        DateRecruited = Utils.GetDBDateTime(rdr[FN.DateRecruited]),
                        EmployeeFK = Utils.GetDBInt32Null(rdr[FN.EmployeeFK]),
                        Notes = Utils.GetDBString(rdr[FN.Notes], ""),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], "")

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  AddressStreetAdjoin

        /// <summary>
        /// Background wrapper; the result is the same as AddressStreetAdjoin_X.
        /// </summary>
        public static async Task<List<AddressStreetAdjoin>> AddressStreetAdjoin(string sql)
        {
            return await Task.Run(() => AddressStreetAdjoin_X(sql));
        }//end method


        public static List<AddressStreetAdjoin> AddressStreetAdjoin_X(string sql)
        {
            return AddressStreetAdjoin(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<AddressStreetAdjoin> AddressStreetAdjoin(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<AddressStreetAdjoin> strL = new List<AddressStreetAdjoin>();

                while (rdr.Read())
                {
                    // Adjoin0 to Adjoin2 map DBNull to 0. AdjoinCount is read as a nullable byte,
                    // so its column must hold values from 0 to 255.
                    AddressStreetAdjoin str = new AddressStreetAdjoin
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        Adjoin0 = Utils.GetDBInt32(rdr[FN.Adjoin0], 0),
                        Adjoin1 = Utils.GetDBInt32(rdr[FN.Adjoin1], 0),
                        Adjoin2 = Utils.GetDBInt32(rdr[FN.Adjoin2], 0),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], ""),
                        AdjoinCount = Utils.GetDBByteNull(rdr[FN.AdjoinCount])

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  AddressStreetList

        /// <summary>
        /// Background wrapper; the result is the same as AddressStreetList_X.
        /// </summary>
        public static async Task<List<AddressStreetList>> AddressStreetList(string sql)
        {
            return await Task.Run(() => AddressStreetList_X(sql));
        }//end method


        public static List<AddressStreetList> AddressStreetList_X(string sql)
        {
            return AddressStreetList(Utils.W(sql));
        }//end method


        /// <summary>
        /// The reader is consumed and disposed here. Null in gives null out.
        /// </summary>
        public static List<AddressStreetList> AddressStreetList(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr is null)
                    return null;

                List<AddressStreetList> strL = new List<AddressStreetList>();

                while (rdr.Read())
                {
                    // Lat and Lng fall back to 0.0 when DBNull, so a missing coordinate reads as
                    // 0. AddressStreetFK stays null when absent.
                    AddressStreetList str = new AddressStreetList
                    {
                        EntryID = Utils.GetDBInt32(rdr[FN.EntryID], 0),
                        AddressTownFK = Utils.GetDBInt32(rdr[FN.AddressTownFK], 0),
                        StreetAreaName = Utils.GetDBString(rdr[FN.StreetAreaName], ""),
                        Lat = Utils.GetDBDecimal(rdr[FN.Lat], 0.0M),
                        Lng = Utils.GetDBDecimal(rdr[FN.Lng], 0.0M),
                        CreatedBy = Utils.GetDBInt32Null(rdr[FN.CreatedBy]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr[FN.CreatedOn]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr[FN.UpdatedBy]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr[FN.UpdatedOn]),
                        IsDeleted = Utils.GetDBBool(rdr[FN.IsDeleted], false),
                        SysRowVersion = Utils.GetDBInt64(rdr[FN.SysRowVersion], 0),
                        SysRef = Utils.GetDBString(rdr[FN.SysRef], ""),
                        GoogleStreetName = Utils.GetDBString(rdr[FN.GoogleStreetName], ""),
                        AddressStreetFK = Utils.GetDBInt32Null(rdr[FN.AddressStreetFK])

                    };

                    strL.Add(str);
                }

                return strL;
            }//end using
        }//end method


        #endregion


        #region  PpcaCashBalance

        /// <summary>
        /// Background wrapper that runs PpcaCashBalance_X on the thread pool and returns its list.
        /// </summary>
        #if REPEAT // built in DTO.PpcaCashBalance.cs
        public static async Task<List<PpcaCashBalance>> PpcaCashBalance(string sql)
        {
            return await Task.Run(() => PpcaCashBalance_X(sql));
        }//end method
        #endif


        #endregion


    }//endclass
}//end namespace
