using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;
using System.Collections;
using System.Security.Claims;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    // ************************************************************************************
    // tbSubscriptionFeatures
    // <summary>
    /// Container Class for tbSubscriptionFeatures
    /// </summary>
    // ************************************************************************************

    #if REPEAT // built in SubscriptionFeatures.Mapped.cs
    [Table("tbSubscriptionFeatures", Schema = "dbo")]
    #endif
    public partial class SubscriptionFeatures
    {
        #region Fields
        #region Fields
        // Variables
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FeatureName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsBit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsNumeric;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsString;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FeatureDescription;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        #endregion
        // End of Variables
        #endregion
        #region Constructors
        #region Constructors
        public SubscriptionFeatures()
        {
        }

        #endregion
        #endregion
        #region Model Info
        #region Model Info
        #if REPEAT // built in SubscriptionFeatures.Mapped.cs
        public string _ModelName => "SubscriptionFeatures";
        public string _TableName => "tbSubscriptionFeatures";
        public string _SelectSQL => "dbo.spSubscriptionFeatures_ALL";
        #endif
        #endregion
        #endregion
        #region ToString
        #region ToString
        #if REPEAT // built in SubscriptionFeatures.Mapped.cs
        public override string ToString() => ToStringUrlParameters().Replace(@"}?",@"}").Replace(@"?undefined",@"").Replace("&undefined","");
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace(@"}?",@"}").Replace(@"?undefined",@"").Replace(@"""",@"'").Replace(@"?",@"{").Replace(@"&",@",");
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            "?" +
            ((EntryID < 1) ? "" : @"EntryID=" + EntryID + "&") +
            ((string.IsNullOrEmpty(FeatureName)) ? "" : @"FeatureName=" + FeatureName + "&") +
            @"IsBit=" + IsBit + "&" +
            @"IsNumeric=" + IsNumeric + "&" +
            @"IsDate=" + IsDate + "&" +
            @"IsString=" + IsString + "&" +
            ((string.IsNullOrEmpty(FeatureDescription)) ? "" : @"FeatureDescription=" + FeatureDescription + "&") +
            ((!CreatedBy.HasValue) ? "" : @"CreatedBy=" + CreatedBy + "&") +
            ((!CreatedOn.HasValue) ? "" : @"CreatedOn=" + CreatedOn + "&") +
            ((!UpdatedBy.HasValue) ? "" : @"UpdatedBy=" + UpdatedBy + "&") +
            ((!UpdatedOn.HasValue) ? "" : @"UpdatedOn=" + UpdatedOn + "&") +
            @"IsDeleted=" + IsDeleted + "&" +
            @"SysRowVersion=" + SysRowVersion + "&" +
            "undefined";
        }
        public string ToStringUrl() => ToStringUrlParameters(false).Replace(@"?",@"").Replace(@"undefined",@"").Replace(@"&",@"");
        #endif
        #endregion
        #endregion
        #region Children
        #region Children
        // Lazy Children
        #if REPEAT // built in SubscriptionFeatures.Mapped.cs
        public virtual async Task<ICollection<SubscriptionServiceFeatures>> SubscriptionServiceFeaturesSubscriptionFeaturesFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            ControllersHub Ctx = new ControllersHub();
            var dt = await Ctx.SqlToDataTableAsync(SubscriptionServiceFeatures.ALL() + " Where SubscriptionFeaturesFK = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " And " + sqlFilter));
            var conv = Utils.DataTableToClass<SubscriptionServiceFeatures>(dt);
            return conv;
        }
        #endif
        #endregion
        #endregion
        #region Sql
        #region Sql
        private static string _SysDataSP = Sessions.DefaultSysDataSP;
        #if REPEAT // built in SubscriptionFeatures.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + ".spSubscriptionFeatures_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "") { return "Exec " + SysDataSP + ".spSubscriptionFeatures_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "Exec " + SysDataSP + ".spSubscriptionFeatures_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "Exec " + SysDataSP + ".spSubscriptionFeatures_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @PreviousEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "Exec " + SysDataSP + ".spSubscriptionFeatures_ALL @_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @_SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
        #endregion
        #endregion
    }
}
