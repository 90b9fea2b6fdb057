/*
 * Two partial models build SQL EXEC statement text and never run it themselves.
 * HospitalDiagnosis_Search turns optional start/end filter pairs into a call to its stored
 * procedure, always led by the session user and session ID from Utils. OnlineJob maps a row of
 * dbo.tbOnlineJob. Its parent-record getters run single-row stored-procedure calls through DTO on
 * first read and keep the result in backing fields, so serializing with parents can query the
 * database. Its static SysDataSP holds one procedure name for every instance, and ALL and the Row*
 * methods build list and navigation calls against it.
 */
#pragma warning disable 1591

using System.Linq;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HospitalDiagnosis_Search
    {
        #region Eq

        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _MedicalHospitalFK_1;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _MedicalHospitalFK_2;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _DiagnosisFK_1;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _DiagnosisFK_2;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _MedicalDeviceFK_1;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _MedicalDeviceFK_2;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _EntryID_1;
        /// <summary>
        /// null (default) - ignore;
        /// </summary>
        private int? _EntryID_2;

        #endregion


        #region SysDataSP

        /// <summary>
        /// Default procedure name for Search. The class-level Bind attribute excludes SysDataSP, so
        /// model binding from a request cannot set it; only code that assigns the property can.
        /// </summary>
        private string _SysDataSP = "spy_HospitalDiagnosis";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back; only Search reads it.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #endregion


        #region SEARCH

        public string Search()
        {
            // The user ID is concatenated as returned by Utils.GetSessionValue, with no quoting
            // step, while the session ID goes through Utils.SingleQuotesExceptNull.
            return "EXEC " + SysDataSP +
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

(!EntryID_1.HasValue ? "" : (
 ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)))
+(!EntryID_2.HasValue ? "" : (
 ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))

+(!MedicalHospitalFK_1.HasValue ? "" : (
 ", @MedicalHospitalFK=" + Utils.valNull(MedicalHospitalFK_1.ToString(), true)))
+(!MedicalHospitalFK_2.HasValue ? "" : (
 ", @MedicalHospitalFK_2=" + Utils.valNull(MedicalHospitalFK_2.ToString(), true)))

+(!DiagnosisFK_1.HasValue ? "" : (
 ", @DiagnosisFK=" + Utils.valNull(DiagnosisFK_1.ToString(), true)))
+(!DiagnosisFK_2.HasValue ? "" : (
 ", @DiagnosisFK_2=" + Utils.valNull(DiagnosisFK_2.ToString(), true)))

+(!MedicalDeviceFK_1.HasValue ? "" : (
 ", @MedicalDeviceFK=" + Utils.valNull(MedicalDeviceFK_1.ToString(), true)))
+(!MedicalDeviceFK_2.HasValue ? "" : (
 ", @MedicalDeviceFK_2=" + Utils.valNull(MedicalDeviceFK_2.ToString(), true)))

            ;
        }

        #endregion
        /// <summary>
        /// These properties only wrap the private fields above; a null in any of them leaves that
        /// parameter out of Search.
        /// </summary>
        public int? DiagnosisFK_1 { get { return _DiagnosisFK_1; } set { _DiagnosisFK_1 = value; } }
        public int? DiagnosisFK_2 { get { return _DiagnosisFK_2; } set { _DiagnosisFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? MedicalDeviceFK_1 { get { return _MedicalDeviceFK_1; } set { _MedicalDeviceFK_1 = value; } }
        public int? MedicalDeviceFK_2 { get { return _MedicalDeviceFK_2; } set { _MedicalDeviceFK_2 = value; } }
        public int? MedicalHospitalFK_1 { get { return _MedicalHospitalFK_1; } set { _MedicalHospitalFK_1 = value; } }
        public int? MedicalHospitalFK_2 { get { return _MedicalHospitalFK_2; } set { _MedicalHospitalFK_2 = value; } }
    }

    [System.ComponentModel.DataAnnotations.Schema.Table("tbOnlineJob", Schema = "dbo")]
    public partial class OnlineJob
    {
        #region Model

        /// <summary>
        /// ToStringUrlParameters omits the key when it is below 1, so a new unsaved object
        /// serializes without EntryID.
        /// </summary>
        private int _EntryID;
        /// <summary>
        /// Required parent key; a value below 1 is treated as "no vacancy", so VacancyVacancyFK
        /// returns null without querying and serialization skips the key.
        /// </summary>
        private int _VacancyFK;
        /// <summary>
        /// Same below-1 rule as VacancyFK; this key loads its parent through the spx_Employee
        /// procedure as a Noncorporate.
        /// </summary>
        private int _EmployeeFK;
        /// <summary>
        /// Agency which assigned job
        /// </summary>
        private int? _EmployeeAgencyFK;
        /// <summary>
        /// Nullable if employee not [re]defines position.
        /// </summary>
        private int? _EmployeeRankFK;
        /// <summary>
        /// Nullable if employee not [re]defines position.
        /// </summary>
        private int? _DepartmentFK;
        /// <summary>
        /// Default: NULL - will be taken from Vacancy.   
        /// Ignored if (EndDate is NULL)
        /// </summary>
        private int? _ExpectedDurationDays;
        /// <summary>
        /// Default: GETDATE().
        /// </summary>
        private System.DateTime _DateOfferAccepted;
        /// <summary>
        /// Must be equal or greater DateOfferAccepted
        /// </summary>
        private System.DateTime _StartDate;
        /// <summary>
        /// Must be equal or greater StartDate
        /// </summary>
        private System.DateTime? _EndDate;
        /// <summary>
        /// A salary of exactly 0 is left out of the serialized string, so an explicit zero and an
        /// unset value look the same there.
        /// </summary>
        private decimal _Salary;
        /// <summary>
        /// Optional key; HasValue alone decides whether the currency is loaded or serialized.
        /// </summary>
        private int? _CurrencyFK;
        /// <summary>
        /// Frequency of salary pay rate.
        /// </summary>
        private int _SalaryFrequencyFK;
        /// <summary>
        /// Frequency of expense claim submission.
        /// </summary>
        private int _ReportingFrequencyFK;
        /// <summary>
        /// Left out of the serialized string when null or empty, and written unescaped otherwise.
        /// </summary>
        private string _Notes;

        /// <summary>
        /// Audit fields; each is serialized only when it has a value.
        /// </summary>
        private System.DateTime? _CreatedOn;
        private int? _CreatedBy;
        private System.DateTime? _UpdatedOn;
        private int? _UpdatedBy;
        private bool _IsDeleted;
        /// <summary>
        /// Always serialized, even when 0.
        /// </summary>
        private long _SysRowVersion;
        private string _SysRef;

        /// <summary>
        /// Caches for the navigation properties. A getter fills one on first successful load, and
        /// nothing in this class clears it, so changing a key afterwards still returns the earlier
        /// parent.
        /// </summary>
        private Vacancy _VacancyVacancyFK;
        private Noncorporate _NoncorporateEmployeeFK;
        private Corporate _CorporateEmployeeAgencyFK;
        private Rank _RankEmployeeRankFK;
        private Department _DepartmentDepartmentFK;
        private Currency _CurrencyCurrencyFK;
        private Frequency _FrequencySalaryFrequencyFK;
        private Frequency _FrequencyReportingFrequencyFK;

        /// <summary>
        /// Fields start at their type defaults: int keys 0, so the required-parent getters return
        /// null until keys are set, and DateOfferAccepted and StartDate hold DateTime.MinValue.
        /// </summary>
        public OnlineJob()
        {
        }

        #endregion

        #region _ModelName

        /// <summary>
        /// Fixed model name; it does not depend on instance state.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "OnlineJob";
            }
        }

        #endregion
        #region _TableName

        /// <summary>
        /// Matches the name given in the Table attribute on the class.
        /// </summary>
        public string _TableName
        {
            get
            {
                return "tbOnlineJob";
            }
        }

        #endregion
        #region _SelectSQL

        /// <summary>
        /// Selects only the EntryID column of the table, with no filter.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID FROM dbo.tbOnlineJob";
            }
        }

        #endregion


        #region ToString() (to be consumed by JavaScript)

        /// <summary>
        /// Key-Value pairs for a corresponding [jsfy] model.
        /// </summary>
        public override string ToString()
        {
            // Uses ToStringUrlParameters with its default withParents = false, so no parent
            // getters fire. It then swaps the DOUBLE_QUOTES_UNICODE constant for its HTML-style
            // counterpart and strips every backslash and newline, which also removes them from
            // Notes and SysRef text.
            return this.ToStringUrlParameters().Replace(Constants.DOUBLE_QUOTES_UNICODE, Constants.DOUBLE_QUOTES_UNICODE_HTMLesque).Replace("\\", "").Replace("\n", "");
        }

        /// <summary>
        /// Defaults to withParents = true, so each set parent key calls its navigation getter,
        /// which may query the database, and then calls that parent's own
        /// ToStringUrlParameters(true), which can nest further.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace(Constants.DOUBLE_QUOTES_UNICODE, Constants.DOUBLE_QUOTES_UNICODE_HTMLesque).Replace("\\", "").Replace("\n", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Produces "\n{Key:{value},...\n}\n", keeping the comma after the last entry. With
            // EntryID 7, VacancyFK 3, withParents false, and all other keys, strings and nullables
            // unset, it yields
            // "\n{EntryID:{7},VacancyFK:{3},DateOfferAccepted:{...},StartDate:{...},IsDeleted:{False},SysRowVersion:{0},\n}\n".
            // Dates use DateTime.ToString with the current culture. DateOfferAccepted, StartDate,
            // IsDeleted and SysRowVersion are always written. Auto-properties such as DateApplied
            // or Remarks are never written.
            return "\n{" 
                    + (this.EntryID < 1 ? "" : (("EntryID:{" + this.EntryID.ToString()) + "},"))


                    + (this.VacancyFK < 1 ? "" : (withParents
                                ? ("VacancyVacancyFK:{" + this.VacancyVacancyFK.ToStringUrlParameters(withParents)) + "},"
                                : ("VacancyFK:{" + this.VacancyFK.ToString() + "},")))


                    + (this.EmployeeFK < 1 ? "" : (withParents 
                                ? ("NoncorporateEmployeeFK:{" + this.NoncorporateEmployeeFK.ToStringUrlParameters(withParents)) + "},"
                                : ("EmployeeFK:{" + this.EmployeeFK.ToString() + "},")))

 
                    + (!this.EmployeeAgencyFK.HasValue ? "" : (withParents 
                                ? ("CorporateEmployeeAgencyFK:{" + this.CorporateEmployeeAgencyFK.ToStringUrlParameters(withParents)) + "},"
                                : ("EmployeeAgencyFK:{" + this.EmployeeAgencyFK.ToString() + "},")))


                    + (!this.EmployeeRankFK.HasValue ? "" : (withParents 
                                ? ("RankEmployeeRankFK:{" + this.RankEmployeeRankFK.ToStringUrlParameters(withParents)) + "},"
                                : ("EmployeeRankFK:{" + this.EmployeeRankFK.ToString() + "},")))


                    + (!this.DepartmentFK.HasValue ? "" : (withParents 
                                ? ("DepartmentDepartmentFK:{" + this.DepartmentDepartmentFK.ToStringUrlParameters(withParents)) + "},"
                                : ("DepartmentFK:{" + this.DepartmentFK.ToString() + "},")))


                    + (!this.ExpectedDurationDays.HasValue ? "" : ("ExpectedDurationDays:{" + this.ExpectedDurationDays.ToString() + "},"))


                     + ("DateOfferAccepted:{" + this.DateOfferAccepted.ToString() + "},")

                     + ("StartDate:{" + this.StartDate.ToString() + "},")

                    + (!this.EndDate.HasValue ? "" : ("EndDate:{" + this.EndDate.ToString() + "},"))


                    + (this.Salary == 0 ? "" : ("Salary:{" + this.Salary.ToString() + "},"))


                    + (!this.CurrencyFK.HasValue ? "" : (withParents 
                                ? ("CurrencyCurrencyFK:{" + this.CurrencyCurrencyFK.ToStringUrlParameters(withParents)) + "},"
                                : ("CurrencyFK:{" + this.CurrencyFK.ToString() + "},")))


                    + (this.SalaryFrequencyFK < 1 ? "" : (withParents 
                                ? ("FrequencySalaryFrequencyFK:{" + this.FrequencySalaryFrequencyFK.ToStringUrlParameters(withParents)) + "},"
                                : ("SalaryFrequencyFK:{" + this.SalaryFrequencyFK.ToString() + "},")))


                    + (this.ReportingFrequencyFK < 1 ? "" : (withParents 
                                ? ("FrequencyReportingFrequencyFK:{" + this.FrequencyReportingFrequencyFK.ToStringUrlParameters(withParents)) + "},"
                                : ("ReportingFrequencyFK:{" + this.ReportingFrequencyFK.ToString() + "},")))


                    + (string.IsNullOrEmpty(this.Notes) ? "" : ("Notes:{" + this.Notes + "},"))


                    + (!this.CreatedBy.HasValue ? "" : ("CreatedBy:{" + this.CreatedBy.ToString() + "},"))


                    + (!this.CreatedOn.HasValue ? "" : ("CreatedOn:{" + this.CreatedOn.ToString() + "},"))


                    + (!this.UpdatedBy.HasValue ? "" : ("UpdatedBy:{" + this.UpdatedBy.ToString() + "},"))


                    + (!this.UpdatedOn.HasValue ? "" : ("UpdatedOn:{" + this.UpdatedOn.ToString() + "},"))


                    + ("IsDeleted:{" + this.IsDeleted.ToString() + "},")

                    + ("SysRowVersion:{" + this.SysRowVersion.ToString() + "},")

                    + (string.IsNullOrEmpty(this.SysRef) ? "" : ("SysRef:{" + this.SysRef + "},"))
                    
           + "\n}\n";
        }

        /// <summary>
        /// Hack: Remove "key":{ and }, - for EOM - encoded POST parameters.
        /// </summary>
        public string ToStringUrl()
        {
            // Always uses withParents = false. Only the outer "\n{" and "\n}" markers and the
            // DOUBLE_QUOTES_UNICODE text are removed; inner "Key:{" and "}," stay. For the example
            // above the result is "EntryID:{7},VacancyFK:{3},...SysRowVersion:{0},\n", because the
            // final "\n" follows the removed "\n}".
            return this.ToStringUrlParameters().Replace("\n{", "").Replace("\n}", "").Replace(Constants.DOUBLE_QUOTES_UNICODE, "");
        }

        #endregion


        #region Navigation Properties

        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobVacancyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("VacancyFK")]
        public virtual Vacancy VacancyVacancyFK
        {
            get
            {
                // When VacancyFK is 1 or more, this returns the cached vacancy or runs "EXEC
                // spx_Vacancy @EntryID=n" through DTO.Vacancy_X and keeps the first row. If no row
                // comes back, FirstOrDefault gives null, which is stored, so the next read queries
                // again.
                return (this.VacancyFK >= 1 ? this._VacancyVacancyFK
                     ?? (this._VacancyVacancyFK = DTO.Vacancy_X("EXEC " + "spx_Vacancy" + " @EntryID=" + this.VacancyFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobEmployeeFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeFK")]
        public virtual Noncorporate NoncorporateEmployeeFK
        {
            get
            {
                // Same load-and-cache pattern as VacancyVacancyFK, with the spx_Employee procedure
                // and a Noncorporate result.
                return (this.EmployeeFK >= 1 ? this._NoncorporateEmployeeFK
                     ?? (this._NoncorporateEmployeeFK = DTO.Noncorporate_X("EXEC " + "spx_Employee" + " @EntryID=" + this.EmployeeFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobEmployeeAgencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeAgencyFK")]
        public virtual Corporate CorporateEmployeeAgencyFK
        {
            get
            {
                // Nullable key: only HasValue is checked, so a stored 0 still runs the spx_Agency
                // query, unlike the below-1 check on the required keys.
                return (this.EmployeeAgencyFK.HasValue ? this._CorporateEmployeeAgencyFK
                     ?? (this._CorporateEmployeeAgencyFK = DTO.Corporate_X("EXEC " + "spx_Agency" + " @EntryID=" + this.EmployeeAgencyFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobEmployeeRankFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("EmployeeRankFK")]
        public virtual Rank RankEmployeeRankFK
        {
            get
            {
                // Same nullable-key pattern, using the spx_ERank procedure.
                return (this.EmployeeRankFK.HasValue ? this._RankEmployeeRankFK
                     ?? (this._RankEmployeeRankFK = DTO.Rank_X("EXEC " + "spx_ERank" + " @EntryID=" + this.EmployeeRankFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobDepartmentFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DepartmentFK")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Same nullable-key pattern, using the spx_Department procedure.
                return (this.DepartmentFK.HasValue ? this._DepartmentDepartmentFK
                     ?? (this._DepartmentDepartmentFK = DTO.Department_X("EXEC " + "spx_Department" + " @EntryID=" + this.DepartmentFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobCurrencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CurrencyFK")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                // Same nullable-key pattern, using the spx_Currency procedure.
                return (this.CurrencyFK.HasValue ? this._CurrencyCurrencyFK
                     ?? (this._CurrencyCurrencyFK = DTO.Currency_X("EXEC " + "spx_Currency" + " @EntryID=" + this.CurrencyFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobSalaryFrequencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SalaryFrequencyFK")]
        public virtual Frequency FrequencySalaryFrequencyFK
        {
            get
            {
                // Both frequency keys call spx_Frequency but keep separate caches, so equal salary
                // and reporting keys still load the row twice.
                return (this.SalaryFrequencyFK >= 1 ? this._FrequencySalaryFrequencyFK
                     ?? (this._FrequencySalaryFrequencyFK = DTO.Frequency_X("EXEC " + "spx_Frequency" + " @EntryID=" + this.SalaryFrequencyFK.ToString()).FirstOrDefault())
                     : null);
            }
        }


        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("OnlineJobReportingFrequencyFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("ReportingFrequencyFK")]
        public virtual Frequency FrequencyReportingFrequencyFK
        {
            get
            {
                // Same as FrequencySalaryFrequencyFK but cached in _FrequencyReportingFrequencyFK.
                return (this.ReportingFrequencyFK >= 1 ? this._FrequencyReportingFrequencyFK
                     ?? (this._FrequencyReportingFrequencyFK = DTO.Frequency_X("EXEC " + "spx_Frequency" + " @EntryID=" + this.ReportingFrequencyFK.ToString()).FirstOrDefault())
                     : null);
            }
        }

        #endregion

        #region Navigation Collections

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<OnlineJobItem>> OnlineJobItemOnlineJobFKs(string sqlFilter = "")
        {
            return DTO.OnlineJobItem_X("EXEC " + "spx_OnlineJobItem" + " @OnlineJobFK=" + this.EntryID.ToString() + (string.IsNullOrWhiteSpace(sqlFilter) 
                                                        ? "" : (" ," + sqlFilter)));
        }


        #endregion


        #region SysDataSP

        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure used by ALL and every Row* method
        /// for all later calls in the process, not just one object.
        /// </summary>
        private static string _SysDataSP = "spx_OnlineJob";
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

        #endregion

        #region ALL

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + 
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + Utils.valNull(search) +

                ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
                ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
            ;
        }

        #endregion
        #region RowNavigation

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + Utils.valNull(search) +

                ",@FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + Utils.valNull(search) +

                ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + Utils.valNull(search) +

                ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP +
                " @EntryUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                ",@Search=" + Utils.valNull(search) +

                ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        #endregion
        /// <summary>
        /// The plain auto-properties here (ApplicationFormFK, DateApplied, DatePlaced, IsPlaced,
        /// OrganizationUnitFK, OrganizationUnitOrganizationUnitFK, Remarks, UserFK) have no backing
        /// field and take no part in serialization or navigation; the others wrap the fields
        /// declared above.
        /// </summary>
        public int? ApplicationFormFK { get; set; }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        public System.DateTime DateApplied { get; set; }
        public System.DateTime DateOfferAccepted { get { return _DateOfferAccepted; } set { _DateOfferAccepted = value; } }
        public System.DateTime? DatePlaced { get; set; }
        public int? DepartmentFK { get { return _DepartmentFK; } set { _DepartmentFK = value; } }
        public int? EmployeeAgencyFK { get { return _EmployeeAgencyFK; } set { _EmployeeAgencyFK = value; } }
        public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
        public int? EmployeeRankFK { get { return _EmployeeRankFK; } set { _EmployeeRankFK = value; } }
        public System.DateTime? EndDate { get { return _EndDate; } set { _EndDate = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? ExpectedDurationDays { get { return _ExpectedDurationDays; } set { _ExpectedDurationDays = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsPlaced { get; set; }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public int? OrganizationUnitFK { get; set; }
        public int? OrganizationUnitOrganizationUnitFK { get; set; }
        public string Remarks { get; set; }
        public int ReportingFrequencyFK { get { return _ReportingFrequencyFK; } set { _ReportingFrequencyFK = value; } }
        public decimal Salary { get { return _Salary; } set { _Salary = value; } }
        public int SalaryFrequencyFK { get { return _SalaryFrequencyFK; } set { _SalaryFrequencyFK = value; } }
        public System.DateTime StartDate { get { return _StartDate; } set { _StartDate = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public long UserFK { get; set; }
        /// <summary>
        /// Setting this does not reset _VacancyVacancyFK, so a vacancy already loaded stays in
        /// place.
        /// </summary>
        public int VacancyFK { get { return _VacancyFK; } set { _VacancyFK = value; } }
    }
}

#pragma warning restore 1591
