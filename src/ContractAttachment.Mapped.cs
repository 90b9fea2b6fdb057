using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;



namespace ErpWeb.Services.Models {
[Table("tbContractAttachment", Schema = "dbo")]
public partial class ContractAttachment 
{
    public ContractAttachment()
    {
    }



// ******************************
// *** GENERATED PROPERTIES
// ******************************



    
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    [Display(Name="Id")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int EntryID { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [ForeignKey("ContractContractFK")]
    [Required]
    [Display(Name="Contract")]
    public int ContractFK { get; set; }
    
    [DataType(DataType.MultilineText)]
    [Required]
    [MaxLength(250)]
    [Display(Name="Filename")]
    public string Filename { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name="File Size")]
    public Nullable<int> FileSize { get; set; }
    
    [MaxLength(150)]
    [Display(Name="Mime Type")]
    public string MimeType { get; set; }
    
    [MaxLength(50)]
    [Display(Name="Notes")]
    public string Notes { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name="Attachment Type")]
    public Nullable<int> AttachmentType { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name="Created By")]
    public Nullable<int> CreatedBy { get; set; }
    
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    [Display(Name="Created On")]
    public Nullable<System.DateTime> CreatedOn { get; set; }
    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name="Updated By")]
    public Nullable<int> UpdatedBy { get; set; }
    
    [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
    [DataType(DataType.Date)]
    [Display(Name="Updated On")]
    public Nullable<System.DateTime> UpdatedOn { get; set; }
    
    [Display(Name="Deleted?")]
    [Required]
    public bool IsDeleted { get; set; }

    [HiddenInput]
    [Display(Name = "Sys Row Version")]
    public long SysRowVersion { get; set; }
    
    [MaxLength(150)]
    [Display(Name="Sys Ref")]
    public string SysRef { get; set; }
    
    
    // base64 data field for file upload
    public string Base64Data { get; set; }

    
    public string _ModelName { get { return "ContractAttachment"; } }
    public string _TableName { get { return "tbContractAttachment"; } }
    public string _SelectSQL { get { return "SELECT * FROM tbContractAttachment"; } }




    public override string ToString()
    {
        return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
    }
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("\"", "\\\"").Replace("\r\n", "\\r\\n").Replace("\n", "\\n");
    }
    public string ToStringUrlParameters(bool withParents = false)
    {
        return "{"
            + (EntryID < 1 ? "" : "\"EntryID\":" + EntryID   + ",")
            + (ContractFK < 1 ? "" : (withParents ? "\"Contract\":{" + ContractContractFK.ToStringUrlParameters(withParents) + "}," : "\"Contract\":" + ContractFK   + ","))
            + (string.IsNullOrEmpty(Filename) ? "" : "\"Filename\":\"" + Filename + "\",")
            + (FileSize == null ? "" : "\"FileSize\":" + FileSize   + ",")
            + (string.IsNullOrEmpty(MimeType) ? "" : "\"MimeType\":\"" + MimeType + "\",")
            + (string.IsNullOrEmpty(Notes) ? "" : "\"Notes\":\"" + Notes + "\",")
            + (AttachmentType == null ? "" : (withParents ? "\"ContractAttachmentType\":{" + ContractAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}," : "\"ContractAttachmentType\":" + AttachmentType   + ","))
            + (CreatedBy == null ? "" : "\"CreatedBy\":" + CreatedBy   + ",")
            + (CreatedOn == null ? "" : "\"CreatedOn\":\"" + CreatedOn + "\",")
            + (UpdatedBy == null ? "" : "\"UpdatedBy\":" + UpdatedBy   + ",")
            + (UpdatedOn == null ? "" : "\"UpdatedOn\":\"" + UpdatedOn + "\",")
            + @"""IsDeleted"":"
            + IsDeleted
            + @","
            + @"""SysRowVersion"":"
            + SysRowVersion
            + ","
            + (string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":\"" + SysRef + "\",")
            + "}";
    }
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
    }








// ******************************
// *** GENERATED PARENTS
// ******************************

#if REPEAT // built in ContractAttachment.cs
[ForeignKey("ContractFK")]
[InverseProperty("ContractAttachmentContractFKs")]
public virtual Contract ContractContractFK
{
    get { return ContractFK > 0 ? _contractContractFK ?? (_contractContractFK = DTO.Contract_X("SELECT * FROM tbContract WHERE EntryID=" + ContractFK).FirstOrDefault() ) : null; }
}
#endif
    private Contract _contractContractFK { get; set; }


#if REPEAT // built in ContractAttachment.cs
[ForeignKey("AttachmentType")]
[InverseProperty("ContractAttachmentAttachmentTypes")]
public virtual ContractAttachmentType ContractAttachmentTypeAttachmentType
{
    get { return AttachmentType.HasValue ? _contractAttachmentTypeAttachmentType ?? (_contractAttachmentTypeAttachmentType = DTO.ContractAttachmentType_X("SELECT * FROM tbContractAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault() ) : null; }
}
#endif
    private ContractAttachmentType _contractAttachmentTypeAttachmentType { get; set; }





    
// ******************************
// *** GENERATED CRUD METHODS (static)
// ******************************
private static string sysDataSP = "CLIENTUTILS_Get_Data";

public static string SysDataSP { 
    private get { return sysDataSP; }
    set { sysDataSP = value; }
}

public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
{
    return "EXEC " + sysDataSP
        + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
        + ", @Condition = " + Utils.valNull(search)
        + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture)
        + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
}
public static string RowFirst(int id, string search = "" )
{
    return "EXEC " + sysDataSP
        + " @UserFK = "    + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
        + ", @Condition = " + Utils.valNull(search) 
        + ", @RowFirst = "  + id.ToString(CultureInfo.InvariantCulture);
}
public static string RowLast(int id, string search = "" )
{
    return "EXEC " + sysDataSP
        + " @UserFK = "    + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
        + ", @Condition = "  + Utils.valNull(search)
        + ", @RowLast = "   + id.ToString(CultureInfo.InvariantCulture); 
}
public static string RowPrevious(int id, string search = "" )
{
    return "EXEC " + sysDataSP
        + " @UserFK = "        + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = "     + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
        + ", @Condition = "     + Utils.valNull(search) 
        + ", @RowPrevious = "   + id.ToString(CultureInfo.InvariantCulture); 
}
public static string RowNext(int id, string search = "" )
{
    return "EXEC " + sysDataSP
        + " @UserFK = "    + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = "    + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
        + ", @Condition = " + Utils.valNull(search) 
        + ", @RowNext = "  + id.ToString(CultureInfo.InvariantCulture); 
}



}
}

namespace ErpWeb.Services.Models {
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class ContractAttachment_Search
{

// ******************************
// *** GENERATED SEARCH PROPERTIES
// ******************************

    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="EntryID")]
    public Nullable<int> EntryID_1 { get; set; }  
    
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="ContractFK")]
    public Nullable<int> ContractFK_1 { get; set; }  
    
    [MaxLength(250)]
    [Display(Name="Filename")]
    public string Filename_1 { get; set; }  
    
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="FileSize")]
    public Nullable<int> FileSize_1 { get; set; }  
    
    [MaxLength(150)]
    [Display(Name="MimeType")]
    public string MimeType_1 { get; set; }  
    
    [MaxLength(50)]
    [Display(Name="Notes")]
    public string Notes_1 { get; set; }  
    
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="AttachmentType")]
    public Nullable<int> AttachmentType_1 { get; set; }  
    
    [GenericCompare(CompareToPropertyName = "EntryID_1"
        , ErrorMessage = "End value must be greater than or equal to start value"
        , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
    )]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="EntryID")]
    public Nullable<int> EntryID_2 { get; set; }  
    
    [GenericCompare(CompareToPropertyName = "ContractFK_1"
        , ErrorMessage = "End value must be greater than or equal to start value"
        , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
    )]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="ContractFK")]
    public Nullable<int> ContractFK_2 { get; set; }  
    
    [MaxLength(250)]
    [Display(Name="Filename")]
    public string Filename_2 { get; set; }  
    
    [GenericCompare(CompareToPropertyName = "FileSize_1"
        , ErrorMessage = "End value must be greater than or equal to start value"
        , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
    )]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="FileSize")]
    public Nullable<int> FileSize_2 { get; set; }  
    
    [MaxLength(150)]
    [Display(Name="MimeType")]
    public string MimeType_2 { get; set; }  
    
    [MaxLength(50)]
    [Display(Name="Notes")]
    public string Notes_2 { get; set; }  
    
    [GenericCompare(CompareToPropertyName = "AttachmentType_1"
        , ErrorMessage = "End value must be greater than or equal to start value"
        , OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual
    )]
    [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [Display(Name="AttachmentType")]
    public Nullable<int> AttachmentType_2 { get; set; }  
    

    
private string sysDataSP = "CLIENTUTILS_Get_Data";
public string SysDataSP { 
    private get { return sysDataSP; }
    set { sysDataSP = value; }
}

#if REPEAT // built in ContractAttachment.cs
public string Search() {
    return "EXEC " + sysDataSP
        + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)
        + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
        + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
        + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
        + (ContractFK_1 == null ? "" : ", @ContractFK_1 = " + Utils.valNull(ContractFK_1.ToString(), true))
        + (ContractFK_2 == null ? "" : ", @ContractFK_2 = " + Utils.valNull(ContractFK_2.ToString(), true))
        + (Filename_1 == null ? "" : ", @Filename_1 = " + Utils.valNull(Filename_1))
        + (FileSize_1 == null ? "" : ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true))
        + (FileSize_2 == null ? "" : ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true))
        + (MimeType_1 == null ? "" : ", @MimeType_1 = " + Utils.valNull(MimeType_1))
        + (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1))
        + (AttachmentType_1 == null ? "" : ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true))
        + (AttachmentType_2 == null ? "" : ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true))
        ;
}
#endif






}
}
