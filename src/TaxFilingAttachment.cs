using System;
using System.Linq;
using static ErpWeb.Services.MyCode.Utils;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxFilingAttachment.Mapped.cs
    [Table("tbTaxFilingAttachment", Schema = "dbo")]
    #endif
    public partial class TaxFilingAttachment
    {
        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public string _ModelName { get { return "TaxFilingAttachment"; } }
        public string _TableName { get { return "tbTaxFilingAttachment"; } }
        #endif

        public string _SelectSQL { get { return @"select ""TaxFilingAttachment"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachment"".""SysRowVersion"" AS BIGINT) AS SysRowID
,azTaxFiling.""Code""  AS _TaxFilingFK
,azTaxFilingAttachmentType.""AttachmentTypeName""  AS _AttachmentType
from ""tbTaxFilingAttachment"" ""TaxFilingAttachment""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachment"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachment"".""UpdatedBy"" 
 left join ""tbTaxFiling"" ""azTaxFiling"" on ""azTaxFiling"".""EntryID"" =""TaxFilingAttachment"".""TaxFilingFK"" 
 left join ""tbTaxFilingAttachmentType"" ""azTaxFilingAttachmentType"" on ""azTaxFilingAttachmentType"".""EntryID"" =""TaxFilingAttachment"".""AttachmentType"" 
"; } }

        static string _SearchSQL = @"select ""TaxFilingAttachment"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachment"".""SysRowVersion"" AS BIGINT) AS SysRowID
,azTaxFiling.""Code""  AS _TaxFilingFK
,azTaxFilingAttachmentType.""AttachmentTypeName""  AS _AttachmentType
from ""tbTaxFilingAttachment"" ""TaxFilingAttachment""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachment"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachment"".""UpdatedBy"" 
 left join ""tbTaxFiling"" ""azTaxFiling"" on ""azTaxFiling"".""EntryID"" =""TaxFilingAttachment"".""TaxFilingFK"" 
 left join ""tbTaxFilingAttachmentType"" ""azTaxFilingAttachmentType"" on ""azTaxFilingAttachmentType"".""EntryID"" =""TaxFilingAttachment"".""AttachmentType"" 
";

        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int TaxFilingFK { get; set; }
        public string Filename { get; set; }
        public int? FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public int? AttachmentType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif
        public string FilePath { get; set; }

        
        #region Conversions

        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("=null&", "=&").Replace("{}", "{[recursed]}").Replace("&amp;", "&");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            // Used for output formatter, where [:= character is not allowed and also {} not wanted
            return ToStringUrlParameters(withParents)
                .Replace("=null&", "=&")
                .Replace("{}", "{[recursed]}")
                .Replace("[:=", "[recurse:=")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return String.Concat(
             "=&"
            , (EntryID < 1) ? "EntryID=&amp;" : "EntryID=" + EntryID.ToString() + "&amp;"
            , (TaxFilingFK < 1) ? "" : (withParents ? "TaxFilingFK=[:=" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + "]&amp;" : "TaxFilingFK="+TaxFilingFK.ToString()+"&amp;")
            , string.IsNullOrEmpty(Filename) ? "Filename=&amp;" : "Filename="+Filename+"&amp;"
            , FileSize == null ? "FileSize=&amp;" : "FileSize="+FileSize.ToString()+"&amp;"
            , string.IsNullOrEmpty(MimeType) ? "MimeType=&amp;" : "MimeType="+MimeType+"&amp;"
            , string.IsNullOrEmpty(Notes) ? "Notes=&amp;" : "Notes="+Notes+"&amp;"
            , (AttachmentType == null) ? "" : (withParents ? "AttachmentType=[:=" + TaxFilingAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "]&amp;" : "AttachmentType="+AttachmentType.ToString()+"&amp;")
            , CreatedBy  == null ? "CreatedBy=&amp;" : "CreatedBy="+CreatedBy .ToString()+"&amp;"
            , CreatedOn  == null ? "CreatedOn=&amp;" : "CreatedOn="+CreatedOn .ToString()+"&amp;"
            , UpdatedBy  == null ? "UpdatedBy=&amp;" : "UpdatedBy="+UpdatedBy .ToString()+"&amp;"
            , UpdatedOn  == null ? "UpdatedOn=&amp;" : "UpdatedOn="+UpdatedOn .ToString()+"&amp;"
            , "Active="
            , IsDeleted.ToString()
            ,"&amp;"
            , "SysRowID="
            , SysRowVersion.ToString()
            , "&amp;"
            , string.IsNullOrEmpty(SysRef) ? "SysRef=&amp;" : "SysRef="+SysRef+"&amp;"
             ,"="
            );
        }

        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("=&", "").Replace("&amp;", "");
        }
        #endif

        #endregion Conversions

        #region Navigation

        TaxFiling taxFilingTaxFilingFK; 
        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        [InverseProperty("TaxFilingAttachmentTaxFilingFKs")]
        [ForeignKey("TaxFilingFK")]
        public virtual TaxFiling TaxFilingTaxFilingFK { get { return (TaxFilingFK >= 1) ? taxFilingTaxFilingFK = taxFilingTaxFilingFK == null ? DTO.TaxFiling_X("SELECT * FROM tbTaxFiling WHERE EntryID= " + TaxFilingFK.ToString()).FirstOrDefault() : taxFilingTaxFilingFK : null; } }
        #endif

        TaxFilingAttachmentType taxFilingAttachmentTypeAttachmentType; 
        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        [InverseProperty("TaxFilingAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual TaxFilingAttachmentType TaxFilingAttachmentTypeAttachmentType { get { return (AttachmentType != null) ? taxFilingAttachmentTypeAttachmentType = taxFilingAttachmentTypeAttachmentType == null ? DTO.TaxFilingAttachmentType_X("SELECT * FROM tbTaxFilingAttachmentType WHERE EntryID= " + AttachmentType.ToString()).FirstOrDefault() : taxFilingAttachmentTypeAttachmentType : null; } }
        #endif
        #endregion Navigation

        #region SQL


        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @pageNo={pageNo}, @pageSize={pageSize}");
        }
        #endif

        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""first"", @id={id}");
        }
        #endif

        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""last"", @id={id}");
        }
        public static string RowPrevious(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""previous"", @id={id}");
        }
        public static string RowNext(int id, string search = "")
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}, @search={valNull(search)}, @command=""next"", @id={id}");
        }
        #endif

        #endregion SQL
    }
    public partial class TaxFilingAttachment_Search
    {
        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxFilingFK_1 { get; set; }
        public int? TaxFilingFK_2 { get; set; }
        public string Filename_1 { get; set; }
        public string Filename_2 { get; set; }
        public int? FileSize_1 { get; set; }
        public int? FileSize_2 { get; set; }
        public string MimeType_1 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public int? AttachmentType_1 { get; set; }
        public int? AttachmentType_2 { get; set; }
        #endif


        string _SelectSQL = @"select ""TaxFilingAttachment"".*
,(""CreatedByJ"".""FirstName""  || ' ' || ""CreatedByJ"".""LastName"")  AS _CreatedBy
,(""UpdatedByJ"".""FirstName""  || ' ' || ""UpdatedByJ"".""LastName"")  AS _UpdatedBy
,CAST(""TaxFilingAttachment"".""SysRowVersion"" AS BIGINT) AS SysRowID
,azTaxFiling.""Code""  AS _TaxFilingFK
,azTaxFilingAttachmentType.""AttachmentTypeName""  AS _AttachmentType
from ""tbTaxFilingAttachment"" ""TaxFilingAttachment""
 left join ""vPerson"" ""CreatedByJ"" on ""CreatedByJ"".""EntryID"" =""TaxFilingAttachment"".""CreatedBy"" 
 left join ""vPerson"" ""UpdatedByJ"" on ""UpdatedByJ"".""EntryID"" =""TaxFilingAttachment"".""UpdatedBy"" 
 left join ""tbTaxFiling"" ""azTaxFiling"" on ""azTaxFiling"".""EntryID"" =""TaxFilingAttachment"".""TaxFilingFK"" 
 left join ""tbTaxFilingAttachmentType"" ""azTaxFilingAttachmentType"" on ""azTaxFilingAttachmentType"".""EntryID"" =""TaxFilingAttachment"".""AttachmentType"" 
";


        #region SQL
        #if REPEAT // built in TaxFilingAttachment.Mapped.cs
        public string Search()
        {
            return System.FormattableString.Invariant($@"exec {SysDataSP} @DataAction=""rpt_Data"", @UserEntryID={GetSessionValue(Sessions.UserEntryID)}, @SessionID={SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID))}")
                + (EntryID_1 == null ? "" : $@", @EntryID_1={valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $@", @EntryID_2={valNull(EntryID_2.ToString(), true)}")
                + (TaxFilingFK_1 == null ? "" : $@", @TaxFilingFK_1={valNull(TaxFilingFK_1.ToString(), true)}")
                + (TaxFilingFK_2 == null ? "" : $@", @TaxFilingFK_2={valNull(TaxFilingFK_2.ToString(), true)}")
                + (Filename_1 == null ? "" : $@", @Filename_1={valNull(Filename_1, false)}")
                + (FileSize_1 == null ? "" : $@", @FileSize_1={valNull(FileSize_1.ToString(), true)}")
                + (FileSize_2 == null ? "" : $@", @FileSize_2={valNull(FileSize_2.ToString(), true)}")
                + (MimeType_1 == null ? "" : $@", @MimeType_1={valNull(MimeType_1, false)}")
                + (Notes_1 == null ? "" : $@", @Notes_1={valNull(Notes_1, false)}")
                + (AttachmentType_1 == null ? "" : $@", @AttachmentType_1={valNull(AttachmentType_1.ToString(), true)}")
                + (AttachmentType_2 == null ? "" : $@", @AttachmentType_2={valNull(AttachmentType_2.ToString(), true)}")
                ;
        }
        #endif
        #endregion SQL
    }
}
