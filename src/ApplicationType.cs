using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ApplicationType.Mapped.cs
    [Table("tbApplicationType", Schema = "dbo")]
    #endif
    public  partial class ApplicationType
    {
        private static string _sysDataSP = "dbo";

        #if REPEAT // built in ApplicationType.Mapped.cs
        public string _ModelName => "ApplicationType";
        public string _TableName => "tbApplicationType";
        public string _SelectSQL =>"SELECT * FROM tbApplicationType";
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("%3C", "<").Replace("%3e", "");
        }
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("%3C", "<").Replace("%5", @"\""").Replace("?", "").Replace("*&", "");
        }
        #endif


        public string ToStringUrlParameters(bool withParents = false)
        {
            return ($"%3C%25" +
                $"{(EntryID < 1 ? "" : $"EntryID={EntryID.ToString()}%3e")}" +
                $"{(string.IsNullOrEmpty(ApplicationTypeName) ? "" : $"ApplicationTypeName={ApplicationTypeName}%3e")}" +
                $"{(string.IsNullOrEmpty(ViewTemplate) ? "" : $"ViewTemplate={ViewTemplate}%3e")}" +
                $"{(string.IsNullOrEmpty(ReportTemplate) ? "" : $"ReportTemplate={ReportTemplate}%3e")}" +
                $"{(!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy.ToString()}%3e")}" +
                $"{(!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn.ToString()}%3e")}" +
                $"{(!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy.ToString()}%3e")}" +
                $"{(!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn.ToString()}%3e")}" +
                $"AutoKey=-1%3e" +
                $"IsDeleted={IsDeleted.ToString()}%3e" +
                $"SysRowVersion={SysRowVersion.ToString()}" +
                $"%3C/%25");
        }

        #if REPEAT // built in ApplicationType.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("%3C%25", "").Replace("AutoKey=-1%3e", "").Replace("%3e", "");  
        }
        #endif

        #region Children_statements
        #if REPEAT // built in ApplicationType.Mapped.cs
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicationProcessingAction>> ApplicationProcessingActionApplicationTypeFKs(string sqlFilter = "")
        {
            string theSQLSelect = "SELECT * FROM dbo.tbApplicationProcessingAction WHERE ApplicationTypeFK = " + this.EntryID.ToString() + " " + (!string.IsNullOrEmpty(sqlFilter) ? " AND (" + sqlFilter.Trim() + ")" : "");
            var returnValue = await DTO.tbApplicationProcessingAction_LST(theSQLSelect);
            return returnValue.ToList();
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicationSubmitted>> ApplicationSubmittedApplicationTypeFKs(string sqlFilter = "")
        {
            string theSQLSelect = "SELECT * FROM dbo.tbApplicationSubmitted WHERE ApplicationTypeFK = " + this.EntryID.ToString() + " " + (!string.IsNullOrEmpty(sqlFilter) ? " AND (" + sqlFilter.Trim() + ")" : "");
            var returnValue = await DTO.tbApplicationSubmitted_LST(theSQLSelect);
            return returnValue.ToList();
        }
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<ApplicationTemplate>> ApplicationTemplateApplicationTypeFKs(string sqlFilter = "")
        {
            string theSQLSelect = "SELECT * FROM dbo.tbApplicationTemplate WHERE ApplicationTypeFK = " + this.EntryID.ToString() + " " + (!string.IsNullOrEmpty(sqlFilter) ? " AND (" + sqlFilter.Trim() + ")" : "");
            var returnValue = await DTO.tbApplicationTemplate_LST(theSQLSelect);
            return returnValue.ToList();
        }
        #endif
        #endregion

        #if REPEAT // built in ApplicationType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstApplicationTypeExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000) WHERE _RowNumber BETWEEN ((({pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} - 1) * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}) + 1) AND ({pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)})) SELECT * FROM X ORDER BY X._RowNumber";
        }
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstApplicationTypeExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstApplicationTypeExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstApplicationTypeExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID < {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ORDER BY X.EntryID DESC";
        }
        #endif

        #if REPEAT // built in ApplicationType.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $"WITH X AS (SELECT *, COUNT(EntryID) OVER() AS XRecVol FROM {SysDataSP}_lstApplicationTypeExtended('{Utils.GetSessionValue(Sessions.UserEntryID)}', {Utils.GetSessionValue(Sessions.SessionID)}, {Utils.valNull(search)}, 1, 1 * 1000000000)) SELECT TOP(1) X.* FROM X WHERE X.EntryID > {id.ToString(System.Globalization.CultureInfo.InvariantCulture)} ORDER BY X.EntryID ASC";
        }
        #endif
    }
}
