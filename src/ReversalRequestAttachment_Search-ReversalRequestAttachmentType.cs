using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReversalRequestAttachment_Search
    {
      [Display(Name = "EntryID")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_1 { get; set; }

      [Display(Name = "ReversalRequestFK")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ReversalRequestFK_1 { get; set; }

      [Display(Name = "Filename")]
      [MaxLength(250)]
      public string Filename_1 { get; set; }

      [Display(Name = "FileSize")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? FileSize_1 { get; set; }

      [Display(Name = "MimeType")]
      [MaxLength(150)]
      public string MimeType_1 { get; set; }

      [Display(Name = "Notes")]
      [MaxLength(50)]
      public string Notes_1 { get; set; }

      [Display(Name = "AttachmentType")]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType_1 { get; set; }
      
      [Display(Name = "EntryID")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? EntryID_2 { get; set; }

      [Display(Name = "ReversalRequestFK")]
      [GenericCompare(CompareToPropertyName = "ReversalRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? ReversalRequestFK_2 { get; set; }

      [Display(Name = "Filename")]
      [MaxLength(250)]
      public string Filename_2 { get; set; }

      [Display(Name = "FileSize")]
      [GenericCompare(CompareToPropertyName = "FileSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? FileSize_2 { get; set; }

      [Display(Name = "MimeType")]
      [MaxLength(150)]
      public string MimeType_2 { get; set; }

      [Display(Name = "Notes")]
      [MaxLength(50)]
      public string Notes_2 { get; set; }

      [Display(Name = "AttachmentType")]
      [GenericCompare(CompareToPropertyName = "AttachmentType_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      public int? AttachmentType_2 { get; set; }

      private string _SysDataSP = "Stp_SearchReversalRequestAttachment";
      public string SysDataSP
      {
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
      }

      #if REPEAT // built in ReversalRequestAttachment_Search.cs
      public string Search()
      {
        return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                   + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) 
                        + ((EntryID_1.HasValue) ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : ("")) 
                        + ((EntryID_2.HasValue) ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : ("")) 
                        + ((ReversalRequestFK_1.HasValue) ? (", @ReversalRequestFK_1=" + Utils.valNull(ReversalRequestFK_1.ToString(), true)) : ("")) 
                        + ((ReversalRequestFK_2.HasValue) ? (", @ReversalRequestFK_2=" + Utils.valNull(ReversalRequestFK_2.ToString(), true)) : ("")) 
                        + ((Filename_1!=null) ? (", @Filename_1=" + Utils.valNull(Filename_1, false)) : ("")) 
                        + ((FileSize_1.HasValue) ? (", @FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) : ("")) 
                        + ((FileSize_2.HasValue) ? (", @FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) : ("")) 
                        + ((MimeType_1!=null) ? (", @MimeType_1=" + Utils.valNull(MimeType_1, false)) : ("")) 
                        + ((Notes_1!=null) ? (", @Notes_1=" + Utils.valNull(Notes_1, false)) : ("")) 
                        + ((AttachmentType_1.HasValue) ? (", @AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) : ("")) 
                        + ((AttachmentType_2.HasValue) ? (", @AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true)) : ("")) 
                        ;
      }
      #endif
    }


    [Table("tbReversalRequestAttachmentType", Schema="dbo")]
    public partial class ReversalRequestAttachmentType
    {
            
        private static string _SysDataSP = "Stp_SearchReversalRequestAttachmentType";
        public static string SysDataSP
        {
          private get { return _SysDataSP; }
          set { _SysDataSP = value; }
        }




		#if REPEAT // built in ReversalRequestAttachmentType.cs
		public override string ToString()
		{
			return (ToStringUrlParameters(false).Replace("&", ",").Replace("'", "`").Replace("?", ""));
		}
		#endif
		public string ToStringJson(bool withParents = true)
		{
			return (ToStringUrlParameters(withParents)
        .Replace("&", ",")
        .Replace("'", "`")
        .Replace("\n", "")
        .Replace("\r", "")
        .Replace("\t", ""));
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			return ("?" 
            + ((EntryID < 1) ? ("EntryID=-1") : ("EntryID=" + EntryID.ToString() + "&"))
            + ((string.IsNullOrEmpty(ReversalRequestAttachmentTypeName)) ? ("ReversalRequestAttachmentTypeName=" + "&") : ("ReversalRequestAttachmentTypeName=" + ReversalRequestAttachmentTypeName + "&"))
            + "IsRequired=" + IsRequired.ToString() + "&"
            + ((CreatedBy.HasValue) ? ("CreatedBy=" + CreatedBy.ToString() + "&") : ("CreatedBy=" + "&"))
            + ((CreatedOn.HasValue) ? ("CreatedOn=" + CreatedOn.ToString() + "&") : ("CreatedOn=" + "&"))
            + ((UpdatedBy.HasValue) ? ("UpdatedBy=" + UpdatedBy.ToString() + "&") : ("UpdatedBy=" + "&"))
            + ((UpdatedOn.HasValue) ? ("UpdatedOn=" + UpdatedOn.ToString() + "&") : ("UpdatedOn=" + "&"))
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            );
		}
		public string ToStringUrl()
		{
			return (ToStringUrlParameters().Replace("?", "").Replace("=null", "=").Replace("&", ""));
		}


			public virtual async System.Threading.Tasks.Task<ICollection< ReversalRequestAttachment >> ReversalRequestAttachmentAttachmentTypes(string sqlFilter = "") {
				if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
				if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("where")) {
					sqlFilter = "WHERE " + sqlFilter;
				}
				var Data = await ErpWeb.Services.Models.DTO.ReversalRequestAttachment("SELECT TOP 100 PERCENT * FROM tbReversalRequestAttachment WHERE AttachmentType = " + EntryID.ToString() + ((sqlFilter.Trim() != "") ? (" AND (" + sqlFilter.Trim().Substring(5) + ")") : ("")) + " ORDER BY EntryID DESC");
				return (Data);
			}




		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
		  return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		         ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		         ", @Search=" + Utils.valNull(search) + 
		         ", @PageNumber=" + pageNo.ToString() + 
		         ", @PageSize=" + pageSize.ToString()
		         ;
		}
		public static string RowFirst(int id, string search = "")
		{
		  return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		         ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		         ", @Search=" + Utils.valNull(search) + 
		         ", @PageNumberRow=" + id.ToString()
		         ;
		}
		public static string RowLast(int id, string search = "")
		{
		  return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		         ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		         ", @Search=" + Utils.valNull(search) + 
		         ", @PageNumberRowLast=1, @PageNumberRow=" + id.ToString()
		         ;
		}
		public static string RowPrevious(int id, string search = "")
		{
		  return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		         ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		         ", @Search=" + Utils.valNull(search) + 
		         ", @PageNumberRowPrevious=1, @PageNumberRow=" + id.ToString()
		         ;
		}
		public static string RowNext(int id, string search = "")
		{
		  return "exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
		         ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
		         ", @Search=" + Utils.valNull(search) + 
		         ", @PageNumberRowNext=1, @PageNumberRow=" + id.ToString()
		         ;
		}

      private long _SysRowVersion;
      private bool _IsDeleted;
      private System.Nullable<System.DateTime> _UpdatedOn;
      private System.Nullable<int> _UpdatedBy;
      private System.Nullable<System.DateTime> _CreatedOn;
      private System.Nullable<int> _CreatedBy;
      private bool _IsRequired;
      private string _ReversalRequestAttachmentTypeName;
      private int _EntryID;

      public ReversalRequestAttachmentType()
      {
      }


      [Key]
      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Id")]
      [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
      public int EntryID
      {
        get { return _EntryID; }
        set { _EntryID = value; }
      }

      [Required]
      [MaxLength(150)]
      [Display(Name = "Reversal Request Attachment Type Name")]
      public string ReversalRequestAttachmentTypeName
      {
        get { return _ReversalRequestAttachmentTypeName; }
        set { _ReversalRequestAttachmentTypeName = value; }
      }

      [Required]
      [Display(Name = "Required?")]
      public bool IsRequired
      {
        get { return _IsRequired; }
        set { _IsRequired = value; }
      }

      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Created By")]
      public System.Nullable<int> CreatedBy
      {
        get { return _CreatedBy; }
        set { _CreatedBy = value; }
      }

      [DataType(DataType.Date)]
      [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
      [Display(Name = "Created On")]
      public System.Nullable<System.DateTime> CreatedOn
      {
        get { return _CreatedOn; }
        set { _CreatedOn = value; }
      }

      [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "Updated By")]
      public System.Nullable<int> UpdatedBy
      {
        get { return _UpdatedBy; }
        set { _UpdatedBy = value; }
      }

      [DataType(DataType.Date)]
      [DisplayFormat(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
      [Display(Name = "Updated On")]
      public System.Nullable<System.DateTime> UpdatedOn
      {
        get { return _UpdatedOn; }
        set { _UpdatedOn = value; }
      }

      [Required]
      [Display(Name = "Deleted?")]
      public bool IsDeleted
      {
        get { return _IsDeleted; }
        set { _IsDeleted = value; }
      }

      [System.Web.Mvc.HiddenInput]
      [Display(Name = "Sys Row Version")]
      public long SysRowVersion
      {
        get { return _SysRowVersion; }
        set { _SysRowVersion = value; }
      }

			public string _ModelName {
				get {
					return "ReversalRequestAttachmentType";
				}
			}

			public string _TableName {
				get {
					return "tbReversalRequestAttachmentType";
				}
			}

			#if REPEAT // built in ReversalRequestAttachmentType.cs
			public string _SelectSQL {
				get {
					return "SELECT TOP 100 PERCENT * FROM tbReversalRequestAttachmentType";
				}
			}
			#endif
	} // End public class ReversalRequestAttachmentType
} // End namespace ErpWeb.Services.Models
