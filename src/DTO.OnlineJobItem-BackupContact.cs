using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {

        #region Help
        /// <summary>
        /// Each public method here awaits the reader V returns for the query text and hands it to a
        /// private overload of the same name, which maps each row to one record. The SELECT must
        /// return every column the mapper reads, by exact name. The reader indexer throws
        /// IndexOutOfRangeException for an absent column, even one whose NULL would be tolerated. A
        /// query with no rows yields an empty list, not null.
        /// </summary>
        public async static Task<List<OnlineJobItem>> OnlineJobItem(string SQL)
        {
            // The private overload closes and disposes this reader, so it must not be used again
            // after the call.
            SqlDataReader dr = await V(SQL);
            return OnlineJobItem(dr);
        }
        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        private static List<OnlineJobItem> OnlineJobItem(SqlDataReader dr)
        {
            List<OnlineJobItem> l = new List<OnlineJobItem>();
            while (dr.Read())
            {
                // These casts unbox and do not convert. An int column must arrive as SQL int, and
                // a bigint or smallint throws InvalidCastException. JobDate must already be text,
                // so the query has to format the date itself. NULL becomes "" or 0, so a caller
                // cannot tell a missing value from an empty string or a zero id.
                l.Add(new OnlineJobItem
                {
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    ProjectNumber = dr["ProjectNumber"] == DBNull.Value ? "" : (string)dr["ProjectNumber"],
                    Image = dr["Image"] == DBNull.Value ? "" : (string)dr["Image"],
                    JobDate = dr["JobDate"] == DBNull.Value ? "" : (string)dr["JobDate"],
                    JobItemTypeId = dr["JobItemTypeId"] == DBNull.Value ? 0 : (int)dr["JobItemTypeId"],
                    JobItemLevel = dr["JobItemLevel"] == DBNull.Value ? 0 : (int)dr["JobItemLevel"],
                    JobItemStatus = dr["JobItemStatus"] == DBNull.Value ? "" : (string)dr["JobItemStatus"],
                    ContactId = dr["ContactId"] == DBNull.Value ? 0 : (int)dr["ContactId"],
                    Title = dr["Title"] == DBNull.Value ? "" : (string)dr["Title"],
                    SubTitle = dr["SubTitle"] == DBNull.Value ? "" : (string)dr["SubTitle"],
                    Telephone = dr["Telephone"] == DBNull.Value ? "" : (string)dr["Telephone"],
                    Address = dr["Address"] == DBNull.Value ? "" : (string)dr["Address"],
                    Body = dr["Body"] == DBNull.Value ? "" : (string)dr["Body"],
                    Reference = dr["Reference"] == DBNull.Value ? 0 : (int)dr["Reference"]
                });
            }
            // The reader is closed before the list is returned, so the caller gets fully built
            // records and never touches the reader.
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public async static Task<List<OnlineJobReport>> OnlineJobReport(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return OnlineJobReport(dr);
        }
        private static List<OnlineJobReport> OnlineJobReport(SqlDataReader dr)
        {
            List<OnlineJobReport> l = new List<OnlineJobReport>();
            while (dr.Read())
            {
                // WorkComplete, CertificationRequired, DocumentationProvided and
                // IsTimeSheetContactSignature are cast with no DBNull check, so the query must
                // return them non-null. A NULL throws InvalidCastException and the exception
                // leaves this method with no list. The signature columns are read as strings and
                // must be character columns.
                l.Add(new OnlineJobReport
                {
                    EmployeeName = dr["EmployeeName"] == DBNull.Value ? "" : (string)dr["EmployeeName"],
                    Email = dr["Email"] == DBNull.Value ? "" : (string)dr["Email"],
                    SiteSpecificHealthAndSafetyDocumentEmployeeSignature = dr["SiteSpecificHealthAndSafetyDocumentEmployeeSignature"] == DBNull.Value ? "" : (string)dr["SiteSpecificHealthAndSafetyDocumentEmployeeSignature"],
                    TimeSheetEmployeeSignature = dr["TimeSheetEmployeeSignature"] == DBNull.Value ? "" : (string)dr["TimeSheetEmployeeSignature"],
                    WorkComplete = (bool)dr["WorkComplete"],
                    CertificationRequired = (bool)dr["CertificationRequired"],
                    OrderNumber = dr["OrderNumber"] == DBNull.Value ? "" : (string)dr["OrderNumber"],
                    DocumentationProvided = (bool)dr["DocumentationProvided"],
                    IsTimeSheetContactSignature = (bool)dr["IsTimeSheetContactSignature"],
                    TimeSheetContactSignature = dr["TimeSheetContactSignature"] == DBNull.Value ? "" : (string)dr["TimeSheetContactSignature"],
                    DocumentTypeId = dr["DocumentTypeId"] == DBNull.Value ? 0 : (int)dr["DocumentTypeId"],
                    TravelMinutes = dr["TravelMinutes"] == DBNull.Value ? 0 : (int)dr["TravelMinutes"],
                    WorkMinutes = dr["WorkMinutes"] == DBNull.Value ? 0 : (int)dr["WorkMinutes"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #if REPEAT // built in DTO.AgentBanking-OnlineJobReportAttachment.cs
        public async static Task<List<OnlineJobReportAttachment>> OnlineJobReportAttachment(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return OnlineJobReportAttachment(dr);
        }
        #endif
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<OnlineJobReportAttachment> OnlineJobReportAttachment(SqlDataReader dr)
        {
            List<OnlineJobReportAttachment> l = new List<OnlineJobReportAttachment>();
            while (dr.Read())
            {
                // AttachmentData is read as a string, so the column must be a character type, not
                // varbinary, or the cast throws.
                l.Add(new OnlineJobReportAttachment
                {
                    AttachmentDescription = dr["AttachmentDescription"] == DBNull.Value ? "" : (string)dr["AttachmentDescription"],
                    AttachmentData = dr["AttachmentData"] == DBNull.Value ? "" : (string)dr["AttachmentData"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        public async static Task<List<OnlineJobReportAttachmentType>> OnlineJobReportAttachmentType(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return OnlineJobReportAttachmentType(dr);
        }
        private static List<OnlineJobReportAttachmentType> OnlineJobReportAttachmentType(SqlDataReader dr)
        {
            List<OnlineJobReportAttachmentType> l = new List<OnlineJobReportAttachmentType>();
            while (dr.Read())
            {
                // A NULL Disabled maps to false, so a type with no flag stored is treated as not
                // disabled.
                l.Add(new OnlineJobReportAttachmentType
                {
                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    Description = dr["Description"] == DBNull.Value ? "" : (string)dr["Description"],
                    Disabled = dr["Disabled"] == DBNull.Value ? false : (bool)dr["Disabled"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<WorkItem>> WorkItem(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return WorkItem(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<WorkItem> WorkItem(SqlDataReader dr)
        {
            List<WorkItem> l = new List<WorkItem>();
            while (dr.Read())
            {
                // WorkItemId and TypeId have no DBNull check and must be non-null. A NULL Enabled
                // maps to false, so such an item reads as disabled. Date is read as text, so the
                // query supplies it already formatted.
                l.Add(new WorkItem
                {
                    WorkItemId = (int)dr["WorkItemId"],
                    UID = dr["UID"] == DBNull.Value ? "" : (string)dr["UID"],
                    Attachment = dr["Attachment"] == DBNull.Value ? "" : (string)dr["Attachment"],
                    TypeId = (int)dr["TypeId"],
                    Subject = dr["Subject"] == DBNull.Value ? "" : (string)dr["Subject"],
                    Body = dr["Body"] == DBNull.Value ? "" : (string)dr["Body"],
                    Date = dr["Date"] == DBNull.Value ? "" : (string)dr["Date"],
                    Enabled = dr["Enabled"] == DBNull.Value ? false : (bool)dr["Enabled"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaClient>> GalriniaClient(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaClient(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<GalriniaClient> GalriniaClient(SqlDataReader dr)
        {
            List<GalriniaClient> l = new List<GalriniaClient>();
            while (dr.Read())
            {
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaClientProject>> GalriniaClientProject(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaClientProject(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        public static List<GalriniaClientProject> GalriniaClientProject(SqlDataReader dr)
        {
            List<GalriniaClientProject> l = new List<GalriniaClientProject>();
            while (dr.Read())
            {
                // Id and PaymentLocked must be non-null. TaxRate must be a decimal or numeric
                // column, because a float column arrives as double and the unboxing cast throws.
                // Reference is read as text here but as int in OnlineJobItem, so each query must
                // return the type its own mapper expects.
                l.Add(new GalriniaClientProject
                {
                    Id = (int)dr["Id"],
                    OriginalOwner = dr["OriginalOwner"] == DBNull.Value ? 0 : (int)dr["OriginalOwner"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    ProjectLeader = dr["ProjectLeader"] == DBNull.Value ? "" : (string)dr["ProjectLeader"],
                    ProjectLeaderId = dr["ProjectLeaderId"] == DBNull.Value ? 0 : (int)dr["ProjectLeaderId"],
                    MobilePhone = dr["MobilePhone"] == DBNull.Value ? "" : (string)dr["MobilePhone"],
                    ExpirationMonth = dr["ExpirationMonth"] == DBNull.Value ? 0 : (int)dr["ExpirationMonth"],
                    ExpirationYear = dr["ExpirationYear"] == DBNull.Value ? 0 : (int)dr["ExpirationYear"],
                    PaymentLocked = (bool)dr["PaymentLocked"],
                    Prompt = dr["Prompt"] == DBNull.Value ? "" : (string)dr["Prompt"],
                    Reference = dr["Reference"] == DBNull.Value ? "" : (string)dr["Reference"],
                    TaxRate = dr["TaxRate"] == DBNull.Value ? 0 : (decimal)dr["TaxRate"],
                    SmallAdd = dr["SmallAdd"] == DBNull.Value ? "" : (string)dr["SmallAdd"],
                    Address = dr["Address"] == DBNull.Value ? "" : (string)dr["Address"],
                    Location = dr["Location"] == DBNull.Value ? "" : (string)dr["Location"],
                    State = dr["State"] == DBNull.Value ? "" : (string)dr["State"],
                    PostCode = dr["PostCode"] == DBNull.Value ? "" : (string)dr["PostCode"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaClientProjectFramework>> GalriniaClientProjectFramework(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaClientProjectFramework(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<GalriniaClientProjectFramework> GalriniaClientProjectFramework(SqlDataReader dr)
        {
            List<GalriniaClientProjectFramework> l = new List<GalriniaClientProjectFramework>();
            while (dr.Read())
            {
                // FrameworkId must be non-null; only FrameworkName falls back to "".
                l.Add(new GalriniaClientProjectFramework
                {
                    FrameworkId = (int)dr["FrameworkId"],
                    FrameworkName = dr["FrameworkName"] == DBNull.Value ? "" : (string)dr["FrameworkName"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaClientProjectSettings>> GalriniaClientProjectSettings(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaClientProjectSettings(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<GalriniaClientProjectSettings> GalriniaClientProjectSettings(SqlDataReader dr)
        {
            List<GalriniaClientProjectSettings> l = new List<GalriniaClientProjectSettings>();
            while (dr.Read())
            {
                // Id and PaymentLocked must be non-null here. GalriniaSettings reads the same names but
                // falls back to 0 and false.
                l.Add(new GalriniaClientProjectSettings
                {
                    Id = (int)dr["Id"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    AccessToken = dr["AccessToken"] == DBNull.Value ? "" : (string)dr["AccessToken"],
                    MobilePhone = dr["MobilePhone"] == DBNull.Value ? "" : (string)dr["MobilePhone"],
                    Address = dr["Address"] == DBNull.Value ? "" : (string)dr["Address"],
                    Location = dr["Location"] == DBNull.Value ? "" : (string)dr["Location"],
                    State = dr["State"] == DBNull.Value ? "" : (string)dr["State"],
                    PostCode = dr["PostCode"] == DBNull.Value ? "" : (string)dr["PostCode"],
                    PaymentLocked = (bool)dr["PaymentLocked"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaFramework>> GalriniaFramework(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaFramework(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<GalriniaFramework> GalriniaFramework(SqlDataReader dr)
        {
            List<GalriniaFramework> l = new List<GalriniaFramework>();
            while (dr.Read())
            {
                // Id must be non-null; the NULL fallback covers only Name.
                l.Add(new GalriniaFramework
                { 
                    Id = (int)dr["Id"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<GalriniaSettings>> GalriniaSettings(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return GalriniaSettings(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        public static List<GalriniaSettings> GalriniaSettings(SqlDataReader dr)
        {
            List<GalriniaSettings> l = new List<GalriniaSettings>();
            while (dr.Read())
            {
                // Every column here tolerates NULL. TaxRate falls back to 0.0m, and a stored NULL
                // expiration shows up as month 0 and year 0.
                l.Add(new GalriniaSettings
                {
                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    AccessToken = dr["AccessToken"] == DBNull.Value ? "" : (string)dr["AccessToken"],
                    ClientName = dr["ClientName"] == DBNull.Value ? "" : (string)dr["ClientName"],
                    MobilePhone = dr["MobilePhone"] == DBNull.Value ? "" : (string)dr["MobilePhone"],
                    Address = dr["Address"] == DBNull.Value ? "" : (string)dr["Address"],
                    Location = dr["Location"] == DBNull.Value ? "" : (string)dr["Location"],
                    State = dr["State"] == DBNull.Value ? "" : (string)dr["State"],
                    PostCode = dr["PostCode"] == DBNull.Value ? "" : (string)dr["PostCode"],
                    TaxRate = dr["TaxRate"] == DBNull.Value ? 0.0m : (decimal)dr["TaxRate"],
                    PaymentLocked = dr["PaymentLocked"] == DBNull.Value ? false : (bool)dr["PaymentLocked"],
                    ExpirationMonth = dr["ExpirationMonth"] == DBNull.Value ? 0 : (int)dr["ExpirationMonth"],
                    ExpirationYear = dr["ExpirationYear"] == DBNull.Value ? 0 : (int)dr["ExpirationYear"],
                    AppMsg = dr["AppMsg"] == DBNull.Value ? "" : (string)dr["AppMsg"],
                    AppLogo = dr["AppLogo"] == DBNull.Value ? "" : (string)dr["AppLogo"],
                    AppAbn = dr["AppAbn"] == DBNull.Value ? "" : (string)dr["AppAbn"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<EmployeeAgent>> EmployeeAgent(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return EmployeeAgent(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        public static List<EmployeeAgent> EmployeeAgent(SqlDataReader dr)
        {
            List<EmployeeAgent> l = new List<EmployeeAgent>();
            while (dr.Read())
            {
                // Sentinels stand in for NULL: Guid.Empty for PasswordHashGuid and
                // DateTime.MinValue for LastLogin. A caller looking for a missing login time must
                // compare with DateTime.MinValue rather than null. PasswordHashGuid must be a
                // uniqueidentifier column and LastLogin a date/time column, while Sum and Pin are
                // read as text.
                l.Add(new EmployeeAgent { 

                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    FirstName = dr["FirstName"] == DBNull.Value ? "" : (string)dr["FirstName"],
                    Locked = dr["Locked"] == DBNull.Value ? false : (bool)dr["Locked"],
                    AccessCentre = dr["AccessCentre"] == DBNull.Value ? false : (bool)dr["AccessCentre"],
                    Email = dr["Email"] == DBNull.Value ? "" : (string)dr["Email"],
                    PasswordHashGuid = dr["PasswordHashGuid"] == DBNull.Value ? Guid.Empty : (Guid)dr["PasswordHashGuid"],
                    PasswordHashString = dr["PasswordHashString"] == DBNull.Value ? "" : (string)dr["PasswordHashString"],
                    Archived = dr["Archived"] == DBNull.Value ? false : (bool)dr["Archived"],
                    Progress = dr["Progress"] == DBNull.Value ? 0 : (int)dr["Progress"],
                    Username = dr["Username"] == DBNull.Value ? "" : (string)dr["Username"],
                    Pin = dr["Pin"] == DBNull.Value ? "" : (string)dr["Pin"],
                    EmployeeAgentType = dr["EmployeeAgentType"] == DBNull.Value ? 0 : (int)dr["EmployeeAgentType"],
                    BillingAddress = dr["BillingAddress"] == DBNull.Value ? "" : (string)dr["BillingAddress"],
                    BillingLocation = dr["BillingLocation"] == DBNull.Value ? "" : (string)dr["BillingLocation"],
                    BillingState = dr["BillingState"] == DBNull.Value ? "" : (string)dr["BillingState"],
                    BillingPostCode = dr["BillingPostCode"] == DBNull.Value ? "" : (string)dr["BillingPostCode"],
                    OrganisationChartParent = dr["OrganisationChartParent"] == DBNull.Value ? 0 : (int)dr["OrganisationChartParent"],
                    Payroll = dr["Payroll"] == DBNull.Value ? "" : (string)dr["Payroll"],
                    AmexPhotoB64 = dr["AmexPhotoB64"] == DBNull.Value ? "" : (string)dr["AmexPhotoB64"],
                    AmexQrCodeB64 = dr["AmexQrCodeB64"] == DBNull.Value ? "" : (string)dr["AmexQrCodeB64"],
                    AmexBarcodeB64 = dr["AmexBarcodeB64"] == DBNull.Value ? "" : (string)dr["AmexBarcodeB64"],
                    TimeClockIp = dr["TimeClockIp"] == DBNull.Value ? "" : (string)dr["TimeClockIp"],
                    Title = dr["Title"] == DBNull.Value ? "" : (string)dr["Title"],
                    SubTitle = dr["SubTitle"] == DBNull.Value ? "" : (string)dr["SubTitle"],
                    Image = dr["Image"] == DBNull.Value ? "" : (string)dr["Image"],
                    LastLogin = dr["LastLogin"] == DBNull.Value ? DateTime.MinValue : (DateTime)dr["LastLogin"],
                    Sum = dr["Sum"] == DBNull.Value ? "" : (string)dr["Sum"],
                    AutoOverheads = dr["AutoOverheads"] == DBNull.Value ? false : (bool)dr["AutoOverheads"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<EmploymentType>> EmploymentType(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return EmploymentType(dr);
        }
        #if REPEAT // built in DTO.OnlineJobReportAttachment-SchoolFeesAcademicPeriod.cs
        private static List<EmploymentType> EmploymentType(SqlDataReader dr)
        {
            List<EmploymentType> l = new List<EmploymentType>();
            while (dr.Read())
            {
                // As with attachment types, a NULL Disabled counts as not disabled.
                l.Add(new EmploymentType
                {
                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    Disabled = dr["Disabled"] == DBNull.Value ? false : (bool)dr["Disabled"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        public async static Task<List<SchoolFeesAcademicPeriod>> SchoolFeesAcademicPeriod(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return SchoolFeesAcademicPeriod(dr);
        }
        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        private static List<SchoolFeesAcademicPeriod> SchoolFeesAcademicPeriod(SqlDataReader dr)
        {
            List<SchoolFeesAcademicPeriod> l = new List<SchoolFeesAcademicPeriod>();
            while (dr.Read())
            {
                // NULL Active and Archived both map to false, so a period with neither flag stored
                // reads as inactive and not archived.
                l.Add(new SchoolFeesAcademicPeriod { 
                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    Active = dr["Active"] == DBNull.Value ? false : (bool)dr["Active"],
                    Archived = dr["Archived"] == DBNull.Value ? false : (bool)dr["Archived"],
                    Body = dr["Body"] == DBNull.Value ? "" : (string)dr["Body"],
                    Prompt = dr["Prompt"] == DBNull.Value ? "" : (string)dr["Prompt"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        public async static Task<List<BackupCall>> BackupCall(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return BackupCall(dr);
        }
        private static List<BackupCall> BackupCall(SqlDataReader dr)
        {
            List<BackupCall> l = new List<BackupCall>();
            while (dr.Read())
            {
                l.Add(new BackupCall
                {
                    Id = dr["Id"] == DBNull.Value ? 0 : (int)dr["Id"],
                    CallCenterId = dr["CallCenterId"] == DBNull.Value ? 0 : (int)dr["CallCenterId"],
                    Name = dr["Name"] == DBNull.Value ? "" : (string)dr["Name"],
                    BackupCallContactList = dr["BackupCallContactList"] == DBNull.Value ? new List<BackupContact> { } : JsonConvert.DeserializeObject<List<BackupContact>>((string)dr["BackupCallContactList"])
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #if REPEAT // built in DTO.SchoolFeesAcademicPeriod-WsSynenexCppApi.cs
        public async static Task<List<BackupContact>> BackupContact(string SQL)
        {
            SqlDataReader dr = await V(SQL);
            return BackupContact(dr);
        }
        private static List<BackupContact> BackupContact(SqlDataReader dr)
        {
            List<BackupContact> l = new List<BackupContact>();
            while (dr.Read())
            {
                // Rows keep the order the query returns, because nothing here sorts by SortOrder.
                // A NULL SortOrder becomes 0 and ties with contacts stored as 0.
                l.Add(new BackupContact
                {
                    PersonId = dr["PersonId"] == DBNull.Value ? 0 : (int)dr["PersonId"],
                    SortOrder = dr["SortOrder"] == DBNull.Value ? 0 : (int)dr["SortOrder"]
                });
            }
            dr.Close();
            dr.Dispose();
            return l;
        }
        #endif

        #endregion
    }
}
