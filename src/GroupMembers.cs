using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using Newtonsoft.Json;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbGroupMembers", Schema = "dbo")]
    public partial class GroupMembers
    {
        private UserGroup _userGroupUserGroupFK;
        private UserData _userDataUserDataFK;

        public GroupMembers()
        {
        }

        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }

        [Display(Name = "User Group")]
        [Required]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("UserGroupUserGroupFK")]
        public int UserGroupFK { get; set; }

        [Required]
        [Display(Name = "User Data")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int UserDataFK { get; set; }

        [Required]
        [Display(Name = "Date Joined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime DateJoined { get; set; }

        [Display(Name = "Date Left")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateLeft { get; set; }

        [Display(Name = "Notes")]
        [DataType(DataType.MultilineText)]
        [MaxLength(250)]
        public string Notes { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return "GroupMembers"; }
        }

        public string _TableName
        {
            get { return "tbGroupMembers"; }
        }

        public string _SelectSQL
        {
            get { return "SELECT * FROM tbGroupMembers "; }
        }

        [ForeignKey("UserDataFK")]
        [InverseProperty("GroupMembersUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                if (UserDataFK < 1)
                    return null;
                return _userDataUserDataFK ?? (_userDataUserDataFK = DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID=" + UserDataFK).FirstOrDefault());
            }
        }

        [ForeignKey("UserGroupFK")]
        [InverseProperty("GroupMembersUserGroupFKs")]
        public virtual UserGroup UserGroupUserGroupFK
        {
            get
            {
                if (UserGroupFK < 1)
                    return null;
                return _userGroupUserGroupFK ?? (_userGroupUserGroupFK = DTO.UserGroup_X("SELECT * FROM tbUserGroup WHERE EntryID=" + UserGroupFK).FirstOrDefault());
            }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "|").Replace("?", "~").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "|").Replace("?", "~").Replace(":", ":{").Replace(",{", ",").Replace("\"~\"", "~");
        }

        #if REPEAT // built in Models.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + (UserGroupFK < 1 ? "" : withParents ? "UserGroupUserGroupFK=" + UserGroupUserGroupFK.ToStringUrlParameters(withParents) + "&" : "UserGroupFK=" + UserGroupFK + "&") + (UserDataFK < 1 ? "" : withParents ? "UserDataUserDataFK=" + UserDataUserDataFK.ToStringUrlParameters(withParents) + "&" : "UserDataFK=" + UserDataFK + "&") + "DateJoined=" + DateJoined + "&" + (!DateLeft.HasValue ? "" : "DateLeft=" + DateLeft + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "";
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        public static string SysDataSP { private get; set; } = "GroupMembers_SysData";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[" + SysDataSP + "] @userId=" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) +
                   ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" +
                   pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            var entryId = id.ToString(CultureInfo.InvariantCulture);
            return "[" + SysDataSP + "] @userId=" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) +
                   ",@searchFirstEntryID=" + entryId;
        }

        public static string RowLast(int id, string search = "")
        {
            var entryId = id.ToString(CultureInfo.InvariantCulture);
            return "[" + SysDataSP + "] @userId=" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) +
                   ",@searchLastEntryID=" + entryId;
        }

        public static string RowPrevious(int id, string search = "")
        {
            var entryId = id.ToString(CultureInfo.InvariantCulture);
            return "[" + SysDataSP + "] @userId=" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) +
                   ",@searchPrevEntryID=" + entryId;
        }

        public static string RowNext(int id, string search = "")
        {
            var entryId = id.ToString(CultureInfo.InvariantCulture);
            return "[" + SysDataSP + "] @userId=" +
                   Utils.GetSessionValue(Sessions.UserEntryID) + ",@sessionId=" +
                   Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@search=" + Utils.valNull(search) +
                   ",@searchNextEntryID=" + entryId;
        }
    }

    public partial class GroupMembers_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "UserGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserGroupFK_1 { get; set; }

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDataFK_1 { get; set; }

        [Display(Name = "DateJoined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateJoined_1 { get; set; }

        [Display(Name = "DateLeft")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateLeft_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "UserGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserGroupFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserGroupFK_2 { get; set; }

        [Display(Name = "UserDataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDataFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDataFK_2 { get; set; }

        [Display(Name = "DateJoined")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateJoined_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateJoined_2 { get; set; }

        [Display(Name = "DateLeft")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateLeft_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateLeft_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        #if REPEAT // built in GroupMembers.Search.cs
        public string SysDataSP { private get; set; } = "GroupMembers_SysData";
        #endif

        public string Search()
        {
            return "[" + SysDataSP + "] @userId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                   ",@sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                   (EntryID_1.HasValue
                       ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)
                       : "") +
                   (!EntryID_2.HasValue
                       ? ""
                       : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                   (!UserGroupFK_1.HasValue
                       ? ""
                       : ",@UserGroupFK_1=" + Utils.valNull(UserGroupFK_1.ToString(), true)) +
                   (!UserGroupFK_2.HasValue
                       ? ""
                       : ",@UserGroupFK_2=" + Utils.valNull(UserGroupFK_2.ToString(), true)) +
                   (!UserDataFK_1.HasValue
                       ? ""
                       : ",@UserDataFK_1=" + Utils.valNull(UserDataFK_1.ToString(), true)) +
                   (!UserDataFK_2.HasValue
                       ? ""
                       : ",@UserDataFK_2=" + Utils.valNull(UserDataFK_2.ToString(), true)) +
                   (!DateJoined_1.HasValue
                       ? ""
                       : ",@DateJoined_1=" +
                         Utils.valNull(Utils.ToDateString(DateJoined_1))) +
                   (!DateJoined_2.HasValue
                       ? ""
                       : ",@DateJoined_2=" +
                         Utils.valNull(Utils.ToDateString(DateJoined_2))) +
                   (!DateLeft_1.HasValue
                       ? ""
                       : ",@DateLeft_1=" +
                         Utils.valNull(Utils.ToDateString(DateLeft_1))) +
                   (!DateLeft_2.HasValue
                       ? ""
                       : ",@DateLeft_2=" +
                         Utils.valNull(Utils.ToDateString(DateLeft_2))) +
                   (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) +
                   "";
        }
    }
}
