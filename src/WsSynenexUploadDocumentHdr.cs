using System.Linq;
using System;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tbWsSynenexUploadDocumentHdr", Schema = "dbo")]
    public partial class WsSynenexUploadDocumentHdr
    {

        #region Private Columns

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _WsNibssppApiFK; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HashValue; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ScheduleId; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Status; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _SenderFK; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Boolean _IsDeleted; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentFK; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IppFundingAccountFK; 
        #endregion

        #region Static Fields
        private static string _SysDataSP = "sp_sysdata";
        #endregion


        #region Models

        // Parents

		private WsNibssppApi _WsNibssppApiWsNibssppApiFK;
		private CustomerBankAccount _CustomerBankAccountSenderFK;
		private IcePayment _IcePaymentIcePaymentFK;
		private CustomerMandate _CustomerMandateCustomerMandateFK;
		private IppFundingAccount _IppFundingAccountIppFundingAccountFK;

        #endregion

        #region Parents

        // Parents


        /// <summary>
        /// Enables accessing the related record of WsNibssppApiWsNibssppApiFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadDocumentHdrWsNibssppApiFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("WsNibssppApiFK")]
		public virtual WsNibssppApi WsNibssppApiWsNibssppApiFK 
		{ 
            get 
            {
                if (this.WsNibssppApiFK < 1) return null;

                return _WsNibssppApiWsNibssppApiFK ?? (_WsNibssppApiWsNibssppApiFK = DTO.WsNibssppApi_X("SELECT * FROM tbWsNibssppApi WHERE EntryID=" + this.WsNibssppApiFK).FirstOrDefault());
            }
		 }
        /// <summary>
        /// Enables accessing the related record of CustomerBankAccountSenderFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadDocumentHdrSenderFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SenderFK")]
		public virtual CustomerBankAccount CustomerBankAccountSenderFK 
		{ 
            get 
            {
                if (this.SenderFK < 1) return null;

                return _CustomerBankAccountSenderFK ?? (_CustomerBankAccountSenderFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + this.SenderFK).FirstOrDefault());
            }
		 }
        /// <summary>
        /// Enables accessing the related record of IcePaymentIcePaymentFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IcePaymentFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadDocumentHdrIcePaymentFKs")]
		public virtual IcePayment IcePaymentIcePaymentFK 
		{ 
            get 
            {
                if (this.IcePaymentFK == null) return null;

                return _IcePaymentIcePaymentFK ?? (_IcePaymentIcePaymentFK = DTO.IcePayment_X("SELECT * FROM tbIcePayment WHERE EntryID=" + this.IcePaymentFK).FirstOrDefault());
            }
		 }
        /// <summary>
        /// Enables accessing the related record of CustomerMandateCustomerMandateFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerMandateFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadDocumentHdrCustomerMandateFKs")]
		public virtual CustomerMandate CustomerMandateCustomerMandateFK 
		{ 
            get 
            {
                if (this.CustomerMandateFK == null) return null;

                return _CustomerMandateCustomerMandateFK ?? (_CustomerMandateCustomerMandateFK = DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE EntryID=" + this.CustomerMandateFK).FirstOrDefault());
            }
		 }
        /// <summary>
        /// Enables accessing the related record of IppFundingAccountIppFundingAccountFK
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IppFundingAccountFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("WsSynenexUploadDocumentHdrIppFundingAccountFKs")]
		public virtual IppFundingAccount IppFundingAccountIppFundingAccountFK 
		{ 
            get 
            {
                if (this.IppFundingAccountFK == null) return null;

                return _IppFundingAccountIppFundingAccountFK ?? (_IppFundingAccountIppFundingAccountFK = DTO.IppFundingAccount_X("SELECT * FROM [tbIppFundingAccount] WHERE EntryID=" + this.IppFundingAccountFK).FirstOrDefault());
            }
		 } 
        #endregion



        #region ShortProperties

        /// <summary>
        /// Model Name = "WsSynenexUploadDocumentHdr"
        /// </summary>
        public string _ModelName {   get  { return "WsSynenexUploadDocumentHdr";} }
        /// <summary>
        /// Table Name = "tbWsSynenexUploadDocumentHdr"
        /// </summary>
        public string _TableName {   get  { return "tbWsSynenexUploadDocumentHdr";} }
        /// <summary>
        /// SELECT EntryID, WsNibssppApiFK, HashValue, ScheduleId, ClientId, Status, SenderName, SenderId, SenderFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, IcePaymentFK, DateConfirmed, CustomerMandateFK, IppFundingAccountFK
        /// </summary>
        public string _SelectSQL {   get  { return @" SELECT EntryID, WsNibssppApiFK, HashValue, ScheduleId, ClientId, Status, SenderName, SenderId, SenderFK, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef, IcePaymentFK, DateConfirmed, CustomerMandateFK, IppFundingAccountFK FROM";} }
        #endregion




        #region Methods

        /// <summary>
        /// Returns a url string with field names and their values. It Uses ["" as the enclosing character for a value] and [&] to concat the values i.e EntryID=1&Name="Ken"
        /// </summary>
        /// <example>
        /// EntryID=1&UserID=1&CustomerID="1"&Name="Ken"
        /// </example>
        /// <returns>string</returns>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("@", "=").Replace("{~}", "\"").Replace("$", "&");
        }



        /// <summary>
        /// Returns a url string with field names and their values. It Uses [\" as the enclosing character for a value] and [,] to concat the values i.e "EntryID":1,"Name":"Ken"
        /// </summary>
        /// <example>
        /// {"EntryID":1,"UserID":1,"CustomerID":"1","Name":"Ken"}
        /// </example>
        /// <param name="withParents">When True, it will attach the Parents to the json results</param>
        /// <returns>string</returns>
        /// 
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("@", "=").Replace("{~}", "\"").Replace("$", "&").Replace("{", "{~}").Replace("}", "}");
        }



        /// <summary>
        /// Returns a url string with field names, their values. It Uses ["" as the enclosing character for a value] and [&] to concat the values i.e EntryID=1&Name="Ken"
        /// </summary>
        /// <example>
        /// EntryID=1&UserID=1&CustomerID="1"&Name="Ken"
        /// </example>
        /// <returns>string</returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" +
 (EntryID < 1 ? "" : "EntryID@" + this.EntryID + "$") + 
 (this.WsNibssppApiFK < 1 ? "" : (!withParents ? "WsNibssppApiFK@" + this.WsNibssppApiFK + "$" : "WsNibssppApiWsNibssppApiFK@" + this.WsNibssppApiWsNibssppApiFK.ToStringUrlParameters(withParents) + "{c}")) + 
 (string.IsNullOrEmpty(HashValue) ? "" : "HashValue@" + this.HashValue + "$") + 
 (string.IsNullOrEmpty(ScheduleId) ? "" : "ScheduleId@" + this.ScheduleId + "$") + 
 (string.IsNullOrEmpty(ClientId) ? "" : "ClientId@" + this.ClientId + "$") + 
 (string.IsNullOrEmpty(Status) ? "" : "Status@" + this.Status + "$") + 
 (string.IsNullOrEmpty(SenderName) ? "" : "SenderName@" + this.SenderName + "$") + 
 (string.IsNullOrEmpty(SenderId) ? "" : "SenderId@" + this.SenderId + "$") + 
 (this.SenderFK < 1 ? "" : (withParents ? "CustomerBankAccountSenderFK@" + this.CustomerBankAccountSenderFK.ToStringUrlParameters(withParents) + "{c}" : "SenderFK@" + this.SenderFK + "$")) + 
 (this.CreatedBy == null ? "" : "CreatedBy@" + this.CreatedBy + "$") + 
 (this.CreatedOn == null ? "" : "CreatedOn@" + this.CreatedOn + "$") + 
 (this.UpdatedBy == null ? "" : "UpdatedBy@" + this.UpdatedBy + "$") + 
 (this.UpdatedOn == null ? "" : "UpdatedOn@" + this.UpdatedOn + "$") + 
 "IsDeleted@" + this.IsDeleted + "$" + 
 "SysRowVersion@" + this.SysRowVersion + "$" + 
 (string.IsNullOrEmpty(SysRef) ? "" : "SysRef@" + this.SysRef + "$") + 
 (this.IcePaymentFK == null ? "" : (withParents ? "IcePaymentIcePaymentFK@" + this.IcePaymentIcePaymentFK.ToStringUrlParameters(withParents) + "{c}" : "IcePaymentFK@" + this.IcePaymentFK + "$")) + 
 (this.DateConfirmed == null ? "" : "DateConfirmed@" + this.DateConfirmed + "$") + 
 (this.CustomerMandateFK == null ? "" : (withParents ? "CustomerMandateCustomerMandateFK@" + this.CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "{c}" : "CustomerMandateFK@" + this.CustomerMandateFK + "$")) + 
 (this.IppFundingAccountFK == null ? "" : (withParents ? "IppFundingAccountIppFundingAccountFK@" + this.IppFundingAccountIppFundingAccountFK.ToStringUrlParameters(withParents) + "{c}" : "IppFundingAccountFK@" + this.IppFundingAccountFK + "$")) + 
"}" ;
        }

        /// <summary>
        /// Returns a url string with field names and their values.
        /// It only inlcude the fields on the model that dont have a value as null
        /// </summary>
        /// <returns>string</returns>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false)
                    .Replace("{", "").Replace("}", "")
                    .Replace("$", "&");
        }
        #endregion

        #region ClassMethods

          ///<Summary>
        /// collection of CustomerMandateApproval
        ///</Summary>
        /// <param name="sqlFilter">A sql constraint as a string e.g " EntryID=1 AND Status='y'"
        /// </param>	
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<CustomerMandateApproval>> CustomerMandateApprovalWsSynenexUploadDocumentHdrFKs(string sqlFilter = "")
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		return DTO.CustomerMandateApproval_X("SELECT * FROM tbCustomerMandateApproval WHERE WsSynenexUploadDocumentHdrFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		} 
		         
          ///<Summary>
        /// collection of WsSynenexUploadDocumentIn
        ///</Summary>
        /// <param name="sqlFilter">A sql constraint as a string e.g " EntryID=1 AND Status='y'"
        /// </param>	
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsSynenexUploadDocumentIn>> WsSynenexUploadDocumentInWsSynenexUploadDocumentHdrFKs(string sqlFilter = "")
		{ 
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
		return DTO.WsSynenexUploadDocumentIn_X(" ParentFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
		}
        #endregion

        #region Statics

        /// <summary>
        /// Procedure that enables instant Pagination, Evaluation and Tallying of Data
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP ; } set { _SysDataSP = value; } }



        /// <summary>
        /// Instant pagination method to return rows as an array. It is evaluated on the sql server and is very fast.
        /// </summary>
        /// <example>
        /// column1,column2,column3<br></br>value1,value2,value3<br></br>
        /// </example>
        /// <param name="search">Simple full text search with the pattern %search%</param>
        /// <param name="pageNo">The specific page you want to obtain</param>
        /// <param name="pageSize">The number of items to return per page</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + WsSynenexUploadDocumentHdr.SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Instant pagination method to return the first row as an array. It is evaluated on the sql server and is very fast.
        /// </summary>
        /// <example>
        /// column1,column2,column3<br></br>value1,value2,value3<br></br>
        /// </example>
        /// <param name="id">Id</param>
        /// <param name="search">Simple full text search with the pattern %search%</param>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + WsSynenexUploadDocumentHdr.SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + 1 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        } 
        /// <summary>
        /// Instant pagination method to return the last row as an array. It is evaluated on the sql server and is very fast.
        /// </summary>
        /// <example>
        /// column1,column2,column3<br></br>value1,value2,value3<br></br>
        /// </example>
        /// <param name="id">Id</param>
        /// <param name="search">Simple full text search with the pattern %search%</param>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + WsSynenexUploadDocumentHdr.SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + 2 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// Instant pagination method to return the previous row as an array. It is evaluated on the sql server and is very fast.
        /// </summary>
        /// <example>
        /// column1,column2,column3<br></br>value1,value2,value3<br></br>
        /// </example>
        /// <param name="id">Id</param>
        /// <param name="search">Simple full text search with the pattern %search%</param>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + WsSynenexUploadDocumentHdr.SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + 2 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Instant pagination method to return the next row as an array. It is evaluated on the sql server and is very fast.
        /// </summary>
        /// <example>
        /// column1,column2,column3<br></br>value1,value2,value3<br></br>
        /// </example>
        /// <param name="id">Id</param>
        /// <param name="search">Simple full text search with the pattern %search%</param>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + WsSynenexUploadDocumentHdr.SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'," + ErpWeb.Services.MyCode.Utils.valNull(search) + "," + 1 + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string ClientId { get { return _ClientId; } set { _ClientId = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public string HashValue { get { return _HashValue; } set { _HashValue = value; } }
        public int? IcePaymentFK { get { return _IcePaymentFK; } set { _IcePaymentFK = value; } }
        public int? IppFundingAccountFK { get { return _IppFundingAccountFK; } set { _IppFundingAccountFK = value; } }
        public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string ScheduleId { get { return _ScheduleId; } set { _ScheduleId = value; } }
        public int SenderFK { get { return _SenderFK; } set { _SenderFK = value; } }
        public string SenderId { get { return _SenderId; } set { _SenderId = value; } }
        public string SenderName { get { return _SenderName; } set { _SenderName = value; } }
        public string Status { get { return _Status; } set { _Status = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        public int WsNibssppApiFK { get { return _WsNibssppApiFK; } set { _WsNibssppApiFK = value; } }
    }


    /// <summary>
    /// A class to enable sql 2008 full text search string construction.
    /// Strings enclosed by % will be constructed with a LIKE match or an exact match otherwise given
    /// e.g, "%ken%" OwnerName = 'LIKE %ken%'
    ///      "ken"   OwnerName = 'ken'
    /// </summary>
    public partial class WsSynenexUploadDocumentHdr_Search
    {



        #region Privates Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsNibssppApiFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HashValue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ScheduleId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Status_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SenderFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IppFundingAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WsNibssppApiFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HashValue_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ScheduleId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ClientId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Status_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SenderId_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SenderFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IppFundingAccountFK_2;
        #endregion

        #region Statics

        /// <summary>
        /// Procedure that enables instant Pagination, Evaluation and Tallying of Data
        /// </summary>
        #if REPEAT // built in WsSynenexUploadDocumentHdr_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        private string _SysDataSP = "sp_sysdata";
        #endregion
        #region Methods


        /// <summary>
        /// Returns a server side sql 2008 SP_EXECUTESQL parsabe string with column names and their values
        /// </summary>
        public string Search()
        {
            return
"EXEC " + SysDataSP + " 10611,'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "','" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + 
(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + 
(!WsNibssppApiFK_1.HasValue ? "" : ",@WsNibssppApiFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true)) + 
(!WsNibssppApiFK_2.HasValue ? "" : ",@WsNibssppApiFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true)) + 
(HashValue_1 == null ? "" : ",@HashValue_1=" + ErpWeb.Services.MyCode.Utils.valNull(HashValue_1, false)) + 
(ScheduleId_1 == null ? "" : ",@ScheduleId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ScheduleId_1, false)) + 
(ClientId_1 == null ? "" : ",@ClientId_1=" + ErpWeb.Services.MyCode.Utils.valNull(ClientId_1, false)) + 
(Status_1 == null ? "" : ",@Status_1=" + ErpWeb.Services.MyCode.Utils.valNull(Status_1, false)) + 
(SenderName_1 == null ? "" : ",@SenderName_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1, false)) + 
(SenderId_1 == null ? "" : ",@SenderId_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1, false)) + 
(!SenderFK_1.HasValue ? "" : ",@SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + 
(!SenderFK_2.HasValue ? "" : ",@SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true)) + 
(!IcePaymentFK_1.HasValue ? "" : ",@IcePaymentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true)) + 
(!IcePaymentFK_2.HasValue ? "" : ",@IcePaymentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true)) + 
(!DateConfirmed_1.HasValue ? "" : ",@DateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1))) + 
(!DateConfirmed_2.HasValue ? "" : ",@DateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2))) + 
(!CustomerMandateFK_1.HasValue ? "" : ",@CustomerMandateFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) + 
(!CustomerMandateFK_2.HasValue ? "" : ",@CustomerMandateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) + 
(!IppFundingAccountFK_1.HasValue ? "" : ",@IppFundingAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true)) + 
(!IppFundingAccountFK_2.HasValue ? "" : ",@IppFundingAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true));
        }
        #endregion
    }
}
