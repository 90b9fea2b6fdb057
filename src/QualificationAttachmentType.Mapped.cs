using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Qualification Attachment Type Model (Database target name: tbQualificationAttachmentType)
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbQualificationAttachmentType", Schema = "dbo")]
    public partial class QualificationAttachmentType
    {
        //  Table's Columns Definition
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Id")]
        public int EntryID {get; set;}
        
        [MaxLength(150)]
        [Required]
        [Display(Name="Qualification Attachment Type Name")]
        public string QualificationAttachmentTypeName {get; set;}
        
        [Required]
        [Display(Name="Required?")]
        public bool IsRequired {get; set;}
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Created By")]
        public int? CreatedBy {get; set;}

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn {get; set;}
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name="Updated By")]
        public int? UpdatedBy {get; set;}

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn {get; set;}
        
        [Required]
        [Display(Name="Deleted?")]
        public bool IsDeleted {get; set;}

        [HiddenInput]
        [Display(Name="Sys Row Version")]
        public long SysRowVersion { get; set; }

        #if REPEAT // built in QualificationAttachmentType.cs
        public string _ModelName { get { return "QualificationAttachmentType"; } }
        public string _TableName { get { return "tbQualificationAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.view_tbQualificationAttachmentType"; } }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&","`").Replace("#","~").Replace("?","");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "`").Replace("#", "~").Replace("=", ":").Replace("_", "&#95;").Replace("/~&quot;/", "\"/~/");
        }

        #if REPEAT // built in QualificationAttachmentType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID >= 1 ? "&EntryID=" + EntryID.ToString() + "" : "")
                + (string.IsNullOrEmpty( QualificationAttachmentTypeName ) ? "" : "&QualificationAttachmentTypeName=" + QualificationAttachmentTypeName + "")
                + "&IsRequired=" + IsRequired.ToString() +""
                + (!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted.ToString() +"" + "&SysRowVersion=" + SysRowVersion.ToString() +"" ;
        }
        #endif

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&id=0", "").Replace("&","");
        }

        public virtual async Task<ICollection<NoncorporateQualificationAttachment>> NoncorporateQualificationAttachmentAttachmentTypes(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ( sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("order by") )
            {
                sqlFilter = " AND "+sqlFilter;
            }
            return await DTO.NoncorporateQualificationAttachment("select * from view_tbNoncorporateQualificationAttachment where AttachmentType = " + this.EntryID.ToString() + sqlFilter + ";");
        }

        public virtual async Task<ICollection<QualificationAttachment>> QualificationAttachmentAttachmentTypes(string sqlFilter="")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if ( sqlFilter.Trim()!="" && !sqlFilter.Trim().ToLower().StartsWith("order by") )
            {
                sqlFilter = " AND "+sqlFilter;
            }
            return await DTO.QualificationAttachment("select * from view_tbQualificationAttachment where AttachmentType = " + this.EntryID.ToString() + sqlFilter + ";");
        }
 
        public static string SysDataSP { private get; set; } = "Qualification.qualificationattachmenttype_select";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@Search="+Utils.valNull(search)+",@PageNo="+pageNo.ToString(CultureInfo.InvariantCulture)+",@PageSize="+pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search="")
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@Search=" + Utils.valNull(search) + ",@ShowFirstRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search="")
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@Search=" + Utils.valNull(search) + ",@ShowLastRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search="")
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@Search=" + Utils.valNull(search) + ",@ShowPreviousRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search="")
        {
            return " Exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ",@Search=" + Utils.valNull(search) + ",@ShowNextRecord=" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
