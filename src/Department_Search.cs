namespace ErpWeb.Services.Models
{
    public partial class Department_Search
    {
        #if REPEAT // built in Department_Search.Criteria.cs
        public Department_Search() { }
        #endif

        #if REPEAT // built in Department_Search.Criteria.cs
        public string SysDataSP { get; set; } = Department.SysDataSP;
        #endif

        #if REPEAT // built in Department_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ParentFK_1 { get; set; }
        public int? ParentFK_2 { get; set; }
        public string DepartmentName_1 { get; set; }
        public string DepartmentName_2 { get; set; }
        public bool? IsInternal_1 { get; set; }
        public bool? IsInternal_2 { get; set; }
        public string AgencyCode_1 { get; set; }
        public string AgencyCode_2 { get; set; }
        public string AltCode_1 { get; set; }
        public string AltCode_2 { get; set; }
        public string Abbreviation_1 { get; set; }
        public string Abbreviation_2 { get; set; }
        public string EmailHod_1 { get; set; }
        public string EmailHod_2 { get; set; }
        public string EmailDhod_1 { get; set; }
        public string EmailDhod_2 { get; set; }
        public string EmailAll_1 { get; set; }
        public string EmailAll_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? CorporateFK_1 { get; set; }
        public int? CorporateFK_2 { get; set; }
        public int? JobFK_1 { get; set; }
        public int? JobFK_2 { get; set; }
        #endif

        #if REPEAT // built in Department_Search.Criteria.cs
        public string Search()
        {
            return
                
"     dbo." + SysDataSP + 
"   @sysUserEntryId = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + 
"  ,@sysSessionID    = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
(EntryID_1==null?"" : "  ,@EntryID_1 = "                + MyCode.Utils.valNull(EntryID_1.ToString(), true))  +
(EntryID_2==null?"" : "  ,@EntryID_2 = "                + MyCode.Utils.valNull(EntryID_2.ToString(), true))  +
(ParentFK_1==null?"" : "  ,@ParentFK_1 = "               + MyCode.Utils.valNull(ParentFK_1.ToString(), true))  +
(ParentFK_2==null?"" : "  ,@ParentFK_2 = "               + MyCode.Utils.valNull(ParentFK_2.ToString(), true))  +
(DepartmentName_1==null?"" : "  ,@DepartmentName_1 = "            + MyCode.Utils.valNull(DepartmentName_1, false))  +
(IsInternal_1==null?"" : "  ,@IsInternal_1 = "            + MyCode.Utils.valNull(IsInternal_1.ToString(), true))  +
(AgencyCode_1==null?"" : "  ,@AgencyCode_1 = "            + MyCode.Utils.valNull(AgencyCode_1, false))  +
(AltCode_1==null?"" : "  ,@AltCode_1 = "               + MyCode.Utils.valNull(AltCode_1, false))  +
(Abbreviation_1==null?"" : "  ,@Abbreviation_1 = "          + MyCode.Utils.valNull(Abbreviation_1, false))  +
(EmailHod_1==null?"" : "  ,@EmailHod_1 = "              + MyCode.Utils.valNull(EmailHod_1, false))  +
(EmailDhod_1==null?"" : "  ,@EmailDhod_1 = "             + MyCode.Utils.valNull(EmailDhod_1, false))  +
(EmailAll_1==null?"" : "  ,@EmailAll_1 = "              + MyCode.Utils.valNull(EmailAll_1, false))  +
(AddressLocationFK_1==null?"" : "  ,@AddressLocationFK_1 = "     + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))  +
(AddressLocationFK_2==null?"" : "  ,@AddressLocationFK_2 = "     + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))  +
(CorporateFK_1==null?"" : "  ,@CorporateFK_1 = "           + MyCode.Utils.valNull(CorporateFK_1.ToString(), true))  +
(CorporateFK_2==null?"" : "  ,@CorporateFK_2 = "           + MyCode.Utils.valNull(CorporateFK_2.ToString(), true))  +
(JobFK_1==null?"" : "  ,@JobFK_1 = "                 + MyCode.Utils.valNull(JobFK_1.ToString(), true))  +
(JobFK_2==null?"" : "  ,@JobFK_2 = "                 + MyCode.Utils.valNull(JobFK_2.ToString(), true))  +
"";
        }
        #endif

    }
}
