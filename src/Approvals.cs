using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	//^^ Base model start ^^
	[Table("tbApprovals", Schema = "dbo")]
	public partial class Approvals
	{

        #region ===============  Composite key properties (render in HTML with HiddenInput attribute)

        #endregion ===============  Composite key properties

        #region ===============  Properties - to add to or amend in the "Edit" section of View
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [MaxLength(50)]
        [Display(Name = "Base Table")]
        public string BaseTable { get; set; } 

        [Required]
        [MaxLength(100)]
        [Display(Name = "Request Notes")]
        public string RequestNotes { get; set; } 

        [MaxLength(500)]
        [Display(Name = "Request SQL")]
        [DataType(DataType.MultilineText)]
        public string RequestSQL { get; set; } 

        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "Requested By")]
        [ForeignKey("UserDataRequestedBy")]
        public int? RequestedBy { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "Approved By")]
        public int? ApprovedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Approved On")]
        public DateTime? ApprovedOn { get; set; }

        #endregion ===============   Properties - to add to or amend in the "Edit" section of View


        #region ===============  Properties - system columns

        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage ="Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        /// <summary>
        /// Used by SQL as a system reference 
        /// </summary>
        [Display(Name = "Sys Ref")]
		[MaxLength(150)]
		public string SysRef { get; set; }

		#endregion ===============  Properties - system columns

		#if REPEAT // built in MISC_Models.cs
		public string _ModelName { get { return "Approvals"; } }
		public string _TableName { get { return "tbApprovals"; } }
		public string _SelectSQL { get { return "SELECT "; } }
		#endif

		#if REPEAT // built in MISC_Models.cs
		public override string ToString()
		{
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
		#endif

        /// <summary>
        /// String value of all properties with square brackets eg {ApprovedOn: 28/09/2020 15:48:55, ApprovedBy: 0}
        /// </summary>
        #if REPEAT // built in MISC_Models.cs
        public string ToStringJson(bool withParents = true)
		{
            return ToStringUrlParameters(withParents).Replace("{", "[").Replace("}", "]").Replace(", ", ",\r\n").Replace(" = ", " : ").Replace("=", ":") ;
        }
        #endif

        /// <summary>
        /// String value of all properties "http friendly"
        /// </summary>
        /// e.g. RequestNotes=Excepteur pariatur nostrud culpa&RequestSQL=Eiusmod voluptate aliquip&RequestedBy=16&ApprovedBy=154&EntryID=982508
        #if REPEAT // built in MISC_Models.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
                (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "") +
                (string.IsNullOrEmpty(BaseTable)  ? "BaseTable=null&" : "BaseTable=" + BaseTable +"&") +
                (string.IsNullOrEmpty(RequestNotes)  ? "RequestNotes=null&" : "RequestNotes=" + RequestNotes +"&") +
                (string.IsNullOrEmpty(RequestSQL)  ? "RequestSQL=null&" : "RequestSQL=" + RequestSQL +"&") +
                (!RequestedBy.HasValue ? "" : withParents ? "UserDataRequestedBy=" + UserDataRequestedBy.ToStringUrlParameters(withParents) + "&" : "RequestedBy=" + RequestedBy.ToString() +"&" ) +
                (!ApprovedBy.HasValue ? "" : withParents ? "UserDataApprovedBy=" + UserDataApprovedBy.ToStringUrlParameters(withParents) + "&" : "ApprovedBy=" + ApprovedBy.ToString() +"&" ) +
                (!ApprovedOn.HasValue ? "ApprovedOn=null&" : "ApprovedOn=" + ApprovedOn.ToString() +"&" ) +
                (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() +"&" ) +
                (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() +"&" ) +
                (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() +"&" ) +
                (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() +"&" ) +
				"IsDeleted=" + IsDeleted.ToString() + "&" +
				"SysRowVersion=" + SysRowVersion.ToString() + "&" +
				(string.IsNullOrEmpty(SysRef)  ? "SysRef=null&" : "SysRef=" + SysRef +"&") +
				"}";
        }
        #endif

        /// <summary>
        /// String value of all properties in URL format, used in view pages
        /// </summary>
        /// e.g. RequestNotes=Excepteur pariatur nostrud culpa&RequestSQL=Eiusmod voluptate aliquip&RequestedBy=16&ApprovedBy=154&EntryID=982508
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }

        #region ===============  Foreign key tables (n:1 navigation properties of Entity Framework)

        #if REPEAT // built in MISC_Models.cs
        [ForeignKey("RequestedBy")]
        [InverseProperty("ApprovalsRequestedBys")]
        public virtual UserData UserDataRequestedBy => RequestedBy == null ? null : _UserDataRequestedBy ?? (_UserDataRequestedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + RequestedBy.ToString()).FirstOrDefault());
        #endif
        private UserData _UserDataRequestedBy;

        #if REPEAT // built in MISC_Models.cs
        [ForeignKey("ApprovedBy")]
        [InverseProperty("ApprovalsApprovedBys")]
        public virtual UserData UserDataApprovedBy => ApprovedBy == null ? null : _UserDataApprovedBy ?? (_UserDataApprovedBy = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + ApprovedBy.ToString()).FirstOrDefault());
        #endif
        private UserData _UserDataApprovedBy;
        #endregion ===============  Foreign key tables

        #region  ===============  Static data methods  - creates a URL to return JSON from the DB based on parameters in SP  [dbo].[SysData]

        private static string Sp_SysData = "[dbo].[SysData]";

        public static string SysDataSP
        {
            private get { return Sp_SysData; }
            set { Sp_SysData = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                MyCode.Utils.valNull(search) + ", " +
                pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)+ ", " +
                pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                MyCode.Utils.valNull(search) + ", 0,"+
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                MyCode.Utils.valNull(search) + ", 2, "+
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                MyCode.Utils.valNull(search) + ", -1, "+
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " 'Approvals', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                MyCode.Utils.valNull(search) + ", 1, "+
                id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }

}
