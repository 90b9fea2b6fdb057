using System.Linq;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxTransCode.Mapped.cs
    [Table("tbTaxTransCode", Schema = "dbo")]
    #endif
    public partial class TaxTransCode
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PayerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _PayeeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InsertUserFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _InsertDateTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdateUserFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdateDateTime;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _Deleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _RowNumber;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _RowColour;

        private CustomerBankAccount _CustomerBankAccountPayerFK;
        private CustomerBankAccount _CustomerBankAccountPayeeFK;

        private static string _SysDataSP = "SysDataPS_v3";

        public TaxTransCode() { }


        #region --[ Model Description ]--

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public string _ModelName { get { return "TaxTransCode"; } }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public string _TableName { get { return "tbTaxTransCode"; } }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public string _SelectSQL { get { return "SELECT [tbTaxTransCode].* FROM [dbo].[tbTaxTransCode] "; } }
        #endif

        #endregion



        

        #region --[ ForeignKeys ]--

        public virtual async Task<ICollection<TaxTransDetails>> TaxTransDetailsTaxTransCodeFKs(string sqlFilter = "")
        {
            ICollection<TaxTransDetails> _TaxTransDetails = await DTO.TaxTransDetails("SELECT * FROM tbTaxTransDetails WHERE [tbTaxTransDetails].TaxTransCodeFK = " + EntryID.ToString());
            return _TaxTransDetails;
        }

        [ForeignKey("PayerFK")]
        [InverseProperty("TaxTransCodePayerFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayerFK
        {
            get
            {
                if (_CustomerBankAccountPayerFK == null)
                {
                    _CustomerBankAccountPayerFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE [tbCustomerBankAccount].EntryID = " + this.PayerFK.ToString()).Result.FirstOrDefault();
                }
                return _CustomerBankAccountPayerFK;
            }
        }

        [ForeignKey("PayeeFK")]
        [InverseProperty("TaxTransCodePayeeFKs")]
        public virtual CustomerBankAccount CustomerBankAccountPayeeFK
        {
            get
            {
                if (_CustomerBankAccountPayeeFK == null)
                {
                    _CustomerBankAccountPayeeFK = DTO.CustomerBankAccount("SELECT * FROM tbCustomerBankAccount WHERE [tbCustomerBankAccount].EntryID = " + this.PayeeFK.ToString()).Result.FirstOrDefault();
                }
                return _CustomerBankAccountPayeeFK;
            }
        }


        #endregion


        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in TaxTransCode.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_All\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_First\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_Last\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_Previous\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransCode.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_Next\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransCode_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PayeeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxCode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InsertUserFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdateUserFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserEntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TaxCode_2;

        private string _SysDataSP = "SysDataPS_v3";

        public TaxTransCode_Search()
        {

        }

        

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in TaxTransCode_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransCode_Search\", " +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (PayerFK_1 != null ? ", @PayerFK_1 = " + Utils.valNull(PayerFK_1.ToString(), true) : "") +
                (PayerFK_2 != null ? ", @PayerFK_2 = " + Utils.valNull(PayerFK_2.ToString(), true) : "") +
                (PayeeFK_1 != null ? ", @PayeeFK_1 = " + Utils.valNull(PayeeFK_1.ToString(), true) : "") +
                (PayeeFK_2 != null ? ", @PayeeFK_2 = " + Utils.valNull(PayeeFK_2.ToString(), true) : "") +
                (TaxCode_1 != null ? ", @TaxCode_1 = " + Utils.valNull(TaxCode_1, false) : "");
        }
        #endif
    }

}
