/*
 * Holds one delivery action row and turns it into text or into stored-procedure calls. ToString,
 * ToStringJson and ToStringUrl all start from the single string that ToStringUrlParameters builds,
 * then rewrite it with chained Replace calls, so a change to that builder changes all four forms.
 * The static builders and the child loader read SysDataSP, which is one static value shared by
 * every instance. Child DeliveryProgress rows come through DTO.DeliveryProgress, filtered on this
 * row's EntryID, and are kept in a field after each load.
 */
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
    [Table("tbDeliveryAction", Schema = "dbo")]
    public partial class DeliveryAction
    {
        
        #region Generated Properties



        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _DeliveryActionName;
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
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsRequired;
        #endregion
        /// <summary>
        /// Static, so a single assignment through SysDataSP changes the prefix that every EXEC
        /// builder in this class puts before "DeliveryAction.ALL".
        /// </summary>
        static string _SysDataSP = "";
        /// <summary>
        /// The column list follows the declared field order, including the audit, deletion and
        /// row-version columns.
        /// </summary>
        public string _ModelName { get { return "DeliveryAction"; } } public string _TableName { get { return "tbDeliveryAction"; } } public string _SelectSQL { get { return "SELECT [EntryID],[DeliveryActionName],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[IsRequired] FROM [dbo].tbDeliveryAction"; } }


        /// <summary>
        /// Example: EntryID 5, name Pick, IsDeleted false, SysRowVersion 3, IsRequired true gives
        /// "(EntryID=5;DeliveryActionName=Pick;IsDeleted=False;SysRowVersion=3;IsRequired=True;)",
        /// because the class-name prefix is cut back to "(" and every comma becomes a semicolon.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("DeliveryAction(", "(").Replace("DeliveryAction ", "").Replace(",", ";"); }
        
        public string ToStringJson(bool withParents = true)
        {
            // The Replace calls run in order: first the prefix is cut back to "(", then every "="
            // becomes a colon followed by a double quote, and last every ")" becomes a double
            // quote followed by a brace. An "=" or ")" inside a value is rewritten the same way.
            return ToStringUrlParameters(withParents).Replace("DeliveryAction(", "(").Replace("DeliveryAction ", "").Replace("=", ": \"").Replace("),", "}").Replace(")", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Null or empty optional values and an EntryID below 1 are left out entirely.
            // IsDeleted, SysRowVersion and IsRequired always appear. Every pair ends in a comma,
            // so the result always ends in ",)".
            return "DeliveryAction("
                + (EntryID < 1 ? "" : "EntryID=" + EntryID + ",")
                + (string.IsNullOrEmpty(DeliveryActionName) ? "" : "DeliveryActionName=" + DeliveryActionName + ",")
                + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + ",")
                + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + ",")
                + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + ",")
                + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + ",")
                + "IsDeleted=" + IsDeleted + ","
                + "SysRowVersion=" + SysRowVersion + ","
                + "IsRequired=" + IsRequired + ","
                + ")";
        }
        public string ToStringUrl()
        {
            // Example: with only the required values set, this gives
            // "IsDeleted=False&SysRowVersion=3&IsRequired=True&)". The closing parenthesis from
            // the builder stays at the end.
            return ToStringUrlParameters().Replace("DeliveryAction(", "").Replace("Warehouse ", "").Replace(",", "&");
        }



        
        #region Core Relational



        // FKs



        // ChildFKs


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ICollection<DeliveryProgress> _DeliveryProgressDeliveryActionFKs;
        /// <summary>
        /// Builds a filter where the DeliveryAction column equals this EntryID, then adds sqlFilter
        /// after a space, so any extra condition must begin with its own connective. Every call
        /// reloads the rows and overwrites the cached field.
        /// </summary>
        public virtual async Task<ICollection<DeliveryProgress>> DeliveryProgressDeliveryActionFKs(string sqlFilter = "")
        {
            return _DeliveryProgressDeliveryActionFKs = await DTO.DeliveryProgress(" [DeliveryAction]=" + EntryID + " " + sqlFilter);
        }






        #endregion

        #region Generated SP Wrapper
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)  + ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) ; }

        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + "DeliveryAction.ALL @LoginID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(search) + ", @RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }

        #endregion


        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string DeliveryActionName { get { return _DeliveryActionName; } set { _DeliveryActionName = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsRequired { get { return _IsRequired; } set { _IsRequired = value; } }
        /// <summary>
        /// Setting this affects all instances at once, because it wraps the static field.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
    #endregion
}
