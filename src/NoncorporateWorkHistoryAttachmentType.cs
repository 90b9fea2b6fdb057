/*
 * Maps one row of an attachment-type table, with audit fields and a deleted flag, and renders it
 * as loose object-literal text. ToString, ToStringJson and ToStringUrl all post-process the text
 * from ToStringUrlParameters by plain string replacement. Related attachment rows are loaded
 * through DTO with a query filtered on this row's EntryID. The static builders and the search
 * class return stored-procedure command text that carries the current user and session read
 * through Utils.GetSessionValue, and callers can reassign the procedure name.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{

    /// <summary>
    /// Entity mapping for the dbo table; the name here matches the one in _TableName and
    /// _SelectSQL.
    /// </summary>
    [Table("tbNoncorporateWorkHistoryAttachmentType", Schema = "dbo")]
    public class NoncorporateWorkHistoryAttachmentType
    {
        public NoncorporateWorkHistoryAttachmentType() { 
        }

        //*************************//
        //****TABLE PROPERTIES*****//
        //***********************//
        [Display(Name="Id")]
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        /// <summary>
        /// The 150-character limit matches the limit on the search class's name filters.
        /// </summary>
        [Display(Name="Noncorporate Work History Attachment Type Name")]
        [Required]
        [MaxLength(150)]
        public string NoncorporateWorkHistoryAttachmentTypeName { get; set; }
        [Display(Name="Required?")]
        [Required]
        public bool IsRequired { get; set; }
        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }
        /// <summary>
        /// The dd-MMM-yyyy display format also applies in edit mode, so edited values appear in the
        /// same pattern.
        /// </summary>
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="Created On")]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get; set; } 
        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }
        [DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name="Updated On")]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get; set; }
        [Display(Name="Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// HiddenInput renders this value as a hidden field, so it goes out with the form and comes
        /// back when the form is posted.
        /// </summary>
        [Display(Name="Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }
        /// <summary>
        /// These three read-only members are fixed per class and return the same text for every
        /// instance.
        /// </summary>
        public string _ModelName => "NoncorporateWorkHistoryAttachmentType";
        public string _TableName => "tbNoncorporateWorkHistoryAttachmentType";
        public string _SelectSQL => "SELECT * FROM tbNoncorporateWorkHistoryAttachmentType";
        //*****************************//
        //******OVERRIDE TO STRING*****//
        //***************************//
        public override string ToString()
        {
            // Backslashes and double quotes are stripped, so a name of "Pdf" shows as Name: Pdf,
            // without quotes.
            return ToStringUrlParameters(false).Replace("\\", "").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "").Replace("\"", "").Replace("null","undefined").Replace("\\/Date(","new Date(");
        }
        //*************************//
        //******TO STRING URL*****//
        //***********************//
        public string ToStringUrlParameters(bool withParents = false)
        {
             return 
"{" +
(  EntryID < 1 ? "/*Id: null,*/" : "Id: " + EntryID.ToString() + ",")  +
( string.IsNullOrEmpty(NoncorporateWorkHistoryAttachmentTypeName) ? "/*Name: null,*/" : "Name: \"" + NoncorporateWorkHistoryAttachmentTypeName + "\",")  +
"Required: " + IsRequired + "," +
( CreatedBy == null ? "/*CreatedBy: null,*/" : "CreatedBy: " + CreatedBy.ToString() + ",")  +
( CreatedOn == null ? "/*CreatedOn: null,*/" : "CreatedOn: " + CreatedOn.ToString() + ",")  +
( UpdatedBy == null ? "/*UpdatedBy: null,*/" : "UpdatedBy: " + UpdatedBy.ToString() + ",")  +
( UpdatedOn == null ? "/*UpdatedOn: null,*/" : "UpdatedOn: " + UpdatedOn.ToString() + ",")  +
"/*Deleted: null,*/" +
"Deleted: " + IsDeleted + "," +
"/*RowVersion: null,*/" +
"RowVersion: " + SysRowVersion + "," +
"}";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("\\", "").Replace("null", "").Replace("\"", "");
        }
        //************************//
        //****RELATED MODEL ENTITY***//
        //***************************//
        public virtual async Task<ICollection<NoncorporateWorkHistoryAttachment>> NoncorporateWorkHistoryAttachmentAttachmentTypes(string sqlFilter = "")
        {
            // A non-empty filter is appended after a single space, so it has to begin with its own
            // connector, such as AND or ORDER BY. The default "" falls through to the unfiltered
            // query.
            if (sqlFilter != "")
            {
                var files = await DTO.NoncorporateWorkHistoryAttachment("SELECT * FROM tbNoncorporateWorkHistoryAttachment WHERE AttachmentType=" + this.EntryID + " " +  sqlFilter);
                return files;
            }
            else
            {
                return await DTO.NoncorporateWorkHistoryAttachment("SELECT * FROM tbNoncorporateWorkHistoryAttachment WHERE AttachmentType=" + this.EntryID);
            }
            
        }
        //*************************//
        //********STATIC APIS*****//
        //***********************//
        private static string _SysDataSP = "sp_data";
        /// <summary>
        /// Callers can set the procedure name but only this class reads it. Because the field is
        /// static, a new value applies to every later command built anywhere in the process.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        /// <summary>
        /// Page number and size are formatted with the invariant culture, so digit grouping never
        /// enters the command. The search text goes through Utils.valNull, while the user and
        /// session values are wrapped in single quotes.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Select All', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @pSearch = " + Utils.valNull(search) + ", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id,string search = "")
        {
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Select Row First', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @pSearch = " + Utils.valNull(search) +
                ", @pCurrentRowID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Select Row Last', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @pSearch = " + Utils.valNull(search) + 
                ", @pCurrentRowID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Select Row Previous', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @pSearch = " + Utils.valNull(search) +
                ", @pCurrentRowID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Select Row Next', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "', @pSearch = " + Utils.valNull(search) +
                ", @pCurrentRowID = " + id.ToString(CultureInfo.InvariantCulture);
        } 
 
    }

    /// <summary>
    /// Excluding SysDataSP from model binding means posted form or query data cannot set the
    /// procedure name.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class NoncorporateWorkHistoryAttachmentType_Search
    {
        /// <summary>
        /// This field belongs to each instance, so changing it affects only this search object and
        /// not the entity's static name.
        /// </summary>
        private string _SysDataSP = "sp_data";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }
        public string Search()
        {
            // Criteria are appended only when not null, so an empty search sends just the type,
            // user and session. EntryID_1 and EntryID_2 travel as @pEntryID1 and @pEntryID2, a
            // from/to pair. The name goes through Utils.valNull with false, and the numeric and
            // boolean values with true.
            return "EXECUTE einboxApis.dbo." + SysDataSP + " @pType = 'Search', @pEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) +
                "', @pSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                 (this.EntryID_1 == null ? "" : ", @pEntryID1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                 (this.EntryID_2 == null ? "" : ", @pEntryID2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                 (this.NoncorporateWorkHistoryAttachmentTypeName_1 == null ? "" : ", @pNoncorporateWorkHistoryAttachmentTypeName1 = " + Utils.valNull(this.NoncorporateWorkHistoryAttachmentTypeName_1, false)) +
                 (this.IsRequired_1 == null ? "" : ", @pIsRequired1 = " + Utils.valNull(this.IsRequired_1.ToString(), true));
        }        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "NoncorporateWorkHistoryAttachmentTypeName")]
        [MaxLength(150)]
        public string NoncorporateWorkHistoryAttachmentTypeName_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this end value against EntryID_1: a start of 3 with an end of 7
        /// passes, while 7 then 3 fails with the message shown.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "NoncorporateWorkHistoryAttachmentTypeName")]
        [MaxLength(150)]
        public string NoncorporateWorkHistoryAttachmentTypeName_2 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
    }
}
