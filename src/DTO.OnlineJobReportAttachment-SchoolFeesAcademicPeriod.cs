namespace ErpWeb.Services.Models {
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    
    
    public static partial class DTO {
        
        /// <summary>
        /// Maps each row of the reader to one record, in the order the query returned them. A null
        /// reader gives null, while a reader with no rows gives an empty list, so callers can tell
        /// the two apart.
        /// </summary>
        public static List<OnlineJobReportAttachment> OnlineJobReportAttachment(SqlDataReader rdr) {
            // The using block disposes the reader on every exit: the normal return, the early null
            // return, and any exception thrown while mapping. Callers must not use the reader
            // after this call. A using block on a null reference is legal in C# and skips Dispose.
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<OnlineJobReportAttachment> s = new List<OnlineJobReportAttachment>();
                // Columns are looked up by name, so the SELECT may list them in any order. If a
                // named column is missing from the result set, the SqlDataReader indexer throws
                // IndexOutOfRangeException and no partial list is returned.
                while (rdr.Read()) {
                    OnlineJobReportAttachment r = new OnlineJobReportAttachment();
                    // EntryID and the required foreign keys pass 0 as the fallback. The nullable
                    // fields use the Null variants and keep no fallback value.
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.OnlineJobReportFK = Utils.GetDBInt32(rdr["OnlineJobReportFK"], 0);
                    r.Filename = Utils.GetDBString(rdr["Filename"], "");
                    r.FileSize = Utils.GetDBInt32Null(rdr["FileSize"]);
                    r.MimeType = Utils.GetDBString(rdr["MimeType"], "");
                    r.Notes = Utils.GetDBString(rdr["Notes"], "");
                    r.AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]);
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    // SysRowVersion is read as a 64-bit value with 0 as the fallback, so a record
                    // built here may carry 0 in this field.
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    s.Add(r);
                }
                return s;
            }
        }
        
        /// <summary>
        /// The async and sync loaders that take SQL text cannot share one name. C# cannot overload
        /// on return type alone, and both take a single string. That is why the synchronous form
        /// carries the _X suffix.
        /// </summary>
        public static async Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string sql) {
            // Task.Run moves the blocking Utils.W call onto a thread-pool thread. The rows are
            // still mapped after the await, on the continuation, not inside Task.Run.
            return OnlineJobReportAttachmentType(await Task.Run(() => Utils.W(sql)));
        }
        
        /// <summary>
        /// This is the blocking counterpart of the async loader. It runs Utils.W and maps the rows
        /// on the calling thread.
        /// </summary>
        public static List<OnlineJobReportAttachmentType> OnlineJobReportAttachmentType_X(string sql) {
            return OnlineJobReportAttachmentType(Utils.W(sql));
        }
        
        /// <summary>
        /// Follows the same null, disposal and column rules as the attachment mapper above.
        /// </summary>
        public static List<OnlineJobReportAttachmentType> OnlineJobReportAttachmentType(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<OnlineJobReportAttachmentType> s = new List<OnlineJobReportAttachmentType>();
                while (rdr.Read()) {
                    OnlineJobReportAttachmentType r = new OnlineJobReportAttachmentType();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.OnlineJobReportAttachmentTypeName = Utils.GetDBString(rdr["OnlineJobReportAttachmentTypeName"], "");
                    r.IsRequired = Utils.GetDBBool(rdr["IsRequired"], false);
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    s.Add(r);
                }
                return s;
            }
        }
        
        /// <summary>
        /// The same async and _X pairing applies to every record type below. Each pair hands its
        /// reader to the overload of the same name that takes a SqlDataReader.
        /// </summary>
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<WorkItem>> WorkItem(string sql) {
            return WorkItem(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<WorkItem> WorkItem_X(string sql) {
            return WorkItem(Utils.W(sql));
        }

        /// <summary>
        /// ParentFK and BelongsTo are read as nullable, so a work item may have neither value set.
        /// </summary>
        public static List<WorkItem> WorkItem(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<WorkItem> s = new List<WorkItem>();
                while (rdr.Read()) {
                    WorkItem r = new WorkItem();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.WorkItemName = Utils.GetDBString(rdr["WorkItemName"], "");
                    r.ParentFK = Utils.GetDBInt32Null(rdr["ParentFK"]);
                    r.BelongsTo = Utils.GetDBInt32Null(rdr["BelongsTo"]);
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaClient>> GalriniaClient(string sql) {
            return GalriniaClient(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaClient> GalriniaClient_X(string sql) {
            return GalriniaClient(Utils.W(sql));
        }

        /// <summary>
        /// The email and phone fields pass an empty string as the fallback, as the other string
        /// fields here do.
        /// </summary>
        public static List<GalriniaClient> GalriniaClient(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaClient> s = new List<GalriniaClient>();
                while (rdr.Read()) {
                    GalriniaClient r = new GalriniaClient();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.MainEmailAddress = Utils.GetDBString(rdr["MainEmailAddress"], "");
                    r.OtherEmails = Utils.GetDBString(rdr["OtherEmails"], "");
                    r.PhoneNumbers = Utils.GetDBString(rdr["PhoneNumbers"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaClientProject>> GalriniaClientProject(string sql) {
            return GalriniaClientProject(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaClientProject> GalriniaClientProject_X(string sql) {
            return GalriniaClientProject(Utils.W(sql));
        }

        /// <summary>
        /// GalriniaClientFK passes 0 as its fallback, unlike the nullable audit fields.
        /// </summary>
        public static List<GalriniaClientProject> GalriniaClientProject(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaClientProject> s = new List<GalriniaClientProject>();
                while (rdr.Read()) {
                    GalriniaClientProject r = new GalriniaClientProject();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.GalriniaClientFK = Utils.GetDBInt32(rdr["GalriniaClientFK"], 0);
                    r.ProjName = Utils.GetDBString(rdr["ProjName"], "");
                    r.ProjUrl = Utils.GetDBString(rdr["ProjUrl"], "");
                    r.DbName = Utils.GetDBString(rdr["DbName"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework(string sql) {
            return GalriniaClientProjectFramework(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaClientProjectFramework> GalriniaClientProjectFramework_X(string sql) {
            return GalriniaClientProjectFramework(Utils.W(sql));
        }
        
        /// <summary>
        /// Both foreign keys pass 0 as their fallback, while FolderPath and ReferenceUrl pass an
        /// empty string.
        /// </summary>
        public static List<GalriniaClientProjectFramework> GalriniaClientProjectFramework(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaClientProjectFramework> s = new List<GalriniaClientProjectFramework>();
                while (rdr.Read()) {
                    GalriniaClientProjectFramework r = new GalriniaClientProjectFramework();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.GalriniaClientProjectFK = Utils.GetDBInt32(rdr["GalriniaClientProjectFK"], 0);
                    r.GalriniaFrameworkFK = Utils.GetDBInt32(rdr["GalriniaFrameworkFK"], 0);
                    r.FolderPath = Utils.GetDBString(rdr["FolderPath"], "");
                    r.ReferenceUrl = Utils.GetDBString(rdr["ReferenceUrl"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string sql) {
            return GalriniaClientProjectSettings(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaClientProjectSettings> GalriniaClientProjectSettings_X(string sql) {
            return GalriniaClientProjectSettings(Utils.W(sql));
        }
        
        /// <summary>
        /// GalriniaClientProjectFrameworkFK is the only nullable link here. A settings row may therefore
        /// have no framework, while GalriniaClientProjectFK and GalriniaSettingsFK pass 0 as their fallback.
        /// </summary>
        public static List<GalriniaClientProjectSettings> GalriniaClientProjectSettings(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaClientProjectSettings> s = new List<GalriniaClientProjectSettings>();
                while (rdr.Read()) {
                    GalriniaClientProjectSettings r = new GalriniaClientProjectSettings();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.GalriniaClientProjectFK = Utils.GetDBInt32(rdr["GalriniaClientProjectFK"], 0);
                    r.GalriniaClientProjectFrameworkFK = Utils.GetDBInt32Null(rdr["GalriniaClientProjectFrameworkFK"]);
                    r.GalriniaSettingsFK = Utils.GetDBInt32(rdr["GalriniaSettingsFK"], 0);
                    r.SettingsValueOrFilePath = Utils.GetDBString(rdr["SettingsValueOrFilePath"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaFramework>> GalriniaFramework(string sql) {
            return GalriniaFramework(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaFramework> GalriniaFramework_X(string sql) {
            return GalriniaFramework(Utils.W(sql));
        }
        
        public static List<GalriniaFramework> GalriniaFramework(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaFramework> s = new List<GalriniaFramework>();
                while (rdr.Read()) {
                    GalriniaFramework r = new GalriniaFramework();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.FrameworkName = Utils.GetDBString(rdr["FrameworkName"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<GalriniaSettings>> GalriniaSettings(string sql) {
            return GalriniaSettings(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<GalriniaSettings> GalriniaSettings_X(string sql) {
            return GalriniaSettings(Utils.W(sql));
        }
        
        public static List<GalriniaSettings> GalriniaSettings(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<GalriniaSettings> s = new List<GalriniaSettings>();
                while (rdr.Read()) {
                    GalriniaSettings r = new GalriniaSettings();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.SettingsName = Utils.GetDBString(rdr["SettingsName"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<EmployeeAgent>> EmployeeAgent(string sql) {
            return EmployeeAgent(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<EmployeeAgent> EmployeeAgent_X(string sql) {
            return EmployeeAgent(Utils.W(sql));
        }
        
        /// <summary>
        /// AgentCount is read through the nullable byte helper, so the field holds a byte value or
        /// null.
        /// </summary>
        public static List<EmployeeAgent> EmployeeAgent(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<EmployeeAgent> s = new List<EmployeeAgent>();
                while (rdr.Read()) {
                    EmployeeAgent r = new EmployeeAgent();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.EmployeeFK = Utils.GetDBInt32(rdr["EmployeeFK"], 0);
                    r.AgentFK = Utils.GetDBInt32(rdr["AgentFK"], 0);
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    r.SysRef = Utils.GetDBString(rdr["SysRef"], "");
                    // AgentCount is read last, after SysRef. The order has no effect because
                    // columns are looked up by name.
                    r.AgentCount = Utils.GetDBByteNull(rdr["AgentCount"]);
                    s.Add(r);
                }
                return s;
            }
        }
        
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<EmploymentType>> EmploymentType(string sql) {
            return EmploymentType(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        public static List<EmploymentType> EmploymentType_X(string sql) {
            return EmploymentType(Utils.W(sql));
        }

        /// <summary>
        /// Follows the same null, disposal and column rules as the mappers above.
        /// </summary>
        public static List<EmploymentType> EmploymentType(SqlDataReader rdr) {
            using (rdr) {
                if ((rdr == null)) {
                    return null;
                }
                List<EmploymentType> s = new List<EmploymentType>();
                while (rdr.Read()) {
                    EmploymentType r = new EmploymentType();
                    r.EntryID = Utils.GetDBInt32(rdr["EntryID"], 0);
                    r.EmploymentTypeName = Utils.GetDBString(rdr["EmploymentTypeName"], "");
                    r.CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]);
                    r.CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]);
                    r.UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]);
                    r.UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]);
                    r.IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false);
                    r.SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0);
                    s.Add(r);
                }
                return s;
            }
        }

        /// <summary>
        /// Like the other async loaders, this moves the Utils.W call onto the thread pool and then
        /// resolves to the SchoolFeesAcademicPeriod overload that takes the reader.
        /// </summary>
        #if REPEAT // built in DTO.OnlineJobItem-BackupContact.cs
        public static async Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriod(string sql) {
            return SchoolFeesAcademicPeriod(await Task.Run(() => Utils.W(sql)));
        }
        #endif
        
        /// <summary>
        /// This is the blocking counterpart of the SchoolFeesAcademicPeriod async loader.
        /// </summary>
        public static List<SchoolFeesAcademicPeriod> SchoolFeesAcademicPeriod_X(string sql) {
            return SchoolFeesAcademicPeriod(Utils.W(sql));
        }
    }
}
