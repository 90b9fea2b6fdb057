using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in Rank.Mapped.cs
    [Table("tbRank", Schema = "dbo")]
    #endif
    public partial class Rank
    {
        private int _EntryID;
        private string _RankName;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private int? _CadreFK;
        private string _SysRef;
        private string _Abbrev;
        private int? _Seniority;
        #if REPEAT // built in Rank.Mapped.cs
        private Cadre _CadreCadreFK;
        private static string SysDataSP { get; set; } = "proc_SysDATA_";
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public string _ModelName => @"Rank";
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public string _TableName => @"tbRank";
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public string _SelectSQL => @"SELECT [EntryID], [RankName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [CadreFK], [SysRef], [Abbrev], [Seniority] FROM [dbo].tbRank";
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace(",", "").Replace("%20", " ").Replace(@"%2F", "");
        }
        #endif

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace(",", "").Replace("%20", " ")
                .Replace(@"%22", @"""")
                .Replace("&", ",")
                .Replace("=", ":");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return $"" +
                $"{(EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")}" +
                $"{(string.IsNullOrEmpty(RankName) ? "" : "&RankName=" + RankName + "")}" +
                $"{(!CreatedBy.HasValue ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")}" +
                $"{(!CreatedOn.HasValue ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")}" +
                $"{(!UpdatedBy.HasValue ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")}" +
                $"{(!UpdatedOn.HasValue ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")}" +
                $"&IsDeleted={IsDeleted}" +
                $"&SysRowVersion={SysRowVersion}" +
                $"{(!CadreFK.HasValue ? "" : ( withParents ? "&CadreCadreFK=" + CadreCadreFK.ToStringUrlParameters(withParents) + "" : $"&CadreFK={CadreFK.ToString()}" + ""))}" +
                $"{(string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "")}" +
                $"{(string.IsNullOrEmpty(Abbrev) ? "" : "&Abbrev=" + Abbrev + "")}" +
                $"{(!Seniority.HasValue ? "" : "&Seniority=" + Seniority.ToString() + "")}" +
                $""        ;
        }

        #if REPEAT // built in Rank.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("&", "").Replace("?", "").Replace("%22", "");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<AppointmentRequest>> AppointmentRequestRequestForRanks(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.AppointmentRequest_X($"{_getRequestForID}={EntryID.ToString()}")
                : DTO.AppointmentRequest_X($"{_getRequestForID}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<AttendanceType>> AttendanceTypeRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.AttendanceType_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.AttendanceType_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<CorporateStaffing>> CorporateStaffingRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.CorporateStaffing_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.CorporateStaffing_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<DepartmentAppraisalCriteria>> DepartmentAppraisalCriteriaRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.DepartmentAppraisalCriteria_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.DepartmentAppraisalCriteria_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<Deployment>> DeploymentRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.Deployment_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.Deployment_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<Employee>> EmployeeRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.Employee_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.Employee_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsFromRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.EmployeePromotions_X($"{_getFromRankFK}={EntryID.ToString()}")
                : DTO.EmployeePromotions_X($"{_getFromRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<EmployeePromotions>> EmployeePromotionsToRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.EmployeePromotions_X($"{_getToRankFK}={EntryID.ToString()}")
                : DTO.EmployeePromotions_X($"{_getToRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        public virtual async Task<ICollection<PayGrade>> PayGradeRankFKs(string sqlFilter = "")
        {
            return string.IsNullOrEmpty(sqlFilter)
                ? DTO.PayGrade_X($"{_getRankFK}={EntryID.ToString()}")
                : DTO.PayGrade_X($"{_getRankFK}={EntryID.ToString()} AND ({sqlFilter})");
        }
        #endif

        #if REPEAT // built in Rank.Mapped.cs
        [ForeignKey("CadreFK")]
        [InverseProperty("RankCadreFKs")]
        public virtual Cadre CadreCadreFK => CadreFK == null ? null : _CadreCadreFK ?? (_CadreCadreFK = DTO.Cadre_X($"{_getEntryID}={CadreFK.ToString()}").FirstOrDefault());
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP}Rank_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@PageNo = {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},@PageSize = {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP}Rank_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP}Rank_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP}Rank_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP}Rank_ALL " +
                $"@CurrentUserLoginID = {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@CurrentSessionID = {ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" +
                $",@Search = {ErpWeb.Services.MyCode.Utils.valNull(search)},@GoToRow = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
    }
}
