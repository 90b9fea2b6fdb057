using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class MaritalProfile_Search
    {
        public MaritalProfile_Search() { }
        public string Search()
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                   + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                   + (EmployeeFK_1 != null ? ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) : "")
                   + (EmployeeFK_2 != null ? ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) : "")
                   + (MaritalStatusFK_1 != null ? ",@MaritalStatusFK_1=" + Utils.valNull(MaritalStatusFK_1.ToString(), true) : "")
                   + (MaritalStatusFK_2 != null ? ",@MaritalStatusFK_2=" + Utils.valNull(MaritalStatusFK_2.ToString(), true) : "")
                   + (EffectiveDate_1 != null ? ",@EffectiveDate_1=N" + Utils.valNull(Utils.ToDateString(EffectiveDate_1)) : "")
                   + (EffectiveDate_2 != null ? ",@EffectiveDate_2=N" + Utils.valNull(Utils.ToDateString(EffectiveDate_2)) : "")
                   + (Notes_1 != null ? (",@Notes_1=N" + Utils.valNull(Notes_1, false)) : "")
                   ;
        }

        public int? EntryID_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? MaritalStatusFK_1 { get; set; }
        public DateTime? EffectiveDate_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? MaritalStatusFK_2 { get; set; }
        public DateTime? EffectiveDate_2 { get; set; }
        public string Notes_2 { get; set; }

        string _sysDataSP = "[dbo].[spMaritalProfile]";
        public string SysDataSP
        {
            get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }


    }
    [Table("tbMaritalStatus", Schema = "dbo")]
    public partial class MaritalStatus
    {
        public string _ModelName
        {
            get
            {
                return "MaritalStatus";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbMaritalStatus";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return " [tbMaritalStatus].[EntryID]," +
                       " [tbMaritalStatus].[StatusName]," +
                       " [tbMaritalStatus].[CreatedBy]," +
                       " [tbMaritalStatus].[CreatedOn]," +
                       " [tbMaritalStatus].[UpdatedBy]," +
                       " [tbMaritalStatus].[UpdatedOn]," +
                       " [tbMaritalStatus].[IsDeleted]," +
                       " [tbMaritalStatus].[SysRowVersion] ";
            }
        }

        #if REPEAT // built in MaritalStatus.cs
        public int EntryID { get; set; }
        public string StatusName { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif

        static string _sysDataSP = "[dbo].[spMaritalStatus]";
        public static string SysDataSP
        {
            get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(Utils.jsonCaseStart, @"{" + Utils.jsonCaseStart).Replace(Utils.jsonCaseEnd, Utils.jsonCaseEnd + @"}")
                             .Replace(Utils.AMP, "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Utils.jsonCaseStart, @"{" + Utils.jsonCaseStart)
                       .Replace(Utils.jsonCaseEnd, Utils.jsonCaseEnd + @"}")
                       .Replace(Utils.parentCaseStart, Common.JSON_QUOTE)
                       .Replace(Utils.parentCaseEnd, Common.JSON_QUOTE)
                       .Replace(Utils.AMP, Constants.Comma);
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return Utils.AMP
                   + (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + Utils.AMP)
                   + (string.IsNullOrEmpty(StatusName) ? "" : @"StatusName=" + StatusName + Utils.AMP)
                   + (CreatedBy != null ? @"CreatedBy=" + CreatedBy.ToString() + Utils.AMP : "")
                   + (CreatedOn != null ? @"CreatedOn=" + CreatedOn.ToString() + Utils.AMP : "")
                   + (UpdatedBy != null ? @"UpdatedBy=" + UpdatedBy.ToString() + Utils.AMP : "")
                   + (UpdatedOn != null ? @"UpdatedOn=" + UpdatedOn.ToString() + Utils.AMP : "")
                   + @"IsDeleted=" + IsDeleted.ToString() + Utils.AMP
                   + @"SysRowVersion=" + SysRowVersion.ToString()
                   + Utils.endOfString
                   ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(Utils.AMP, "")
                             .Replace(Utils.endOfString, "")
                             .Replace(Utils.AMP, "");
        }



        public virtual async Task<ICollection<MaritalProfile>> MaritalProfileMaritalStatusFKs(string sqlFilter = "")
        {
            return DTO.MaritalProfile_X(@"SELECT * FROM tbMaritalProfile WHERE [tbMaritalProfile].[MaritalStatusFK] = " + this.EntryID + " " + sqlFilter);
        }
        public virtual async Task<ICollection<NoncorporateMaritalProfile>> NoncorporateMaritalProfileMaritalStatusFKs(string sqlFilter = "")
        {
            return DTO.NoncorporateMaritalProfile_X(@"SELECT * FROM tbNoncorporateMaritalProfile WHERE [tbNoncorporateMaritalProfile].[MaritalStatusFK] = " + this.EntryID + " " + sqlFilter);
        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=N" + Utils.valNull(search)
                   + ",@ALL_PAGE_NUMBER=N'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'"
                   + ",@ALL_PAGE_SIZE=N'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=N" + Utils.valNull(search)
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=N" + Utils.valNull(search)
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=N" + Utils.valNull(search)
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=N" + Utils.valNull(search)
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }


    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MaritalStatus_Search
    {
        public MaritalStatus_Search() { }
        public string Search()
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + (EntryID_1 != null ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                   + (EntryID_2 != null ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                   + (StatusName_1 != null ? (",@StatusName_1=N" + Utils.valNull(StatusName_1, false)) : "")
                   ;
        }

        #if REPEAT // built in MaritalStatus_Search.cs
        public int? EntryID_1 { get; set; }
        public string StatusName_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string StatusName_2 { get; set; }
        #endif

        string _sysDataSP = "[dbo].[spMaritalStatus]";
        public string SysDataSP
        {
            get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }


    }
    [Table("tbMedical", Schema = "dbo")]
    public class Medical
    {
        public string _ModelName
        {
            get
            {
                return "Medical";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbMedical";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return " [tbMedical].[EntryID]," +
                       " [tbMedical].[EmployeeFK]," +
                       " [tbMedical].[DateRequested]," +
                       " [tbMedical].[Ailment]," +
                       " [tbMedical].[HospitalFK]," +
                       " [tbMedical].[HODNotes]," +
                       " [tbMedical].[HRNotes]," +
                       " [tbMedical].[CreatedBy]," +
                       " [tbMedical].[CreatedOn]," +
                       " [tbMedical].[UpdatedBy]," +
                       " [tbMedical].[UpdatedOn]," +
                       " [tbMedical].[IsDeleted]," +
                       " [tbMedical].[SysRowVersion]," +
                       " [tbMedical].[SysRef]," +
                       " [tbMedical].[ExpectedVisitDate]," +
                       " [tbMedical].[ActualVisitDate]," +
                       " [tbMedical].[PatientFK] ";
            }
        }

        public int EntryID { get; set; }
        public int EmployeeFK { get; set; }
        public DateTime DateRequested { get; set; }
        public string Ailment { get; set; }
        public int HospitalFK { get; set; }
        public string HODNotes { get; set; }
        public string HRNotes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public DateTime? ExpectedVisitDate { get; set; }
        public DateTime? ActualVisitDate { get; set; }
        public int? PatientFK { get; set; }

        static string _sysDataSP = "[dbo].[spMedical]";
        public static string SysDataSP
        {
            get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace(Utils.jsonCaseStart, @"{" + Utils.jsonCaseStart).Replace(Utils.jsonCaseEnd, Utils.jsonCaseEnd + @"}")
                             .Replace(Utils.AMP, "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Utils.jsonCaseStart, @"{" + Utils.jsonCaseStart)
                       .Replace(Utils.jsonCaseEnd, Utils.jsonCaseEnd + @"}")
                       .Replace(Utils.parentCaseStart, Common.JSON_QUOTE)
                       .Replace(Utils.parentCaseEnd, Common.JSON_QUOTE)
                       .Replace(Utils.AMP, Constants.Comma);
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return Utils.AMP
                   + (EntryID < 1 ? "" : @"EntryID=" + EntryID.ToString() + Utils.AMP)
                   + (EmployeeFK >= 1 ? (!withParents ? (@"EmployeeFK=" + EmployeeFK.ToString() + Utils.AMP) : ("EmployeeEmployeeFK=" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + Utils.AMP))  : "")
                   + @"DateRequested=" + DateRequested.ToString() + Utils.AMP
                   + (string.IsNullOrEmpty(Ailment) ? "" : @"Ailment=" + Ailment + Utils.AMP)
                   + (HospitalFK >= 1 ? (withParents ? ("HospitalHospitalFK=" + HospitalHospitalFK.ToStringUrlParameters(withParents) + Utils.AMP) : ("HospitalFK=" + HospitalFK.ToString() + Utils.AMP)) : "")
                   + (string.IsNullOrEmpty(HODNotes) ? "" : @"HODNotes=" + HODNotes + Utils.AMP)
                   + (string.IsNullOrEmpty(HRNotes) ? "" : @"HRNotes=" + HRNotes + Utils.AMP)
                   + (CreatedBy != null ? @"CreatedBy=" + CreatedBy.ToString() + Utils.AMP : "")
                   + (CreatedOn != null ? @"CreatedOn=" + CreatedOn.ToString() + Utils.AMP : "")
                   + (UpdatedBy != null ? @"UpdatedBy=" + UpdatedBy.ToString() + Utils.AMP : "")
                   + (UpdatedOn != null ? @"UpdatedOn=" + UpdatedOn.ToString() + Utils.AMP : "")
                   + @"IsDeleted=" + IsDeleted.ToString() + Utils.AMP
                   + @"SysRowVersion=" + SysRowVersion.ToString()
                   + Utils.AMP
                   + (string.IsNullOrEmpty(SysRef) ? "" : @"SysRef=" + SysRef + Utils.AMP)
                   + (ExpectedVisitDate != null ? @"ExpectedVisitDate=" + ExpectedVisitDate.ToString() + Utils.AMP : "")
                   + (ActualVisitDate != null ? @"ActualVisitDate=" + ActualVisitDate.ToString() + Utils.AMP : "")
                   + (PatientFK == null ? "" : (withParents ? ("EmployeeRelativesPatientFK=" + EmployeeRelativesPatientFK.ToStringUrlParameters(withParents) + Utils.AMP) : ("PatientFK=" + PatientFK.ToString() + Utils.AMP)))
                   + Utils.endOfString
                   ;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace(Utils.AMP, "")
                             .Replace(Utils.endOfString, "")
                             .Replace(Utils.AMP, "");
        }


        /* Parent Table via [EmployeeFK] ([EmployeeEmployeeFK]); [tbEmployee] */
        [InverseProperty("MedicalEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                return (EmployeeFK < 1) ? null : _EmployeeEmployeeFK ?? (_EmployeeEmployeeFK = DTO.Employee_X(@"SELECT * FROM tbEmployee WHERE [tbEmployee].[EntryID] = " + EmployeeFK).FirstOrDefault());
            }
        }
        Employee _EmployeeEmployeeFK;
        /* Parent Table via [HospitalFK] ([HospitalHospitalFK]); [tbHospital] */
        [ForeignKey("HospitalFK")]
        [InverseProperty("MedicalHospitalFKs")]
        public virtual Hospital HospitalHospitalFK
        {
            get
            {
                return (HospitalFK < 1) ? null : _HospitalHospitalFK ?? (_HospitalHospitalFK = DTO.Hospital_X(@"SELECT * FROM tbHospital WHERE [tbHospital].[EntryID] = " + HospitalFK).FirstOrDefault());
            }
        }
        Hospital _HospitalHospitalFK;
        /* Parent Table via [PatientFK] ([EmployeeRelativesPatientFK]); [tbEmployeeRelatives] */
        [ForeignKey("PatientFK")]
        [InverseProperty("MedicalPatientFKs")]
        public virtual EmployeeRelatives EmployeeRelativesPatientFK
        {
            get
            {
                return (PatientFK == null) ? null : _EmployeeRelativesPatientFK ?? (_EmployeeRelativesPatientFK = DTO.EmployeeRelatives_X(@"SELECT * FROM tbEmployeeRelatives WHERE [tbEmployeeRelatives].[EntryID] = " + PatientFK).FirstOrDefault());
            }
        }
        EmployeeRelatives _EmployeeRelativesPatientFK;


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=" + Utils.valNull(search) + ""
                   + ",@ALL_PAGE_NUMBER=N'" + pageNo.ToString(CultureInfo.InvariantCulture) + "'"
                   + ",@ALL_PAGE_SIZE=N'" + pageSize.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=" + Utils.valNull(search) + ""
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=" + Utils.valNull(search) + ""
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=" + Utils.valNull(search) + ""
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " N'" + Utils.GetSessionValue(Sessions.UserEntryID) + "', N'"
                   + Utils.GetSessionValue(Sessions.SessionID) + "'"
                   + ",@ALL_SEARCH=" + Utils.valNull(search) + ""
                   + ",@CURRENT_ID=N'" + id.ToString(CultureInfo.InvariantCulture) + "'"
                   ;
        }


        public bool? Active { get; set; }
        public int CreatedByPersID { get; set; }
        public string CreatedFromIP { get; set; }
        public decimal? Expenditure { get; set; }
        public decimal? ExpenditureCurrencyRate { get; set; }
        public int? ExpenditureCurrencyTypeID { get; set; }
        public decimal? ExpenditureQualificationCurrencyRate { get; set; }
        public int? ExpenditureQualificationCurrencyTypeID { get; set; }
        public decimal? ExpenditureReplacementCurrencyRate { get; set; }
        public int? ExpenditureReplacementCurrencyTypeID { get; set; }
        public decimal? ExpenditureReplacementValue { get; set; }
        public int? FrequencyOfMaintenanceCheckTypeID { get; set; }
        public int? InsertOrder { get; set; }
        public DateTime? LastMaintenanceCheckDate { get; set; }
        public int? LastModifiedByPersID { get; set; }
        public string LastModifiedFromIP { get; set; }
        public DateTime? LastModifiedOn { get; set; }
        public int MedicalID { get; set; }
        public int? MedicalItemID { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public DateTime? NextMaintenanceCheckDate { get; set; }
        public string RowVersion { get; set; }
        public string ServiceProvider { get; set; }
        public int TenantID { get; set; }
        public string Submitted { get; set; }
    }
}
