using System.Linq;
using System;
using System.Web;
using System.Web.Mvc;

using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #region ProjectTeam

    #if REPEAT // built in ProjectTeam-SentChat.cs
    [Table("tbProjectTeam", Schema = "dbo")]
    #endif
    public partial class ProjectTeam
    {
        #if REPEAT // built in ProjectTeam-SentChat.cs
        public ProjectTeam() { }
        #endif
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        [Required, ForeignKey("CustomerTeamFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display( Name = "Team")]
        public int TeamFK { get; set; }

        [Required]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display( Name = "Team Member")]
        public int TeamMemberFK { get; set; }

        [Required, DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display( Name = "Date Started")]
        public DateTime DateStarted { get; set; }

        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display( Name = "Date Stopped")]
        public DateTime? DateStopped { get; set; }

        [Display( Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display( Name = "Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }

        [Display( Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display( Name = "Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Required]
        [Display( Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [HiddenInput, Display( Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }

        [Display( Name = "Sys Ref"), MaxLength(150)]
        public string SysRef { get; set; }

        #if REPEAT // built in ProjectTeam-SentChat.cs
        public string _ModelName { get { return "ProjectTeam"; } }
        #endif

        #if REPEAT // built in ProjectTeam-SentChat.cs
        public string _TableName { get { return "tbProjectTeam"; } }
        #endif

        #if REPEAT // built in ProjectTeam-SentChat.cs
        public string _SelectSQL { get { return "select tbProjectTeam.* , tbCustomerTeam.[Name] as tbCustomerTeam_Name"; } }
        #endif

        public override string ToString()
        {
            string _model = ToStringUrlParameters().Replace("ProjectTeam/?", "");
            _model = _model.Replace("?EntryID=", "ProjectTeam/?").Replace("&", "");
            return _model;
        }

        public string ToStringJson(bool withParents = true)
        {
            string _model = ToStringUrlParameters(withParents).Replace("ProjectTeam/?", "");
            _model = _model.Replace("?EntryID=", "ProjectTeam/?");
            _model = _model.Replace("&", "','").Replace("=", "':'");
            _model = _model.Replace(" ", "'");
            return _model;
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "ProjectTeam/?" +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
            (TeamFK < 1 ? "" : (!withParents ? "TeamFK=" + TeamFK.ToString() + "&" : "CustomerTeamFK=" + CustomerTeamFK.ToStringUrlParameters(withParents) + "&")) +
            (TeamMemberFK < 1 ? "" : (withParents ? "NoncorporateTeamMemberFK=" + NoncorporateTeamMemberFK.ToStringUrlParameters(withParents) + "&" : "TeamMemberFK=" + TeamMemberFK.ToString() + "&")) +
            "DateStarted=" + DateStarted.ToString() + "&" +
            (!DateStopped.HasValue ? "" : "DateStopped=" + DateStopped.ToString() + "&") +
            (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() + "&" +
            "SysRowVersion=" + SysRowVersion.ToString() + "&" +
            (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") +
            "ProjectTeam/?";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("ProjectTeam/?", "").Replace("ProjectTeam/?", "").Replace("&", "");
        }

        #region Parents

        #region Customer
        #if REPEAT // built in ProjectTeam-SentChat.cs
        [InverseProperty("ProjectTeamTeamFKs"), ForeignKey("TeamFK")]
        public virtual Customer CustomerTeamFK
        {
            get
            {
                if (TeamFK >= 1)
                {
                    if (_CustomerTeamFK == null)
                    {
                        _CustomerTeamFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + TeamFK.ToString()).FirstOrDefault();
                    }
                    return _CustomerTeamFK;
                }
                return null;
            }
        }
        #endif
        Customer _CustomerTeamFK { get; set; }
        #endregion Customer

        #region Noncorporate
        #if REPEAT // built in ProjectTeam-SentChat.cs
        [InverseProperty("ProjectTeamTeamMemberFKs"), ForeignKey("TeamMemberFK")]
        public virtual Noncorporate NoncorporateTeamMemberFK
        {
            get
            {
                if (TeamMemberFK >= 1)
                {
                    if (_NoncorporateTeamMemberFK == null)
                    {
                        _NoncorporateTeamMemberFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + TeamMemberFK.ToString()).FirstOrDefault();
                    }
                    return _NoncorporateTeamMemberFK;
                }
                return null;
            }
        }
        #endif
        Noncorporate _NoncorporateTeamMemberFK { get; set; }
        #endregion Noncorporate

        #endregion Parents

        #region ProjectTeam_DTO

            #region StructProc

                #if REPEAT // built in ProjectTeam-SentChat.cs
                public static string SysDataSP { private get; set; } = "ProjectTeam";
                #endif

                public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
                {
                    return
                        "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
                        ",@Search=" + Utils.valNull(search) +
                        ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                        ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
                }

                public static string RowFirst(int id, string search = "")
                {
                    return
                        "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                        ",@Search=" + Utils.valNull(search) +
                        ",@IDFirst=" + id.ToString(CultureInfo.InvariantCulture);
                }

                public static string RowLast(int id, string search = "")
                {
                    return
                        "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                        ",@Search=" + Utils.valNull(search) +
                        ",@IDLast=" + id.ToString(CultureInfo.InvariantCulture);
                }

                public static string RowPrevious(int id, string search = "")
                {
                    return
                        "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                        ",@Search=" + Utils.valNull(search) +
                        ",@IDPrevious=" + id.ToString(CultureInfo.InvariantCulture);
                }

                public static string RowNext(int id, string search = "")
                {
                    return
                        "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                        ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                        ",@Search=" + Utils.valNull(search) +
                        ",@IDNext=" + id.ToString(CultureInfo.InvariantCulture);
                }

            #endregion StructProc
        #endregion ProjectTeam_DTO
    }
    #endregion ProjectTeam

    #region ProjectTeam_Search

    public partial class ProjectTeam_Search
    {
        #region Search Properites

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TeamFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TeamFK_1 { get; set; }

        [Display(Name = "TeamMemberFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TeamMemberFK_1 { get; set; }

        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TeamFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TeamFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TeamFK_2 { get; set; }

        [Display(Name = "TeamMemberFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TeamMemberFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TeamMemberFK_2 { get; set; }

        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStopped_2 { get; set; }


        #endregion Search Properites

        #if REPEAT // built in ProjectTeam-SentChat.cs
        public string SysDataSP { private get; set; } = "ProjectTeam";
        #endif

        #if REPEAT // built in ProjectTeam-SentChat.cs
        public string Search()
        {
            return 
            "EXEC " + SysDataSP + " @AppUserFk=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (!TeamFK_1.HasValue ? "" : ",@TeamFK_1=" + Utils.valNull(TeamFK_1.ToString(), true)) +
            (!TeamFK_2.HasValue ? "" : ",@TeamFK_2=" + Utils.valNull(TeamFK_2.ToString(), true)) +
            (!TeamMemberFK_1.HasValue ? "" : ",@TeamMemberFK_1=" + Utils.valNull(TeamMemberFK_1.ToString(), true)) +
            (!TeamMemberFK_2.HasValue ? "" : ",@TeamMemberFK_2=" + Utils.valNull(TeamMemberFK_2.ToString(), true)) +
            (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
            (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
            (!DateStopped_1.HasValue ? "" : ",@DateStopped_1=" + Utils.valNull(Utils.ToDateString(DateStopped_1))) +
            (!DateStopped_2.HasValue ? "" : ",@DateStopped_2=" + Utils.valNull(Utils.ToDateString(DateStopped_2)));
        }
        #endif
    }

    #endregion ProjectTeam_Search
}
