using System.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BankAccountMandateClass.Mapped.cs
    [Table("tbBankAccountMandateClass", Schema = "dbo")]
    #endif
    public partial class BankAccountMandateClass
    {
        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public string _ModelName => "BankAccountMandateClass";
        public string _TableName => "tbBankAccountMandateClass";
        public string _SelectSQL => "select * from [dbo].[spBankAccountMandateClass_SEL]({0}, {1}, {2})";
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("BankAccountMandateClass?", "").Replace("=()", "=null").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("BankAccountMandateClass?", "").Replace("=()", "=null").Replace("datetime", "Date").Replace("time", "DateTime").Replace("()", "\"\"");
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "BankAccountMandateClass?" + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&") +
                   (BankAccountMandateFK < 1 ? "" : withParents ? "BankAccountMandateBankAccountMandateFK=" + BankAccountMandateBankAccountMandateFK.ToStringUrlParameters(withParents) + "&" : "BankAccountMandateFK=" + BankAccountMandateFK.ToString() + "&") + 
                   (string.IsNullOrEmpty(SignatoryClass) ? "SignatoryClass=()&" : "SignatoryClass=" + SignatoryClass + "&") +
                   (SignatoryCount < 1 ? "SignatoryCount=()&" : "SignatoryCount=" + SignatoryCount.ToString() + "&") +
                   (CreatedBy == null ? "CreatedByString=()&" : "CreatedByString=" + CreatedBy.ToString() + "&") +
                   (CreatedOn == null ? "CreatedOnString=()&" : "CreatedOnString=" + CreatedOn.ToString() + "&") +
                   (UpdatedBy == null ? "UpdatedByString=()&" : "UpdatedByString=" + UpdatedBy.ToString() + "&") +
                   (UpdatedOn == null ? "UpdatedOnString=()&" : "UpdatedOnString=" + UpdatedOn.ToString() + "&") +
                   "IsDeleted=" + IsDeleted.ToString() + "&" +
                   "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                   (string.IsNullOrEmpty(SysRef) ? "SysRef=()&" : "SysRef=" + SysRef + "&") +
                   "#";
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("BankAccountMandateClass?", "").Replace("#", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        [ForeignKey("BankAccountMandateFK")]
        [InverseProperty("BankAccountMandateClassBankAccountMandateFKs")]
        public virtual BankAccountMandate BankAccountMandateBankAccountMandateFK
        {
            get => BankAccountMandateFK < 1 ? null : _bankAccountMandateBankAccountMandateFK ?? (_bankAccountMandateBankAccountMandateFK = DTO.BankAccountMandate_X("SELECT * FROM tbBankAccountMandate WHERE EntryID = " + BankAccountMandateFK.ToString()).FirstOrDefault());
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := " + pageNo.ToString(CultureInfo.InvariantCulture) + ", pageSize := " + pageSize.ToString(CultureInfo.InvariantCulture) + ")";   
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -1, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -2, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -3, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        #if REPEAT // built in BankAccountMandateClass.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "select * from " + SysDataSP + "(UserEntryID := " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", SessionID := " + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", " + "search := " + MyCode.Utils.valNull(search) + ", pageNo := -4, rowID := " + id.ToString(CultureInfo.InvariantCulture) + ")";
        }
        #endif

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _entryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int _bankAccountMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _signatoryClass;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private byte _signatoryCount;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _createdBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _createdOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private int? _updatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private DateTime? _updatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private bool _isDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private long _sysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private string _sysRef;
        private BankAccountMandate _bankAccountMandateBankAccountMandateFK;
        private static string _sysDataSP = "dbo.spBankAccountMandateClass_SEL";
    }
}
