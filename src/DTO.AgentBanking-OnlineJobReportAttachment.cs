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
        /// Turns every row of the reader into one AgentBanking record, in the order the rows
        /// arrive. This overload only maps rows; the query that produced them is the caller's
        /// choice.
        /// </summary>
        public static List<AgentBanking> AgentBanking(SqlDataReader rdr)
        {
            // The method takes ownership of the reader and disposes it on every exit path, so
            // callers must not read from it afterwards. A using block on a null reference is legal
            // in C# and simply skips Dispose, which is why the null check can sit inside it.
            using (rdr)
            {
                // A null reader gives null, not an empty list. A query that returns no rows gives
                // an empty list. Callers that treat both as "nothing found" must check for both.
                if (rdr == null) return null;
                // The list is filled eagerly and never built with yield. A lazy iterator would
                // delay the reads until the caller enumerates, and by then the using block may
                // already have closed the reader.
                var p = new List<AgentBanking>();
                // Read() returns false once the rows run out. With zero rows the loop body never
                // runs and the list stays empty.
                while (rdr.Read())
                {
                    // Columns are looked up by name, so the query must return every column named
                    // here. A missing column makes the indexer throw IndexOutOfRangeException and
                    // no list is returned. Extra columns are ignored and column order does not
                    // matter. Fields read with the Null helpers become nullable properties. Fields
                    // read with the plain helpers fill non-nullable ones.
                    var o = new AgentBanking
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        CustomerBankAccountFK = Utils.GetDBInt32(rdr["CustomerBankAccountFK"]),
                        AddressLocationFK = Utils.GetDBInt32(rdr["AddressLocationFK"]),
                        DateStarted = Utils.GetDBDateTime(rdr["DateStarted"]),
                        DateStopped = Utils.GetDBDateTimeNull(rdr["DateStopped"]),
                        IsSuspended = Utils.GetDBBool(rdr["IsSuspended"]),
                        CashInLimitTotal = Utils.GetDBDecimalNull(rdr["CashInLimitTotal"]),
                        CashInLimitPerTransaction = Utils.GetDBDecimalNull(rdr["CashInLimitPerTransaction"]),
                        CashOutLimitTotal = Utils.GetDBDecimalNull(rdr["CashOutLimitTotal"]),
                        CashOutLimitPerTransaction = Utils.GetDBDecimalNull(rdr["CashOutLimitPerTransaction"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        AgentProductFK = Utils.GetDBInt32Null(rdr["AgentProductFK"])
                    };
                    // Each row gets its own new object, so the records in the list never share
                    // state.
                    p.Add(o);
                }

                // Rows are returned exactly as read. The method adds no filtering, so rows with
                // IsDeleted set still appear unless the query excludes them.
                return p;
            }
        }




        /// <summary>
        /// Awaits Utils.Qs and hands its result to the reader overload, which maps it and disposes
        /// it. A null result from Qs therefore comes back as a null list.
        /// </summary>
        public static async Task<List<AgentBankingTransactions>> AgentBankingTransactions(string sql)
        {

            // The mapping itself runs synchronously after the await. The asynchronous part ends
            // once the reader is obtained.
            return DTO.AgentBankingTransactions(await Utils.V(sql));

        }








        /// <summary>
        /// Blocking counterpart of the async AgentBankingTransactions(string). It passes the result
        /// of Utils.W to the same mapper, so both paths give identical records for identical rows.
        /// </summary>
        public static List<AgentBankingTransactions> AgentBankingTransactions_X(string sql)
        {

            return DTO.AgentBankingTransactions(Utils.W(sql));

        }







        /// <summary>
        /// Maps each transaction row into an AgentBankingTransactions record. The rules match
        /// AgentBanking: the reader is disposed on exit, a null reader returns null, no rows return
        /// an empty list, and a missing column throws.
        /// </summary>
        public static List<AgentBankingTransactions> AgentBankingTransactions(SqlDataReader rdr)
        {
            using (rdr)
            {
                // Null is returned rather than an empty list, so callers must check for it.
                if (rdr == null) return null;
                var p = new List<AgentBankingTransactions>();
                while (rdr.Read())
                {
                    // IceCheckFK and IcePaymentFK use the non-null Int32 helper, while
                    // CommissionPaymentFK uses the nullable one. Keep that split when the schema
                    // changes.
                    var o = new AgentBankingTransactions
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AgentBankingFK = Utils.GetDBInt32(rdr["AgentBankingFK"]),
                        IceCheckFK = Utils.GetDBInt32(rdr["IceCheckFK"]),
                        IcePaymentFK = Utils.GetDBInt32(rdr["IcePaymentFK"]),
                        CommissionDue = Utils.GetDBDecimalNull(rdr["CommissionDue"]),
                        CommissionPaymentFK = Utils.GetDBInt32Null(rdr["CommissionPaymentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for AgentProduct. The reader returned from Utils.Qs is disposed by the
        /// mapper, not here.
        /// </summary>
        public static async Task<List<AgentProduct>> AgentProduct(string sql)
        {

            return DTO.AgentProduct(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for AgentProduct that uses Utils.W. It returns the same shape as the
        /// async version.
        /// </summary>
        public static List<AgentProduct> AgentProduct_X(string sql)
        {

            return DTO.AgentProduct(Utils.W(sql));

        }







        /// <summary>
        /// Maps AgentProduct rows. This table is not read for SysRef, so a query for it does not
        /// need that column.
        /// </summary>
        public static List<AgentProduct> AgentProduct(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<AgentProduct>();
                while (rdr.Read())
                {
                    // CommissionDuePercent is read as a nullable decimal and passed through
                    // unchanged. No scaling is applied here.
                    var o = new AgentProduct
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AgentProductName = Utils.GetDBString(rdr["AgentProductName"]),
                        CommissionDuePercent = Utils.GetDBDecimalNull(rdr["CommissionDuePercent"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for AgentRole. It shares the mapping rules of the reader overload below.
        /// </summary>
        public static async Task<List<AgentRole>> AgentRole(string sql)
        {

            return DTO.AgentRole(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for AgentRole through Utils.W.
        /// </summary>
        public static List<AgentRole> AgentRole_X(string sql)
        {

            return DTO.AgentRole(Utils.W(sql));

        }







        /// <summary>
        /// Maps AgentRole rows. SysRef is not read, so only the columns listed are required.
        /// </summary>
        public static List<AgentRole> AgentRole(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<AgentRole>();
                while (rdr.Read())
                {
                    var o = new AgentRole
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        AgentRoleName = Utils.GetDBString(rdr["AgentRoleName"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for EquipmentAttachment.
        /// </summary>
        public static async Task<List<EquipmentAttachment>> EquipmentAttachment(string sql)
        {

            return DTO.EquipmentAttachment(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for EquipmentAttachment through Utils.W.
        /// </summary>
        public static List<EquipmentAttachment> EquipmentAttachment_X(string sql)
        {

            return DTO.EquipmentAttachment(Utils.W(sql));

        }







        /// <summary>
        /// Maps attachment metadata rows. Only the columns listed are read, so the query does not
        /// need to return the file content.
        /// </summary>
        public static List<EquipmentAttachment> EquipmentAttachment(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<EquipmentAttachment>();
                while (rdr.Read())
                {
                    // FileSize and AttachmentType are nullable ints. Filename, MimeType and Notes
                    // all go through the string helper.
                    var o = new EquipmentAttachment
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EquipmentFK = Utils.GetDBInt32(rdr["EquipmentFK"]),
                        Filename = Utils.GetDBString(rdr["Filename"]),
                        FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
                        MimeType = Utils.GetDBString(rdr["MimeType"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for EquipmentAttachmentType.
        /// </summary>
        public static async Task<List<EquipmentAttachmentType>> EquipmentAttachmentType(string sql)
        {

            return DTO.EquipmentAttachmentType(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for EquipmentAttachmentType through Utils.W.
        /// </summary>
        public static List<EquipmentAttachmentType> EquipmentAttachmentType_X(string sql)
        {

            return DTO.EquipmentAttachmentType(Utils.W(sql));

        }







        /// <summary>
        /// Maps attachment type rows, including the IsRequired flag. SysRef is not read for this
        /// table.
        /// </summary>
        public static List<EquipmentAttachmentType> EquipmentAttachmentType(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<EquipmentAttachmentType>();
                while (rdr.Read())
                {
                    var o = new EquipmentAttachmentType
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        EquipmentAttachmentTypeName = Utils.GetDBString(rdr["EquipmentAttachmentTypeName"]),
                        IsRequired = Utils.GetDBBool(rdr["IsRequired"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for HospitalDiagnosis.
        /// </summary>
        public static async Task<List<HospitalDiagnosis>> HospitalDiagnosis(string sql)
        {

            return DTO.HospitalDiagnosis(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for HospitalDiagnosis through Utils.W.
        /// </summary>
        public static List<HospitalDiagnosis> HospitalDiagnosis_X(string sql)
        {

            return DTO.HospitalDiagnosis(Utils.W(sql));

        }







        /// <summary>
        /// Maps hospital diagnosis rows. MedicalDeviceFK is the only nullable link, while the
        /// hospital and diagnosis links use the non-null helper.
        /// </summary>
        public static List<HospitalDiagnosis> HospitalDiagnosis(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<HospitalDiagnosis>();
                while (rdr.Read())
                {
                    var o = new HospitalDiagnosis
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        MedicalHospitalFK = Utils.GetDBInt32(rdr["MedicalHospitalFK"]),
                        DiagnosisFK = Utils.GetDBInt32(rdr["DiagnosisFK"]),
                        MedicalDeviceFK = Utils.GetDBInt32Null(rdr["MedicalDeviceFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for OnlineJob.
        /// </summary>
        public static async Task<List<OnlineJob>> OnlineJob(string sql)
        {

            return DTO.OnlineJob(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for OnlineJob through Utils.W.
        /// </summary>
        public static List<OnlineJob> OnlineJob_X(string sql)
        {

            return DTO.OnlineJob(Utils.W(sql));

        }







        /// <summary>
        /// Maps online job rows. This is the widest mapping in the file, so a query for it must
        /// return all 22 columns named below.
        /// </summary>
        public static List<OnlineJob> OnlineJob(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<OnlineJob>();
                while (rdr.Read())
                {
                    // Salary uses the non-null decimal helper and EndDate the nullable date
                    // helper. Changing either column's nullability in the schema means changing
                    // the helper here too.
                    var o = new OnlineJob
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        VacancyFK = Utils.GetDBInt32(rdr["VacancyFK"]),
                        EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"]),
                        EmployeeAgencyFK = Utils.GetDBInt32Null(rdr["EmployeeAgencyFK"]),
                        EmployeeRankFK = Utils.GetDBInt32Null(rdr["EmployeeRankFK"]),
                        DepartmentFK = Utils.GetDBInt32Null(rdr["DepartmentFK"]),
                        ExpectedDurationDays = Utils.GetDBInt32Null(rdr["ExpectedDurationDays"]),
                        DateOfferAccepted = Utils.GetDBDateTime(rdr["DateOfferAccepted"]),
                        StartDate = Utils.GetDBDateTime(rdr["StartDate"]),
                        EndDate = Utils.GetDBDateTimeNull(rdr["EndDate"]),
                        Salary = Utils.GetDBDecimal(rdr["Salary"]),
                        CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
                        SalaryFrequencyFK = Utils.GetDBInt32(rdr["SalaryFrequencyFK"]),
                        ReportingFrequencyFK = Utils.GetDBInt32(rdr["ReportingFrequencyFK"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for OnlineJobItem.
        /// </summary>
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<OnlineJobItem>> OnlineJobItem(string sql)
        {

            return DTO.OnlineJobItem(await Utils.V(sql));

        }
        #endif








        /// <summary>
        /// Synchronous loader for OnlineJobItem through Utils.W.
        /// </summary>
        public static List<OnlineJobItem> OnlineJobItem_X(string sql)
        {

            return DTO.OnlineJobItem(Utils.W(sql));

        }







        /// <summary>
        /// Maps job item rows. ParentFK is copied as read, and no tree is built from it here, so
        /// items come back as a flat list.
        /// </summary>
        public static List<OnlineJobItem> OnlineJobItem(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<OnlineJobItem>();
                while (rdr.Read())
                {
                    // ExpectedDurationHours is a required int, while ActualDurationHours,
                    // DateStarted and DateCompleted are nullable.
                    var o = new OnlineJobItem
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        OnlineJobFK = Utils.GetDBInt32(rdr["OnlineJobFK"]),
                        WorkItemFK = Utils.GetDBInt32(rdr["WorkItemFK"]),
                        ExpectedDurationHours = Utils.GetDBInt32(rdr["ExpectedDurationHours"]),
                        ActualDurationHours = Utils.GetDBInt32Null(rdr["ActualDurationHours"]),
                        Notes = Utils.GetDBString(rdr["Notes"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"]),
                        DateStarted = Utils.GetDBDateTimeNull(rdr["DateStarted"]),
                        DateCompleted = Utils.GetDBDateTimeNull(rdr["DateCompleted"]),
                        ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for OnlineJobReport.
        /// </summary>
        public static async Task<List<OnlineJobReport>> OnlineJobReport(string sql)
        {

            return DTO.OnlineJobReport(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for OnlineJobReport through Utils.W.
        /// </summary>
        public static List<OnlineJobReport> OnlineJobReport_X(string sql)
        {

            return DTO.OnlineJobReport(Utils.W(sql));

        }







        /// <summary>
        /// Maps job report rows. SalaryDue is copied from the row as it stands and is not worked
        /// out from HoursCompleted here.
        /// </summary>
        public static List<OnlineJobReport> OnlineJobReport(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var p = new List<OnlineJobReport>();
                while (rdr.Read())
                {
                    var o = new OnlineJobReport
                    {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"]),
                        OnlineJobItemFK = Utils.GetDBInt32(rdr["OnlineJobItemFK"]),
                        ReportNotes = Utils.GetDBString(rdr["ReportNotes"]),
                        ReportDate = Utils.GetDBDateTime(rdr["ReportDate"]),
                        HoursCompleted = Utils.GetDBInt32Null(rdr["HoursCompleted"]),
                        SalaryDue = Utils.GetDBDecimalNull(rdr["SalaryDue"]),
                        IcePaymentFK = Utils.GetDBInt32Null(rdr["IcePaymentFK"]),
                        CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
                        CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
                        UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
                        UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
                        IsDeleted = Utils.GetDBBool(rdr["IsDeleted"]),
                        SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"]),
                        SysRef = Utils.GetDBString(rdr["SysRef"])
                    };
                    p.Add(o);
                }

                return p;
            }
        }




        /// <summary>
        /// Async loader for OnlineJobReportAttachment. It passes the reader from Utils.Qs to the
        /// DTO.OnlineJobReportAttachment(SqlDataReader) overload.
        /// </summary>
        public static async Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment(string sql)
        {

            return DTO.OnlineJobReportAttachment(await Utils.V(sql));

        }








        /// <summary>
        /// Synchronous loader for OnlineJobReportAttachment through Utils.W. It returns the same
        /// list as the async form.
        /// </summary>
        public static List<OnlineJobReportAttachment> OnlineJobReportAttachment_X(string sql)
        {

            return DTO.OnlineJobReportAttachment(Utils.W(sql));

        }


    }
}
