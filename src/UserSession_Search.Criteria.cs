using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class UserSession_Search
    {
        string _SysDataSP = "[UserSessionUpdate]";
        public UserSession_Search()
        {
        }

      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       [Display(Name = "EntryID")]
       public int? EntryID_1 { get; set; }
		[MaxLength(50)]
       [Display(Name = "ipAddress")]
       public string ipAddress_1 { get; set; }
		[Display(Name = "UserDataFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? UserDataFK_1 { get; set; }
        [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "Logindate")]
       public DateTime? Logindate_1 { get; set; }
		[Display(Name = "PwdCount")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? PwdCount_1 { get; set; }
        [DataType(DataType.Date)]
		  [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		  [Display(Name = "LastDate")]
       public DateTime? LastDate_1 { get; set; }
		[MaxLength(50)]
       [Display(Name = "LastAction")]
       public string LastAction_1 { get; set; }
		[MaxLength(50)]
       [Display(Name = "SessionID")]
       public string SessionID_1 { get; set; }
		[Display(Name = "IsReadOnly")]
       public bool? IsReadOnly_1 { get; set; }
		[Display(Name = "IsSMS")]
       public bool? IsSMS_1 { get; set; }
		[Display(Name = "IsVoid")]
       public bool? IsVoid_1 { get; set; }
		[Display(Name = "IsAdminRole")]
       public bool? IsAdminRole_1 { get; set; }
		[Display(Name = "IsEmployeeRole")]
       public bool? IsEmployeeRole_1 { get; set; }
		[Display(Name = "ACLRoleFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
       public int? ACLRoleFK_1 { get; set; }

      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "EntryID")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public int? EntryID_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "ipAddress")]
		public string ipAddress_2 { get; set; }
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "UserDataFK")]
      [GenericCompare(CompareToPropertyName = "UserDataFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public int? UserDataFK_2 { get; set; }
		[DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [Display(Name = "Logindate")]
      [GenericCompare(CompareToPropertyName = "Logindate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public DateTime? Logindate_2 { get; set; }
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "PwdCount")]
      [GenericCompare(CompareToPropertyName = "PwdCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public int? PwdCount_2 { get; set; }
		[DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "LastDate")]
      [GenericCompare(CompareToPropertyName = "LastDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public DateTime? LastDate_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "LastAction")]
		public string LastAction_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "SessionID")]
		public string SessionID_2 { get; set; }
		[Display(Name = "IsReadOnly")]
		public bool? IsReadOnly_2 { get; set; }
		[Display(Name = "IsSMS")]
		public bool? IsSMS_2 { get; set; }
		[Display(Name = "IsVoid")]
		public bool? IsVoid_2 { get; set; }
		[Display(Name = "IsAdminRole")]
		public bool? IsAdminRole_2 { get; set; }
		[Display(Name = "IsEmployeeRole")]
		public bool? IsEmployeeRole_2 { get; set; }
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [Display(Name = "ACLRoleFK")]
      [GenericCompare(CompareToPropertyName = "ACLRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public int? ACLRoleFK_2 { get; set; }

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in UserSession_Search.cs
        public string Search()
        {
            string sSQL = "";
            sSQL = SysDataSP + " @EMFK=" + Utils.GetSessionValue(Sessions.UserEntryID, "0");
            sSQL += ", @SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));

            sSQL += EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull( EntryID_1.ToString(), true);
            sSQL += EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull( EntryID_2.ToString(), true);
            sSQL += ipAddress_1 == null ? "" : ", @ipAddress_1=" + Utils.valNull( ipAddress_1, false);
            sSQL += UserDataFK_1 == null ? "" : ", @UserDataFK_1=" + Utils.valNull( UserDataFK_1.ToString(), true);
            sSQL += UserDataFK_2 == null ? "" : ", @UserDataFK_2=" + Utils.valNull( UserDataFK_2.ToString(), true);
            sSQL += Logindate_1 == null ? "" : ", @Logindate_1=" + Utils.valNull( Utils.ToDateString(Logindate_1));
            sSQL += Logindate_2 == null ? "" : ", @Logindate_2=" + Utils.valNull( Utils.ToDateString(Logindate_2));
            sSQL += PwdCount_1 == null ? "" : ", @PwdCount_1=" + Utils.valNull( PwdCount_1.ToString(), true);
            sSQL += PwdCount_2 == null ? "" : ", @PwdCount_2=" + Utils.valNull( PwdCount_2.ToString(), true);
            sSQL += LastDate_1 == null ? "" : ", @LastDate_1=" + Utils.valNull( Utils.ToDateString(LastDate_1));
            sSQL += LastDate_2 == null ? "" : ", @LastDate_2=" + Utils.valNull( Utils.ToDateString(LastDate_2));
            sSQL += LastAction_1 == null ? "" : ", @LastAction_1=" + Utils.valNull( LastAction_1, false);
            sSQL += SessionID_1 == null ? "" : ", @SessionID_1=" + Utils.valNull( SessionID_1, false);
            sSQL += IsReadOnly_1 == null ? "" : ", @IsReadOnly_1=" + Utils.valNull( IsReadOnly_1.ToString(), true);
            sSQL += IsSMS_1 == null ? "" : ", @IsSMS_1=" + Utils.valNull( IsSMS_1.ToString(), true);
            sSQL += IsVoid_1 == null ? "" : ", @IsVoid_1=" + Utils.valNull( IsVoid_1.ToString(), true);
            sSQL += IsAdminRole_1 == null ? "" : ", @IsAdminRole_1=" + Utils.valNull( IsAdminRole_1.ToString(), true);
            sSQL += IsEmployeeRole_1 == null ? "" : ", @IsEmployeeRole_1=" + Utils.valNull( IsEmployeeRole_1.ToString(), true);
            sSQL += ACLRoleFK_1 == null ? "" : ", @ACLRoleFK_1=" + Utils.valNull( ACLRoleFK_1.ToString(), true);
            sSQL += ACLRoleFK_2 == null ? "" : ", @ACLRoleFK_2=" + Utils.valNull( ACLRoleFK_2.ToString(), true);

            return sSQL;
        }
        #endif
    }
}
