using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AllatiaBankAccount.Mapped.cs
    [Table("tbAllatiaBankAccount", Schema = "dbo")]
    #endif
    public partial class AllatiaBankAccount
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int id;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int  entryId;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int  allatiaBankReportId;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int  allatiaBankReportFK;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  accountName;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        decimal?  nuban;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  accountNumber;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  accountCurrency;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime  dateOpened;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? dateClosed;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? createdBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? createdOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? updatedBy;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? updatedOn;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool  isDeleted;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long  sysRowVersion;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  sysRef;
        
        private AllatiaBankReport allatiaBankReportAllatiaBankReportFK;

        #region Custom Fields
        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public string _ModelName => "AllatiaBankAccount";
        public string _TableName => "tbAllatiaBankAccount";
        public string _SelectSQL => "SELECT * FROM [tbAllatiaBankAccount]";
        #endif

        #endregion Custom Fields

        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public override string ToString()
            => ToStringUrlParameters().Replace("?", "").Replace("&", "|").Replace("=", "");
        #endif
        
        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public string ToStringJson(bool withParents = true)
            => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("=", ": ").Replace("|", ", ").Replace(", , ", ", ");
        #endif
        
        public string ToStringUrlParameters(bool withParents = false)
            => $"?"
             + (EntryID < 1 ? "&entryId=" : $"&entryId={EntryID}")
             + (Id < 1 ? "&id=" : $"&id={Id}")
             + (AllatiaBankReportId < 1 ? "&allatiaBankReportId=" : $"&allatiaBankReportId={AllatiaBankReportId}")
             + (AllatiaBankReportFK < 1 ? "" : withParents ? $"&allatiaBankReportAllatiaBankReportFK=({AllatiaBankReportAllatiaBankReportFK.ToStringUrlParameters(withParents)})" : $"&allatiaBankReportFK={AllatiaBankReportFK}")
             + (string.IsNullOrEmpty(AccountName) ? "&accountName=" : $"&accountName={AccountName}")
             + (Nuban == null ? "&nuban=" : $"&nuban={Nuban}")
             + (string.IsNullOrEmpty(AccountNumber) ? "&accountNumber=" : $"&accountNumber={AccountNumber}")
             + (string.IsNullOrEmpty(AccountCurrency) ? "&accountCurrency=" : $"&accountCurrency={AccountCurrency}")
             + $"&dateOpened={DateOpened}"
             + (DateClosed == null ? "&dateClosed=" : $"&dateClosed={DateClosed}")
             + (CreatedBy == null ? "&createdBy=" : $"&createdBy={CreatedBy}")
             + (CreatedOn == null ? "&createdOn=" : $"&createdOn={CreatedOn}")
             + (UpdatedBy == null ? "&updatedBy=" : $"&updatedBy={UpdatedBy}")
             + (UpdatedOn == null ? "&updatedOn=" : $"&updatedOn={UpdatedOn}")
             + $"&isDeleted={IsDeleted}"
             + $"&sysRowVersion={SysRowVersion}"
             + (string.IsNullOrEmpty(SysRef) ? "&sysRef=" : $"&sysRef={SysRef}")
             + "&"
            ;
        
        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public string ToStringUrl()
            => ToStringUrlParameters().Replace("?", "").Replace("&", "");
        #endif
        
        // Children

        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public virtual async Task<ICollection<AllatiaAccountCorporate>> AllatiaAccountCorporateAllatiaBankAccountFKs(string sqlFilter = "")
            => (await DTO.AllatiaAccountCorporate_X($"{AllatiaAccountCorporate.SelectSQL} WHERE {AllatiaAccountCorporate._TableName}.{nameof(AllatiaAccountCorporate.AllatiaBankAccountFK)} = {this.Id.ToString()} {(sqlFilter == "" ? "" : " AND ( " + sqlFilter + " )" )}  ;"));
        #endif

        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public virtual async Task<ICollection<AllatiaAccountSignatory>> AllatiaAccountSignatoryAllatiaBankAccountFKs(string sqlFilter = "")
            => (await DTO.AllatiaAccountSignatory_X($"{AllatiaAccountSignatory.SelectSQL} WHERE {AllatiaAccountSignatory._TableName}.{nameof(AllatiaAccountSignatory.AllatiaBankAccountFK)} = {this.Id.ToString()} {(sqlFilter == "" ? "" : " AND ( " + sqlFilter + " )" )}  ;"));
        #endif

        // Parents

        #region Navigation Properties

        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        [ForeignKey("AllatiaBankReportFK")]
        [InverseProperty("AllatiaBankAccountAllatiaBankReportFKs")]
        public virtual AllatiaBankReport AllatiaBankReportAllatiaBankReportFK
            => (AllatiaBankReportFK < 1) ? null : (allatiaBankReportAllatiaBankReportFK ?? (allatiaBankReportAllatiaBankReportFK = DTO.AllatiaBankReport_X($"SELECT * FROM [tbAllatiaBankReport] WHERE Id = {AllatiaBankReportFK.ToString()}").FirstOrDefault()));
        #endif

        #endregion Navigation Properties

        // Capabilities

        #region Custom Code

        private static string sysDataSP = "spAllatiaBankAccount_Q";
        #if REPEAT // built in AllatiaBankAccount.Mapped.cs
        public static string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        #endif

        // LIST ALL
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
             + $" ,@search = {Utils.valNull(search)}"
             + $" ,@pageNo = {pageNo.ToString(CultureInfo.InvariantCulture)}"
             + $" ,@pageSize = {pageSize.ToString(CultureInfo.InvariantCulture)}"
             ;

        // GET FIRST
        public static string RowFirst(int id, string search = "")
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
             + $" ,@search = {Utils.valNull(search)}"
             + $" ,@id = {id.ToString(CultureInfo.InvariantCulture)}"

             ;

        // GET LAST
        public static string RowLast(int id, string search = "")
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
             + $" ,@search = {Utils.valNull(search)}"
             + $" ,@_id = {id.ToString(CultureInfo.InvariantCulture)}"

             ;

        // GET PREVIOUS
        public static string RowPrevious(int id, string search = "")
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
             + $" ,@search = {Utils.valNull(search)}"
             + $" ,@id_ = {id.ToString(CultureInfo.InvariantCulture)}"

             ;

        // GET NEXT
        public static string RowNext(int id, string search = "")
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"
             + $" ,@search = {Utils.valNull(search)}"
             + $" ,@_id = {id.ToString(CultureInfo.InvariantCulture)}"

             ;
        #endregion Custom Code
        public int AllatiaBankId { get; set; }
        public string Currency { get; set; }
        public decimal NUBAN { get; set; }
        public string NUBAN_validation { get; set; } // read by BusinessLogic.AllatiaBank-AllatiaAccountCorporate.cs
        public string RoutingNumber { get; set; }
        public string SortCode { get; set; }
        public string URL_UserName { get; set; }
        public string URL_Link { get; set; }
        public string URL_Password { get; set; }
    }
}
