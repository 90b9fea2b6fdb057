/*
 * Holds one row of tbRequestTemplateProvider, which links a RequestTemplate (RequestTemplateFK), a
 * Noncorporate (RequestedBy) and a LicensedCustomer (ProviderFK), with send, accept and completion
 * times plus audit and row-version columns. Every display method starts from
 * ToStringUrlParameters, which builds brace-delimited key/value text; ToString, ToStringJson and
 * ToStringUrl only change that text with string replacements. The parent properties load their
 * related rows through DTO queries keyed by the foreign-key values and cache the results. The
 * static spCalls methods build EXEC statements for the procedure named in the shared static
 * SysDataSP, and each statement carries the current session's user and session ids.
 */
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Table("tbRequestTemplateProvider", Schema = "dbo")]
    public class RequestTemplateProvider
    {
        #region C'Tor

        public RequestTemplateProvider()
        {
        }

        #endregion //c'tor

        /// <summary>
        /// This value is static, so one assignment changes the procedure named by ALL and by all
        /// the Row* builders for every instance. The getter is private, so outside code can set it
        /// but cannot read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "uspSysData_Providers";

        #region Properties (columns)

        /// <summary>
        /// Primary Key
        /// </summary> 
        private int _EntryID;
        /// <summary>
        /// ToStringUrlParameters treats a value below 1 as having no key and writes "EntryID: null"
        /// instead of a quoted number.
        /// </summary>
        public int EntryID
        {
            set { _EntryID = value; }
            get { return _EntryID; }
        }

        /// <summary>
        /// Field of type int
        /// </summary> 
        private int _RequestedBy;
        /// <summary>
        /// A value below 1 means there is no parent. In that case NoncorporateRequestedBy returns
        /// null and the field is left out of the display text.
        /// </summary>
        public int RequestedBy
        {
            set { _RequestedBy = value; }
            get { return _RequestedBy; }
        }

        /// <summary>
        /// Field of type int
        /// </summary> 
        private int _RequestTemplateFK;
        public int RequestTemplateFK
        {
            set { _RequestTemplateFK = value; }
            get { return _RequestTemplateFK; }
        }

        /// <summary>
        /// Field of type int
        /// </summary> 
        private int _ProviderFK;
        public int ProviderFK
        {
            set { _ProviderFK = value; }
            get { return _ProviderFK; }
        }

        /// <summary>
        /// Field of type datetime
        /// </summary> 
        private DateTime _SentToProvider;
        /// <summary>
        /// This is not nullable, so ToStringUrlParameters always writes it. An unset value prints
        /// as DateTime.MinValue in the current culture's format.
        /// </summary>
        public DateTime SentToProvider
        {
            set { _SentToProvider = value; }
            get { return _SentToProvider; }
        }

        /// <summary>
        /// Field of type datetime
        /// </summary> 
        private DateTime? _AcceptedByProvider;
        public DateTime? AcceptedByProvider
        {
            set { _AcceptedByProvider = value; }
            get { return _AcceptedByProvider; }
        }

        /// <summary>
        /// Field of type datetime
        /// </summary> 
        private DateTime? _RequestCompleted;
        public DateTime? RequestCompleted
        {
            set { _RequestCompleted = value; }
            get { return _RequestCompleted; }
        }

        /// <summary>
        /// Field of type int
        /// </summary> 
        private int? _CreatedBy;
        public int? CreatedBy
        {
            set { _CreatedBy = value; }
            get { return _CreatedBy; }
        }

        /// <summary>
        /// Field of type datetime
        /// </summary> 
        private DateTime? _CreatedOn;
        public DateTime? CreatedOn
        {
            set { _CreatedOn = value; }
            get { return _CreatedOn; }
        }

        /// <summary>
        /// Field of type int
        /// </summary> 
        private int? _UpdatedBy;
        public int? UpdatedBy
        {
            set { _UpdatedBy = value; }
            get { return _UpdatedBy; }
        }

        /// <summary>
        /// Field of type datetime
        /// </summary> 
        private DateTime? _UpdatedOn;
        public DateTime? UpdatedOn
        {
            set { _UpdatedOn = value; }
            get { return _UpdatedOn; }
        }

        /// <summary>
        /// Field of type bit
        /// </summary> 
        private bool _IsDeleted;
        public bool IsDeleted
        {
            set { _IsDeleted = value; }
            get { return _IsDeleted; }
        }

        /// <summary>
        /// RowVersion
        /// </summary> 
        private Int64 _SysRowVersion;
        public Int64 SysRowVersion
        {
            set { _SysRowVersion = value; }
            get { return _SysRowVersion; }
        }

        /// <summary>
        /// ClientRec
        /// </summary> 
        private string _SysRef;
        /// <summary>
        /// ToStringUrlParameters writes SysRef: null for both a null and an empty string, so the
        /// two cases cannot be told apart in the output.
        /// </summary>
        public string SysRef
        {
            set { _SysRef = value; }
            get { return _SysRef; }
        }

        #endregion //properties (columns)

        #region Generic methods

        public string _ModelName { get { return "RequestTemplateProvider"; } }
        public string _TableName { get { return "tbRequestTemplateProvider"; } }
        /// <summary>
		/// Column list for Search procedures.
		/// </summary>
		public string _SelectSQL { get { return "EntryID,RequestedBy,RequestTemplateFK,ProviderFK,SentToProvider,AcceptedByProvider,RequestCompleted,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef"; } }
               #endregion

		#region Display

		
		/// <summary>
		/// Removes every double quote and collapses doubled braces. For example, {EntryID: "5",
		/// SysRef: "A"} becomes {EntryID: 5, SysRef: A}. Parents are never expanded here.
		/// </summary>
		public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("}}", "}").Replace("{{", "{").Replace("\"", "");
        }

        /// <summary>
        /// Turns the key/value text into JSON-like text by quoting the keys. Replacing ": " closes
        /// each key's quote, replacing ", " opens the next one, and replacing "{" opens the first.
        /// For example, {EntryID: "5", IsDeleted: "False"} becomes {"EntryID": "5", "IsDeleted":
        /// "False"}. With withParents true, each nested parent object is rewritten the same way.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("}}", "}").Replace("{{", "{").Replace(": ", "\": ").Replace(", ", ", \"").Replace("{", "{\"");
        }

        /// <summary>
        /// When withParents is true, each foreign key with a value of 1 or more is replaced by its
        /// parent's own ToStringUrlParameters inside braces. That nesting produces "{{" and "}}",
        /// which the callers collapse. Foreign keys below 1 are left out entirely. Nullable columns
        /// print null when they have no value. IsDeleted prints as True or False.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "{" +
                (EntryID < 1 ? "EntryID: null" : "EntryID: \"" + EntryID.ToString() + "\"") +
                (RequestedBy < 1 ? "" :
                    (withParents ?
                        ", RequestedBy: {" + NoncorporateRequestedBy.ToStringUrlParameters(withParents) + "}" :
                        ", RequestedBy: \"" + RequestedBy.ToString() + "\""
                    )
                ) +
                (RequestTemplateFK < 1 ? "" :
                    (withParents ?
                        ", RequestTemplateFK: {" + RequestTemplateRequestTemplateFK.ToStringUrlParameters(withParents) + "}" :
                        ", RequestTemplateFK: \"" + RequestTemplateFK.ToString() + "\""
                    )
                ) +
                (ProviderFK < 1 ? "" :
                    (withParents ?
                        ", ProviderFK: {" + LicensedCustomerProviderFK.ToStringUrlParameters(withParents) + "}" :
                        ", ProviderFK: \"" + ProviderFK.ToString() + "\""
                    )
                ) +
                ", SentToProvider: \"" +
                SentToProvider +
                "\"" +
                (AcceptedByProvider == null ? ", AcceptedByProvider: null" : ", AcceptedByProvider: \"" + AcceptedByProvider.ToString() + "\"") +
                (RequestCompleted == null ? ", RequestCompleted: null" : ", RequestCompleted: \"" + RequestCompleted.ToString() + "\"") +
                (CreatedBy == null ? ", CreatedBy: null" : ", CreatedBy: \"" + CreatedBy.ToString() + "\"") +
                (CreatedOn == null ? ", CreatedOn: null" : ", CreatedOn: \"" + CreatedOn.ToString() + "\"") +
                (UpdatedBy == null ? ", UpdatedBy: null" : ", UpdatedBy: \"" + UpdatedBy.ToString() + "\"") +
                (UpdatedOn == null ? ", UpdatedOn: null" : ", UpdatedOn: \"" + UpdatedOn.ToString() + "\"") +
                ", IsDeleted: \"" +
                IsDeleted +
                "\", SysRowVersion: \"" +
                SysRowVersion +
                "\"" +
                (String.IsNullOrEmpty(SysRef) ? ", SysRef: null" : ", SysRef: \"" + SysRef + "\"") +
                "}";
        }

        /// <summary>
        /// for POSTS. Values should not be null
        /// </summary>
        /// <returns></returns>
        public string ToStringUrl()
        {
            // Removes all braces and quotes. For example, {EntryID: "5", IsDeleted: "False"}
            // becomes EntryID: 5, IsDeleted: False. Parents are never expanded here.
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("\"", "");
        }

        #endregion //display


        #region parents


        [ForeignKey("RequestedBy"), InverseProperty("RequestTemplateProviderRequestedBys")]
        public virtual Noncorporate NoncorporateRequestedBy
        {
            // Returns null without querying when RequestedBy is below 1. Otherwise it returns the
            // cached object or runs the query and stores the first row.
            get
            {
                // If the query finds no row, FirstOrDefault gives null, so nothing is cached and
                // every later read queries again. Once a row has been cached, it is returned
                // without a new query even if RequestedBy changes afterwards.
                return (RequestedBy < 1) ? null : _NonCorporateRequestedBy ?? (_NonCorporateRequestedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + RequestedBy.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for NoncorporateRequestedBy. Only that getter assigns it.
        /// </summary>
        private Noncorporate _NonCorporateRequestedBy;

        [ForeignKey("RequestTemplateFK"), InverseProperty("RequestTemplateProviderRequestTemplateFKs")]
        public virtual RequestTemplate RequestTemplateRequestTemplateFK
        {
            get
            {
                // Same lazy pattern as the requester: no query when RequestTemplateFK is below 1,
                // and a missing row is not cached, so the next read queries again.
                return (RequestTemplateFK < 1) ? null : _RequestTemplateRequestTemplateFK ?? (_RequestTemplateRequestTemplateFK = DTO.RequestTemplate_X("SELECT * FROM tbRequestTemplate WHERE EntryID = " + RequestTemplateFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for RequestTemplateRequestTemplateFK. Only that getter assigns it.
        /// </summary>
        private RequestTemplate _RequestTemplateRequestTemplateFK;

        [ForeignKey("ProviderFK"), InverseProperty("RequestTemplateProviderProviderFKs")]
        public virtual LicensedCustomer LicensedCustomerProviderFK
        {
            get
            {
                // Same lazy pattern, keyed by ProviderFK against tbLicensedCustomer. No query runs
                // when ProviderFK is below 1.
                return (ProviderFK < 1) ? null : _LicensedCustomerProviderFK ?? (_LicensedCustomerProviderFK = DTO.LicensedCustomer_X("SELECT * FROM tbLicensedCustomer WHERE EntryID = " + ProviderFK.ToString()).FirstOrDefault());
            }
        }
        /// <summary>
        /// Backing cache for LicensedCustomerProviderFK. Only that getter assigns it.
        /// </summary>
        private LicensedCustomer _LicensedCustomerProviderFK;

        #endregion //parents

        #region spCalls

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // If a session value is absent, the fallback "null" is used. That puts the bare word
            // null into the statement for @UserEntryID, and passes "null" to
            // SingleQuotesExceptNull for @SessionID.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
            ", @TableName= 'tbRequestTemplateProvider', @ShowSelectFields = 'Cols1', @ModelName = 'RequestTemplateProvider', @NewDataSet=1, @Search = " + Utils.valNull(search) + ", @List = 'All'" +
            ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
            ", @TableName= 'tbRequestTemplateProvider', @ShowSelectFields = 'Cols1', @ModelName = 'RequestTemplateProvider', @NewDataSet=1, @Search = " + Utils.valNull(search) + ", @List = 'OneFirst', @RowRef = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
            ", @TableName= 'tbRequestTemplateProvider', @ShowSelectFields = 'Cols1', @ModelName = 'RequestTemplateProvider', @NewDataSet=1, @Search = " + Utils.valNull(search) + ", @List = 'OneLast', @RowRef = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
            ", @TableName= 'tbRequestTemplateProvider', @ShowSelectFields = 'Cols1', @ModelName = 'RequestTemplateProvider', @NewDataSet=1, @Search = " + Utils.valNull(search) + ", @List = 'OnePrev', @RowRef = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) +
            ", @TableName= 'tbRequestTemplateProvider', @ShowSelectFields = 'Cols1', @ModelName = 'RequestTemplateProvider', @NewDataSet=1, @Search = " + Utils.valNull(search) + ", @List = 'OneNext', @RowRef = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion
    }
}
