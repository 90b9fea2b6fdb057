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
    #if REPEAT // built in AllatiaBank.Mapped.cs
    [Table("tbAllatiaBank", Schema = "dbo")]
    #endif
    public partial class AllatiaBank
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int id;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int  entryId;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  bankName;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int  cbnCode;
        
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
        

        #region Custom Fields
        #if REPEAT // built in AllatiaBank.Mapped.cs
        public string _ModelName => "AllatiaBank";
        public string _TableName => "tbAllatiaBank";
        public string _SelectSQL => "SELECT * FROM [tbAllatiaBank]";
        #endif

        #endregion Custom Fields

        public override string ToString()
            => ToStringUrlParameters().Replace("?", "").Replace("&", "|").Replace("=", "");
        
        public string ToStringJson(bool withParents = true)
            => ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "|").Replace("=", ": ").Replace("|", ", ").Replace(", , ", ", ");
        
        #if REPEAT // built in AllatiaBank.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
            => $"?"
             + (EntryID < 1 ? "&entryId=" : $"&entryId={EntryID}")
             + (Id < 1 ? "&id=" : $"&id={Id}")
             + (string.IsNullOrEmpty(BankName) ? "&bankName=" : $"&bankName={BankName}")
             + (CbnCode < 1 ? "&cbnCode=" : $"&cbnCode={CbnCode}")
             + (CreatedBy == null ? "&createdBy=" : $"&createdBy={CreatedBy}")
             + (CreatedOn == null ? "&createdOn=" : $"&createdOn={CreatedOn}")
             + (UpdatedBy == null ? "&updatedBy=" : $"&updatedBy={UpdatedBy}")
             + (UpdatedOn == null ? "&updatedOn=" : $"&updatedOn={UpdatedOn}")
             + $"&isDeleted={IsDeleted}"
             + $"&sysRowVersion={SysRowVersion}"
             + "&"
            ;
        #endif
        
        public string ToStringUrl()
            => ToStringUrlParameters().Replace("?", "").Replace("&", "");
        
        // Children

        #if REPEAT // built in AllatiaBank.Mapped.cs
        public virtual async Task<ICollection<AllatiaBankReport>> AllatiaBankReportAllatiaBankFKs(string sqlFilter = "")
            => (await DTO.AllatiaBankReport_X($"{AllatiaBankReport.SelectSQL}  {(sqlFilter == "" ? ";" : sqlFilter)}"));
        #endif

        // Capabilities

        #region Custom Code

        private static string sysDataSP = "spAllatiaBank_Q";
        #if REPEAT // built in AllatiaBank.Mapped.cs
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
    }

    #region Custom Code

    public partial class AllatiaBank_Search
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? entryId1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? entryId2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? id1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? id2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  bankName1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string  bankName2;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? cbnCode1;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? cbnCode2;


        private string sysDataSP = "spAllatiaBank_Q";
        #if REPEAT // built in AllatiaBank.Mapped.cs
        public string SysDataSP { private get => sysDataSP; set =>sysDataSP = value; }
        #endif

        // SEARCH
        #if REPEAT // built in AllatiaBank.Mapped.cs
        public string Search()
            => $"EXEC {SysDataSP}"
             + $" @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "1")}"
             + $" ,@SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))}"

             + (EntryID_1 == null ? "" : $",@EntryID_1 = {Utils.valNull(EntryID_1.ToString(), true)}" )
             + (EntryID_2 == null ? "" : $",@EntryID_2 = {Utils.valNull(EntryID_2.ToString(), true)}" ) 
             + (Id_1 == null ? "" : $",@Id_1 = {Utils.valNull(Id_1.ToString(), true)}" )
             + (Id_2 == null ? "" : $",@Id_2 = {Utils.valNull(Id_2.ToString(), true)}" )
             + (BankName_1 == null ? "" : $",@BankName_1 = {Utils.valNull(BankName_1, false)}" )
             + (CbnCode_1 == null ? "" : $",@CbnCode_1 = {Utils.valNull(CbnCode_1.ToString(), true)}" )
             + (CbnCode_2 == null ? "" : $",@CbnCode_2 = {Utils.valNull(CbnCode_2.ToString(), true)}" );
        #endif
    }

    #endregion Custom Code
}
