using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class PayHistoryStaging_Search
    {
        /// <summary>
        /// Each criterion comes as a pair of properties ending in _1 and _2. Both are sent under
        /// their own parameter names, and either one may be left null on its own.
        /// </summary>
        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemFK_1 { get; set; }
        #endif

        /// <summary>
        /// The decimal is written into the call through ToString, so its text follows whatever
        /// format that conversion produces.
        /// </summary>
        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public decimal? Amount_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EmployeeFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeFK_1 { get; set; }
        #endif

        /// <summary>
        /// pYear and pMonth are passed as plain integers. No range is checked here.
        /// </summary>
        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? pYear_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? pMonth_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeAmountFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemDeductionBeneficiaryFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemScheduleFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeEmployeeFK_1 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EmployeeStagingFK_1 { get; set; }
        #endif

        /// <summary>
        /// The second value of each pair is independent of the first. Setting only _2 still adds
        /// that parameter to the call.
        /// </summary>
        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public decimal? Amount_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EmployeeFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? pYear_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? pMonth_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeAmountFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemDeductionBeneficiaryFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayItemScheduleFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? PayGradeEmployeeFK_2 { get; set; }
        #endif

        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public int? EmployeeStagingFK_2 { get; set; }
        #endif

        /// <summary>
        /// Returns the stored-procedure call as text rather than executing it. Each criterion is
        /// added only when it has a value, so with every criterion unset the call carries just the
        /// user and session values.
        /// </summary>
        #if REPEAT // built in CustomModels.PayHistoryStaging.Search.cs
        public string Search()
        {
            // If the user or session value is absent from the session, the literal NULL is written
            // in its place. Criteria use named @ parameters, so their order in the string does not
            // decide which procedure parameter receives them.
            return "sp_PayHistoryStaging2Web " + 
                            this.SysDataSP + 
                            " @sessionUserKeyID=" + 
                    Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + 
                    ", " + Utils.GetSessionValue(Sessions.SessionID, "NULL") + 
                    (!this.EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) + 
                    (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) + 
                    (!this.PayItemFK_1.HasValue ? "" : ", @PayItemFK_1=" + Utils.valNull(this.PayItemFK_1.ToString(), true)) + 
                    (!this.PayItemFK_2.HasValue ? "" : ", @PayItemFK_2=" + Utils.valNull(this.PayItemFK_2.ToString(), true)) + 
                    (!this.Amount_1.HasValue ? "" : ", @Amount_1=" + Utils.valNull(this.Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                    (!this.Amount_2.HasValue ? "" : ", @Amount_2=" + Utils.valNull(this.Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + 
                    (!this.EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1=" + Utils.valNull(this.EmployeeFK_1.ToString(), true)) + 
                    (!this.EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2=" + Utils.valNull(this.EmployeeFK_2.ToString(), true)) + 
                    (!this.PayGradeFK_1.HasValue ? "" : ", @PayGradeFK_1=" + Utils.valNull(this.PayGradeFK_1.ToString(), true)) + 
                    (!this.PayGradeFK_2.HasValue ? "" : ", @PayGradeFK_2=" + Utils.valNull(this.PayGradeFK_2.ToString(), true)) + 
                    (!this.pYear_1.HasValue ? "" : ", @pYear_1=" + Utils.valNull(this.pYear_1.ToString(), true)) + 
                    (!this.pYear_2.HasValue ? "" : ", @pYear_2=" + Utils.valNull(this.pYear_2.ToString(), true)) + 
                    (!this.pMonth_1.HasValue ? "" : ", @pMonth_1=" + Utils.valNull(this.pMonth_1.ToString(), true)) + 
                    (!this.pMonth_2.HasValue ? "" : ", @pMonth_2=" + Utils.valNull(this.pMonth_2.ToString(), true)) + 
                    (!this.DeductionBeneficiaryAccountFK_1.HasValue ? "" : ", @DeductionBeneficiaryAccountFK_1=" + Utils.valNull(this.DeductionBeneficiaryAccountFK_1.ToString(), true)) + 
                    (!this.DeductionBeneficiaryAccountFK_2.HasValue ? "" : ", @DeductionBeneficiaryAccountFK_2=" + Utils.valNull(this.DeductionBeneficiaryAccountFK_2.ToString(), true)) + 
                    (!this.PayGradeAmountFK_1.HasValue ? "" : ", @PayGradeAmountFK_1=" + Utils.valNull(this.PayGradeAmountFK_1.ToString(), true)) + 
                    (!this.PayGradeAmountFK_2.HasValue ? "" : ", @PayGradeAmountFK_2=" + Utils.valNull(this.PayGradeAmountFK_2.ToString(), true)) + 
                    (!this.PayItemDeductionBeneficiaryFK_1.HasValue ? "" : ", @PayItemDeductionBeneficiaryFK_1=" + Utils.valNull(this.PayItemDeductionBeneficiaryFK_1.ToString(), true)) + 
                    (!this.PayItemDeductionBeneficiaryFK_2.HasValue ? "" : ", @PayItemDeductionBeneficiaryFK_2=" + Utils.valNull(this.PayItemDeductionBeneficiaryFK_2.ToString(), true)) + 
                    (!this.PayItemScheduleFK_1.HasValue ? "" : ", @PayItemScheduleFK_1=" + Utils.valNull(this.PayItemScheduleFK_1.ToString(), true)) + 
                    (!this.PayItemScheduleFK_2.HasValue ? "" : ", @PayItemScheduleFK_2=" + Utils.valNull(this.PayItemScheduleFK_2.ToString(), true)) + 
                    (!this.PayGradeEmployeeFK_1.HasValue ? "" : ", @PayGradeEmployeeFK_1=" + Utils.valNull(this.PayGradeEmployeeFK_1.ToString(), true)) + 
                    (!this.PayGradeEmployeeFK_2.HasValue ? "" : ", @PayGradeEmployeeFK_2=" + Utils.valNull(this.PayGradeEmployeeFK_2.ToString(), true)) + 
                    (!this.EmployeeStagingFK_1.HasValue ? "" : ", @EmployeeStagingFK_1=" + Utils.valNull(this.EmployeeStagingFK_1.ToString(), true)) + 
                    (!this.EmployeeStagingFK_2.HasValue ? "" : ", @EmployeeStagingFK_2=" + Utils.valNull(this.EmployeeStagingFK_2.ToString(), true));
        }
        #endif
    }
}
