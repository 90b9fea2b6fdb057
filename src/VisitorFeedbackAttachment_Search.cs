using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class VisitorFeedbackAttachment_Search
    {
        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public VisitorFeedbackAttachment_Search() { }
        #endif
        

        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public string SysDataSP { private get; set; } = "pr_VisitorFeedbackAttachment_SysData";
        #endif


        #region Local Database Fields


        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        public Int32? EntryID_1 { get; set; }


        [Display(Name = "VisitorFeedbackFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        public Int32? VisitorFeedbackFK_1 { get; set; }


        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_1 { get; set; }


        [Display(Name = "FileSize")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        public Int32? FileSize_1 { get; set; }


        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_1 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_1 { get; set; }


        [Display(Name = "AttachmentType")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        public Int32? AttachmentType_1 { get; set; }




        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }


        [Display(Name = "VisitorFeedbackFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        [GenericCompare(CompareToPropertyName = "VisitorFeedbackFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? VisitorFeedbackFK_2 { get; set; }


        [Display(Name = "Filename")]
        [MaxLength(250)]
        public String Filename_2 { get; set; }


        [Display(Name = "FileSize")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        [GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? FileSize_2 { get; set; }


        [Display(Name = "MimeType")]
        [MaxLength(150)]
        public String MimeType_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(150)]
        public String Notes_2 { get; set; }


        [Display(Name = "AttachmentType")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]   //none of these values can be negative
        [GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? AttachmentType_2 { get; set; }

        #endregion


        //USED FOR LIST / SEARCH VIEWS, WHERE SPs ARE CALLED TO RETURN SETS
        #region SPFilters
        #if REPEAT // built in VisitorFeedbackAttachment.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionFK = " + Utils.GetSessionValue(Sessions.SessionID) + 
                ( EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "" ) + 
                ( EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "" ) + 
                ( VisitorFeedbackFK_1.HasValue ? ", @VisitorFeedbackFK_1 = " + Utils.valNull(VisitorFeedbackFK_1.ToString(), true) : "" ) + 
                ( VisitorFeedbackFK_2.HasValue ? ", @VisitorFeedbackFK_2 = " + Utils.valNull(VisitorFeedbackFK_2.ToString(), true) : "" ) + 
                ( Filename_1 != null ? ", @Filename_1 = " + Utils.valNull(Filename_1) : "" ) + 
                ( FileSize_1.HasValue ? ", @FileSize_1 = " + Utils.valNull(FileSize_1.ToString(), true) : "" ) + 
                ( FileSize_2.HasValue ? ", @FileSize_2 = " + Utils.valNull(FileSize_2.ToString(), true) : "" ) + 
                ( MimeType_1 != null ? ", @MimeType_1 = " + Utils.valNull(MimeType_1) : "" ) + 
                ( Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1) : "" ) + 
                ( AttachmentType_1.HasValue ? ", @AttachmentType_1 = " + Utils.valNull(AttachmentType_1.ToString(), true) : "" ) + 
                ( AttachmentType_2.HasValue ? ", @AttachmentType_2 = " + Utils.valNull(AttachmentType_2.ToString(), true) : "" ) + 
                "";
        }
        #endif
        #endregion
    }
}
