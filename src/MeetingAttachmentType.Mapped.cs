using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbMeetingAttachmentType", Schema = "dbo")]
    public partial class MeetingAttachmentType
    {


        public MeetingAttachmentType()
        {
        }

        static string _SysDataSP = "spMeetingAttachmentType";

        int _EntryID;
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID
        {
            get { return _EntryID; }
            set { _EntryID = value; }
        }

        string _MeetingAttachmentTypeName;
        [Required]
        [MaxLength(150)]
        [Display(Name = "Meeting Attachment Type Name")]
        public string MeetingAttachmentTypeName
        {
            get { return _MeetingAttachmentTypeName; }
            set { _MeetingAttachmentTypeName = value; }
        }

        bool _IsRequired;
        [Required]
        [Display(Name = "Required?")]
        public bool IsRequired
        {
            get { return _IsRequired; }
            set { _IsRequired = value; }
        }

        int? _CreatedBy;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy
        {
            get { return _CreatedBy; }
            set { _CreatedBy = value; }
        }

        DateTime? _CreatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn
        {
            get { return _CreatedOn; }
            set { _CreatedOn = value; }
        }

        int? _UpdatedBy;
        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy
        {
            get { return _UpdatedBy; }
            set { _UpdatedBy = value; }
        }

        DateTime? _UpdatedOn;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn
        {
            get { return _UpdatedOn; }
            set { _UpdatedOn = value; }
        }

        bool _IsDeleted;
        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }

        long _SysRowVersion;
        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion
        {
            get { return _SysRowVersion; }
            set { _SysRowVersion = value; }
        }

		#if REPEAT // built in MeetingAttachmentType.cs
		public string _ModelName
		{
			get { return "MeetingAttachmentType"; }
		}
		#endif


		#if REPEAT // built in MeetingAttachmentType.cs
		public string _TableName
		{
			get { return "dbo.tbMeetingAttachmentType"; }
		}
		#endif

        public string _SelectSQL
        {
            get
            {
				return "select * from dbo.vMeetingAttachmentType";
            }
        }

		#if REPEAT // built in MeetingAttachmentType.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("http://tempuri.org/", "").Replace("MeetingAttachmentType", "/MeetingAttachmentType?").Replace("&amp;", "");
		}
		#endif

		#if REPEAT // built in MeetingAttachmentType.cs
		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("http://tempuri.org/", "").Replace("MeetingAttachmentType", "/MeetingAttachmentType?").Replace("DateTime", "").Replace("xmlns", System.Environment.NewLine + "xlmns").Replace("&amp;", ",");
		}
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			return "/MeetingAttachmentType?"
				+ "&amp;EntryID=" + (EntryID < 1 ?"":EntryID.ToString())+ "&amp;"
				+ "&amp;MeetingAttachmentTypeName=" + (string.IsNullOrEmpty(MeetingAttachmentTypeName) ?"":MeetingAttachmentTypeName)+ "&amp;"
				+ "&amp;IsRequired="+IsRequired.ToString() + "&amp;"
				+ "&amp;CreatedBy="+(CreatedBy.HasValue ?(CreatedBy.ToString()) : "")+ "&amp;"
				+ "&amp;CreatedOn="+(CreatedOn.HasValue? CreatedOn.ToString()  : "")+ "&amp;"
				+ "&amp;UpdatedBy="+(UpdatedBy.HasValue ?(UpdatedBy.ToString()) : "")+ "&amp;"
				+ "&amp;UpdatedOn="+(UpdatedOn.HasValue? UpdatedOn.ToString()  : "")+ "&amp;"
				+ "&amp;IsDeleted="+IsDeleted.ToString() + "&amp;"
				+ "&amp;SysRowVersion="+SysRowVersion.ToString() + "&amp;"
			;
		}

		#if REPEAT // built in MeetingAttachmentType.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("/MeetingAttachmentType?","").Replace("&amp;","").Replace("DateTime","");
		}
		#endif


	#region collections

        public virtual async Task<ICollection<MeetingAttachment>> MeetingAttachmentAttachmentTypes(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			if (sqlFilter.Trim() != "" && !sqlFilter.Trim().ToLower().StartsWith("and "))
			{
				sqlFilter = " and " + sqlFilter + "";
			}
			return await DTO.MeetingAttachment(" @Action='GridByMeetingAttachmentType',@MeetingAttachmentTypeName='" + this.EntryID.ToString() + sqlFilter + "'");
        }

        #endregion collections

        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @Action='GridPaging'"
            +",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            +",@SessionId = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ",@GridSearch=" + MyCode.Utils.valNull(search)
                    + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
                    + ",@RowspPage=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='GridGoFirst'"
            +",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            +",@SessionId = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ",@GridSearch=" + MyCode.Utils.valNull(search)
                   + ",@EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='GridGoLast'"
            +",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            +",@SessionId = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ",@GridSearch=" + MyCode.Utils.valNull(search)
                   + ",@EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='GridGoPrevious'"
            +",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            +",@SessionId = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ",@GridSearch=" + MyCode.Utils.valNull(search)
                   + ",@EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @Action='GridGoNext'"
            +",@UserFK = "+MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
            +",@SessionId = "+MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                    + ",@GridSearch=" + MyCode.Utils.valNull(search)
                   + ",@EntryID =" + id.ToString(CultureInfo.InvariantCulture);
        }
    }

}
