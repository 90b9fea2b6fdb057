using System.Linq;
using Newtonsoft.Json;
using System;
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxTransDetails", Schema = "dbo")]
    public partial class TaxTransDetails
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxTransCodeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TaxTransTypeFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsPayerLiable;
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

        private TaxTransCode _TaxTransCodeTaxTransCodeFK;
        private TaxTransType _TaxTransTypeTaxTransTypeFK;

        private static string _SysDataSP = "SysDataPS_v3";

        public TaxTransDetails() { }


        #region --[ Model Description ]--

        public string _ModelName { get { return "TaxTransDetails"; } }

        public string _TableName { get { return "tbTaxTransDetails"; } }

        public string _SelectSQL { get { return "SELECT [tbTaxTransDetails].* FROM [dbo].[tbTaxTransDetails] "; } }

        #endregion



        

        #region --[ ForeignKeys ]--

        [ForeignKey("TaxTransCodeFK")]
        [InverseProperty("TaxTransDetailsTaxTransCodeFKs")]
        public virtual TaxTransCode TaxTransCodeTaxTransCodeFK
        {
            get
            {
                if (_TaxTransCodeTaxTransCodeFK == null)
                {
                    _TaxTransCodeTaxTransCodeFK = DTO.TaxTransCode("SELECT * FROM tbTaxTransCode WHERE [tbTaxTransCode].EntryID = " + this.TaxTransCodeFK.ToString()).Result.FirstOrDefault();
                }
                return _TaxTransCodeTaxTransCodeFK;
            }
        }

        [ForeignKey("TaxTransTypeFK")]
        [InverseProperty("TaxTransDetailsTaxTransTypeFKs")]
        public virtual TaxTransType TaxTransTypeTaxTransTypeFK
        {
            get
            {
                if (_TaxTransTypeTaxTransTypeFK == null)
                {
                    _TaxTransTypeTaxTransTypeFK = DTO.TaxTransType("SELECT * FROM tbTaxTransType WHERE [tbTaxTransType].EntryID = " + this.TaxTransTypeFK.ToString()).Result.FirstOrDefault();
                }
                return _TaxTransTypeTaxTransTypeFK;
            }
        }
        #endregion


        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in TaxTransDetails_Model.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_All\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransDetails_Model.cs
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_First\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransDetails_Model.cs
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_Last\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransDetails_Model.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_Previous\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TaxTransDetails_Model.cs
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_Next\", " +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                   ", @Search = " + Utils.valNull(search) + ", @Id = " + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxTransDetails_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxTransCodeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxTransTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsPayerLiable_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _InsertUserFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdateUserFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserEntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsPayerLiable_2;

        private string _SysDataSP = "SysDataPS_v3";

        public TaxTransDetails_Search()
        {

        }

        

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #if REPEAT // built in TaxTransDetails_Model.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @Action=\"TaxTransDetails_Search\", " +
                " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (TaxTransCodeFK_1 != null ? ", @TaxTransCodeFK_1 = " + Utils.valNull(TaxTransCodeFK_1.ToString(), true) : "") +
                (TaxTransCodeFK_2 != null ? ", @TaxTransCodeFK_2 = " + Utils.valNull(TaxTransCodeFK_2.ToString(), true) : "") +
                (TaxTransTypeFK_1 != null ? ", @TaxTransTypeFK_1 = " + Utils.valNull(TaxTransTypeFK_1.ToString(), true) : "") +
                (TaxTransTypeFK_2 != null ? ", @TaxTransTypeFK_2 = " + Utils.valNull(TaxTransTypeFK_2.ToString(), true) : "") +
                (IsPayerLiable_1 != null ? ", @IsPayerLiable_1 = " + Utils.valNull(IsPayerLiable_1.ToString(), true) : "");
        }
        #endif
    }

}
