using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    [Table("tbQualificationVerificationAttachmentType", Schema = "dbo")]
    public partial class QualificationVerificationAttachmentType
    {
        private int _EntryID;
        private string _QualificationVerificationAttachmentTypeName;
        private bool _IsRequired;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        private static string SysDataSP { get; set; } = "proc_SysDATA_";
        #endif

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public string _ModelName => @"QualificationVerificationAttachmentType";
        #endif

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public string _TableName => @"tbQualificationVerificationAttachmentType";
        #endif

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public string _SelectSQL => @"SELECT [EntryID], [QualificationVerificationAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].tbQualificationVerificationAttachmentType";
        #endif

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(",", "").Replace("%20", " ").Replace(@"%2F", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "").Replace("%20", " ")
                .Replace(@"%22", @"""")
                .Replace("&", ",")
                .Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"" +
                $"{(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")}" +
                $"{(string.IsNullOrEmpty(QualificationVerificationAttachmentTypeName) ? "" : "&QualificationVerificationAttachmentTypeName=" + QualificationVerificationAttachmentTypeName + "")}" +
                $"&IsRequired={IsRequired}" +
                $"{(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")}" +
                $"{(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")}" +
                $"{(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")}" +
                $"{(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")}" +
                $"&IsDeleted={IsDeleted}" +
                $"&SysRowVersion={SysRowVersion}" +
                $""        ;
        }

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("%22", "");
        }
        #endif

        #if REPEAT // built in QualificationVerificationAttachmentType.Mapped.cs
        public virtual async Task<ICollection<QualificationVerificationAttachment>> QualificationVerificationAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.QualificationVerificationAttachment_X($"{_getAttachmentTypeID}={EntryID.ToString()}")
                : DTO.QualificationVerificationAttachment_X($"{_getAttachmentTypeID}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
    public partial class QualificationVerificationAttachmentType_Search
    {
        private int? _EntryID_1;
        private string _QualificationVerificationAttachmentTypeName_1;
        private bool? _IsRequired_1;
        private int? _CreatedBy_1;
        private string _CreatedOn_1;
        private bool? _IsDeleted_1;
        private string _SysDataSP = "proc_SysDATA_";
        public QualificationVerificationAttachmentType_Search()
        {

        }
        #if REPEAT // built in QualificationVerificationAttachmentType_Search.cs
        public string Search()
        {
            return $"EXEC {SysDataSP}QualificationVerificationAttachmentType_ALL" +
                $" @CurrentUserLoginID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $"{(!EntryID_1.HasValue ? "" : $",@EntryID_1={ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")}" +
                $"{(!EntryID_2.HasValue ? "" : $",@EntryID_2={ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")}" +
                $"{(QualificationVerificationAttachmentTypeName_1 == null ? "" : $",@QualificationVerificationAttachmentType_1={ErpWeb.Services.MyCode.Utils.valNull(QualificationVerificationAttachmentTypeName_1, false)}")}" +
                $"{(!IsRequired_1.HasValue ? "" : $",@IsRequired_1={ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)}")}" +
                $""            ;
        }
        #endif
    }
}
