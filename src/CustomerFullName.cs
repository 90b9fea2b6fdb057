using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;





namespace ErpWeb.Services.Models
{
    #region Model
    #if REPEAT // built in CustomerFullName.Mapped.cs
    [Table("tbCustomerFullName", Schema = "dbo")]
    #endif
    public partial class CustomerFullName
    {
        
        #region Generated Properties



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _FullName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Gender;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _Birthdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        #endregion
        static string _SysDataSP = "";
        #if REPEAT // built in CustomerFullName.Mapped.cs
        public string _ModelName { get { return "CustomerFullName"; } } public string _TableName { get { return "tbCustomerFullName"; } } public string _SelectSQL { get { return "SELECT [EntryID],[FullName],[Gender],[Birthdate] FROM [dbo].tbCustomerFullName"; } }
        #endif


        #if REPEAT // built in CustomerFullName.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("CustomerFullName(", "(").Replace("CustomerFullName ", "").Replace(",", ";"); }
        #endif
        
        #if REPEAT // built in CustomerFullName.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("CustomerFullName(", "(").Replace("CustomerFullName ", "").Replace("=", ": \"").Replace("),", "}").Replace(")", "\"}");
        }
        #endif

        #if REPEAT // built in CustomerFullName.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "CustomerFullName("
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + ",")
                + (string.IsNullOrEmpty(FullName) ? "" : "FullName=" + FullName + ",")
                + (string.IsNullOrEmpty(Gender) ? "" : "Gender=" + Gender + ",")
                + (!Birthdate.HasValue ? "" : "Birthdate=" + Birthdate + ",")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + ",")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + ",")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + ",")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + ",")
                + "IsDeleted=" + IsDeleted + ","
                + "SysRowVersion=" + SysRowVersion + ","
                + ")";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("CustomerFullName(", "").Replace("Warehouse ", "").Replace(",", "&");
        }
        #endif



        
        #region Core Relational



        // FKs



        // ChildFKs


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ICollection<CourierCustomer> _CourierCustomerCustomerFullNameFKs;
        #if REPEAT // built in CustomerFullName.Mapped.cs
        public virtual async Task<ICollection<CourierCustomer>> CourierCustomerCustomerFullNameFKs(string sqlFilter = "")
        {
            return _CourierCustomerCustomerFullNameFKs = await CourierCustomer.SelectBy(" [CustomerFullName]=" + EntryID + " " + sqlFilter);
        }
        #endif






        #endregion

        #region Generated SP Wrapper
        #if REPEAT // built in CustomerFullName.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ; }
        #endif

        #if REPEAT // built in CustomerFullName.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + "CustomerFullName.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif

        #endregion


    }
    #endregion
}
