using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Qualification Attachment Search Model (Database target name: QualificationAttachment)
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class QualificationAttachment_Search
    {
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int?           EntryID_1             {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "QualificationFK")]
        public int?           QualificationFK_1     {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string         Filename_1            {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        public int?           FileSize_1            {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string         MimeType_1            {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string         Notes_1               {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        public int?           AttachmentType_1      {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?           EntryID_2             {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "QualificationFK")]
        [GenericCompare(CompareToPropertyName = "QualificationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?           QualificationFK_2     {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(250)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Filename")]
        public string         Filename_2            {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FileSize")]
        [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?           FileSize_2            {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "MimeType")]
        public string         MimeType_2            {get; set;}
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        public string         Notes_2               {get; set;}
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AttachmentType")]
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int?           AttachmentType_2      {get; set;}

        string         _sysDataSP               = "Qualification.qualificationattachment_search";
        public  string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in QualificationAttachment.cs
        public string Search()
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
         + ( EntryID_1.HasValue ? ", @EntryID_1 =" + Utils.valNull(EntryID_1.ToString()) : "" ) + ( EntryID_2.HasValue ? ", @EntryID_2 =" + Utils.valNull(EntryID_2.ToString()) : "" )  + ( QualificationFK_1.HasValue ? ", @QualificationFK_1 =" + Utils.valNull(QualificationFK_1.ToString()) : "" ) + ( QualificationFK_2.HasValue ? ", @QualificationFK_2 =" + Utils.valNull(QualificationFK_2.ToString()) : "" ) + ( Filename_1 != null   ? ", @Filename_1 ="        + Utils.valNull(Filename_1.ToString(), false ) : "" ) + ( FileSize_1.HasValue ? ", @FileSize_1 ="        + Utils.valNull(FileSize_1.ToString())        : "" ) + ( FileSize_2.HasValue ? ", @FileSize_2 ="        + Utils.valNull(FileSize_2.ToString())        : "" ) + ( MimeType_1 != null   ? ", @MimeType_1 ="        + Utils.valNull(MimeType_1.ToString(), false ) : "" ) + ( Notes_1 != null   ? ", @Notes_1 ="        + Utils.valNull(Notes_1.ToString(), false ) : "" ) + ( AttachmentType_1.HasValue ? ", @AttachmentType_1 ="        + Utils.valNull(AttachmentType_1.ToString())        : "" ) + ( AttachmentType_2.HasValue ? ", @AttachmentType_2 ="        + Utils.valNull(AttachmentType_2.ToString())        : "" )  
            ;
        }
        #endif
    }
}
