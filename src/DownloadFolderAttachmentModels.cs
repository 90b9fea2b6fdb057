using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DownloadFolderAttachment_Search
    {
        string _SysDataSP = "DataSpDevMasterSearch";
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } // int

        [Display(Name = "DownloadFolderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DownloadFolderFK_1 { get; set; } // int

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_1 { get; set; } // nvarchar(250)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        public int? FileSize_1 { get; set; } // int

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_1 { get; set; } // nvarchar(150)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        public int? AttachmentType_1 { get; set; } // int

        [MaxLength(4000)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; } // nvarchar(4000)

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; } // int

        [Display(Name = "DownloadFolderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DownloadFolderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DownloadFolderFK_2 { get; set; } // int

        [MaxLength(250)]
        [Display(Name = "Filename")]
        public string Filename_2 { get; set; } // nvarchar(250)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? FileSize_2 { get; set; } // int

        [MaxLength(150)]
        [Display(Name = "MimeType")]
        public string MimeType_2 { get; set; } // nvarchar(150)

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AttachmentType_2 { get; set; } // int

        [MaxLength(4000)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; } // nvarchar(4000)

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP + " \r\n";
            SQL += "      @UserFK            = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + " \r\n";
            SQL += "     ,@SessionID         = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + " \r\n";
            SQL += EntryID_1 == null ? "" : "      ,@EntryID_1          = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + " \r\n";
            SQL += EntryID_2 == null ? "" : "      ,@EntryID_2          = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + " \r\n";
            SQL += DownloadFolderFK_1 == null ? "" : "      ,@DownloadFolderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DownloadFolderFK_1.ToString(), true) + " \r\n";
            SQL += DownloadFolderFK_2 == null ? "" : "      ,@DownloadFolderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DownloadFolderFK_2.ToString(), true) + " \r\n";
            SQL += Filename_1 == null ? "" : "      ,@Filename_1         = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) + " \r\n";
            SQL += FileSize_1 == null ? "" : "      ,@FileSize_1         = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) + " \r\n";
            SQL += FileSize_2 == null ? "" : "      ,@FileSize_2         = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) + " \r\n";
            SQL += MimeType_1 == null ? "" : "      ,@MimeType_1         = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) + " \r\n";
            SQL += AttachmentType_1 == null ? "" : "      ,@AttachmentType_1   = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) + " \r\n";
            SQL += AttachmentType_2 == null ? "" : "      ,@AttachmentType_2   = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) + " \r\n";
            return SQL;
        }
    }

    [Table("tbDownloadFolderAttachmentType", Schema = "dbo")]
    public partial class DownloadFolderAttachmentType
    {
        public string _ModelName
        {
            get { return "DownloadFolderAttachmentType"; }
        }

        public string _TableName
        {
            get { return "tbDownloadFolderAttachmentType"; }
        }

        public string _SelectSQL
        {
            get { return @"SELECT  tb.[EntryID]
								,tb.[DocumentDownloadAttachmentTypeName]
								,tb.[IsRequired]
								,tb.[CreatedBy]
								,tb.[CreatedOn]
								,tb.[UpdatedBy]
								,tb.[UpdatedOn]
								,tb.[IsDeleted]
								,tb.[SysRowVersion]
								 FROM tbDownloadFolderAttachmentType tb   "; }
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; } // int

        [Display(Name = "Document Download Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public string DocumentDownloadAttachmentTypeName { get; set; } // nvarchar(150)

        [Display(Name = "Required?")]
        [Required]
        public bool IsRequired { get; set; } // bit

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; } // int

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; } // datetime

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; } // int

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; } // datetime

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; } // bit

        [HiddenInput()]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; } // timestamp (Default: '0x')

        #if REPEAT // built in DownloadFolderAttachmentType.cs
        public override string ToString()
        {
            string jsonString = ToStringUrlParameters().Replace("\"", "'").Replace("{DownloadFolderAttachmentType}", "");
            return jsonString.Replace("}", "");
        }
        #endif

        #if REPEAT // built in DownloadFolderAttachmentType.cs
        public string ToStringJson(bool withParents = true)
        {
            string jsonString = ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{DownloadFolderAttachmentType}", "").Replace("<BR>", "").Replace("{", "").Replace("* /", "*/");
            return jsonString;
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            var jsonString = "{DownloadFolderAttachmentType}"
                            + "{EntryID:" + ((EntryID >= 1) ? EntryID.ToString() + "}" : "null}")
                            + (string.IsNullOrEmpty(DocumentDownloadAttachmentTypeName) ? "{DocumentDownloadAttachmentTypeName:null}" : "{DocumentDownloadAttachmentTypeName:\"" + DocumentDownloadAttachmentTypeName + "\"}")
                            + "{IsRequired:" + IsRequired + "}"
                            + "{CreatedBy:" + ((CreatedBy.HasValue)?CreatedBy.ToString() + "}" : "null}")
                            + "{CreatedOn:" + ((CreatedOn.HasValue) ? CreatedOn.ToString() + "}" : "null}")
                            + "{UpdatedBy:" + ((UpdatedBy.HasValue) ? UpdatedBy.ToString() + "}" : "null}")
                            + "{UpdatedOn:" + ((UpdatedOn.HasValue) ? UpdatedOn.ToString() + "}" : "null}")
                            + "{IsDeleted:" + IsDeleted + "}"
                            + "{SysRowVersion:" + SysRowVersion + "}";
            return jsonString;
        }

        public string ToStringUrl()
        {
            string jsonString = ToStringUrlParameters().Replace("{DownloadFolderAttachmentType}", "").Replace(":null}", "").Replace("}", "");
            return jsonString;
        }

        public async virtual System.Threading.Tasks.Task<ICollection<DownloadFolderAttachment>> DownloadFolderAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && !(sqlFilter.Trim().ToLower().StartsWith("where")))
            {
                sqlFilter = " WHERE " + sqlFilter;
            }

            var DownloadFolderAttachmentAttachmentTypes = await DTO.DownloadFolderAttachment(_SelectSQL + " WHERE INNER JOIN tbDownloadFolderAttachment tb ON " + this.EntryID + sqlFilter + " ORDER BY tb.EntryID ");
            return DownloadFolderAttachmentAttachmentTypes;
        }

        static string _SysDataSP = "DataSpDevMaster";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP +
                        " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                        "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@Search = " + Utils.valNull(search) + ", " +
                        "@PageNumber = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
                        "@RowspPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return SQL;
        }

        public static string RowFirst(int id, string search = "")
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP +
                        " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                        "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@Search = " + Utils.valNull(search) + ", " +
                        "@Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return SQL;
        }

        public static string RowLast(int id, string search = "")
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP +
                        " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                        "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@Search = " + Utils.valNull(search) + ", " +
                        "@Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return SQL;
        }

        public static string RowPrevious(int id, string search = "")
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP +
                        " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                        "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@Search = " + Utils.valNull(search) + ", " +
                        "@Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return SQL;
        }

        public static string RowNext(int id, string search = "")
        {
            string SQL = "/*" + SysDataSP + "*/ EXEC " + SysDataSP +
                        " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                        "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                        "@Search = " + Utils.valNull(search) + ", " +
                        "@Id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return SQL;
        }
    }
}
