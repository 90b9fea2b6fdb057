using System.Linq;
using System.Globalization;
// ReSharper disable All

namespace ErpWeb.Services.Models {
    #region Model

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using MyCode;

    [Table("tbIceCheckMandate", Schema = "dbo")]
    public partial class IceCheckMandate {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IceCheckFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _IcePaymentLastEid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RequestedAmount;
        

        // EntryID
        // IceCheckFK
        private IceCheck _IceCheckIceCheckFK;
        // CustomerMandateFK
        private CustomerMandate _CustomerMandateCustomerMandateFK;
        // DateConfirmed
        // IcePaymentLastEid
        // CreatedBy
        // CreatedOn
        // UpdatedBy
        // UpdatedOn
        // IsDeleted
        // SysRowVersion
        // SysRef
        // RequestedAmount

        public IceCheckMandate() {
        }// ctor

        #region SP's

        public string _ModelName
        { get { return "IceCheckMandate"; } }
        public string _TableName
        { get { return "tbIceCheckMandate"; } }
        public string _SelectSQL
        { get { return "SELECT * FROM dbo.tbIceCheckMandate"; } }
        #region SysDataSP

        private static string _SysDataSP = "sp_Select_IceCheckMandate_WHR";
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion SysDataSP

        #endregion SP's

        #region JSON Methods

        public override string ToString() {
            return ToStringUrlParameters().
                Replace("&amp;", "&").
                Replace("&#39;", "'").
                Replace("%20", " ");
        }//method

        public string ToStringJson(bool withParents = true) {
            return ToStringUrlParameters(withParents).
                Replace("&amp;", "&").
                Replace("&#39;", "'").
                Replace("%20", " ").
                Replace("%25", "%").
                Replace("%26", "/");
        }//method

        public string ToStringUrlParameters(bool withParents = false) {
            return "" +
                "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") +
                (IceCheckFK < 1 ? "" :
                    withParents ? (
                    "&IceCheckIceCheckFK=" + IceCheckIceCheckFK.ToStringUrlParameters(withParents) + "&") :
                        "&IceCheckFK=" + IceCheckFK.ToString()) +
                (CustomerMandateFK == null ? "" :
                    withParents ? (
                    "&CustomerMandateCustomerMandateFK=" + CustomerMandateCustomerMandateFK.ToStringUrlParameters(withParents) + "&") :
                        "&CustomerMandateFK=" + CustomerMandateFK.ToString()) +
                "&DateConfirmed=" + (DateConfirmed == null ? "" :
                        "" + DateConfirmed.ToString()) +
                "&IcePaymentLastEid=" + (IcePaymentLastEid < 1 ? "" :
                        "" + IcePaymentLastEid.ToString()) +
                "&CreatedBy=" + (CreatedBy == null ? "" :
                        "" + CreatedBy.ToString()) +
                "&CreatedOn=" + (CreatedOn == null ? "" :
                        "" + CreatedOn.ToString()) +
                "&UpdatedBy=" + (UpdatedBy == null ? "" :
                        "" + UpdatedBy.ToString()) +
                "&UpdatedOn=" + (UpdatedOn == null ? "" :
                        "" + UpdatedOn.ToString()) +
                "&IsDeleted=" +
                    IsDeleted.ToString() +
                "&SysRowVersion=" +
                    SysRowVersion.ToString() +
                "&SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" :
                    "" + SysRef + "") +
                "&RequestedAmount=" + (RequestedAmount == null ? "" :
                        "" + RequestedAmount.ToString()) +
            "";
        }//method

        public string ToStringUrl() {
            return ToStringUrlParameters().
                Replace("&", "").
                Replace("DateConfirmed=&", "DateConfirmed=").
                Replace("IcePaymentLastEid=&", "IcePaymentLastEid=");
        }//method

        #endregion JSON Methods

        #region Virtuals

        [ForeignKey("IceCheckFK"), InverseProperty("IceCheckMandateIceCheckFKs")]
        public virtual IceCheck IceCheckIceCheckFK {
            get {
                return IceCheckFK < 1 ? null : _IceCheckIceCheckFK = 
                    _IceCheckIceCheckFK ?? DTO.IceCheck_X("SELECT * FROM tbIceCheck WHERE [EntryID] = " + IceCheckFK.ToString()).FirstOrDefault()
                ;
            }//get
        }//prop

        [ForeignKey("CustomerMandateFK"), InverseProperty("IceCheckMandateCustomerMandateFKs")]
        public virtual CustomerMandate CustomerMandateCustomerMandateFK {
            get {
                return CustomerMandateFK == null ? null : _CustomerMandateCustomerMandateFK = 
                    _CustomerMandateCustomerMandateFK ?? DTO.CustomerMandate_X("SELECT * FROM tbCustomerMandate WHERE [EntryID] = " + CustomerMandateFK.ToString()).FirstOrDefault()
                ;
            }//get
        }//prop

        public virtual async Task<ICollection<CustomerMandateApproval>> CustomerMandateApprovalIceCheckMandateFKs(string sqlFilter = "") {
            return DTO.CustomerMandateApproval_X("SELECT * FROM tbCustomerMandateApproval CustomerMandateApproval WHERE CustomerMandateApproval.[IceCheckMandateFK] = " + _EntryID + " " + sqlFilter);
        }//method

        public virtual async Task<ICollection<IcePayment>> IcePaymentIceCheckMandateFKs(string sqlFilter = "") {
            return DTO.IcePayment_X("SELECT * FROM tbIcePayment IcePayment WHERE IcePayment.[IceCheckMandateFK] = " + _EntryID + " " + sqlFilter);
        }//method

        #endregion Virtuals

        #region SQLClient

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=N" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=N" + Utils.valNull(search) + ", @EntryID1=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=N" + Utils.valNull(search) + ", @EntryID2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=N" + Utils.valNull(search) + ", @EntryIDPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=N" + Utils.valNull(search) + ", @EntryIDNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #endregion SQLClient

        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int? CustomerMandateFK { get { return _CustomerMandateFK; } set { _CustomerMandateFK = value; } }
        public DateTime? DateConfirmed { get { return _DateConfirmed; } set { _DateConfirmed = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int IceCheckFK { get { return _IceCheckFK; } set { _IceCheckFK = value; } }
        public int IcePaymentLastEid { get { return _IcePaymentLastEid; } set { _IcePaymentLastEid = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public decimal? RequestedAmount { get { return _RequestedAmount; } set { _RequestedAmount = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }//class

    public partial class IceCheckMandate_Search {


        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IceCheckFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerMandateFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateConfirmed_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentLastEid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _IcePaymentLastEid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RequestedAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _RequestedAmount_2;
        
        public IceCheckMandate_Search() {
        }// ctor
        #region SysDataSP

        private string _SysDataSP = "sp_Select_IceCheckMandate_WHR";
        #if REPEAT // built in IceCheckMandate_Search.cs
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #endregion SysDataSP

        #region SQLClient

        #if REPEAT // built in IceCheckMandate_Search.cs
        public string Search() {
            return "EXEC " + SysDataSP + " " +
                "@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (!IceCheckFK_1.HasValue ? "" : ", @IceCheckFK_1 = " + MyCode.Utils.valNull(IceCheckFK_1.ToString(), true)) +
                (!IceCheckFK_2.HasValue ? "" : ", @IceCheckFK_2 = " + MyCode.Utils.valNull(IceCheckFK_2.ToString(), true)) +
                (!CustomerMandateFK_1.HasValue ? "" : ", @CustomerMandateFK_1 = " + MyCode.Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
                (!CustomerMandateFK_2.HasValue ? "" : ", @CustomerMandateFK_2 = " + MyCode.Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
                (!DateConfirmed_1.HasValue ? "" : ", @DateConfirmed_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_1))) +
                (!DateConfirmed_2.HasValue ? "" : ", @DateConfirmed_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateConfirmed_2))) +
                (!IcePaymentLastEid_1.HasValue ? "" : ", @IcePaymentLastEid_1 = " + MyCode.Utils.valNull(IcePaymentLastEid_1.ToString(), true)) +
                (!IcePaymentLastEid_2.HasValue ? "" : ", @IcePaymentLastEid_2 = " + MyCode.Utils.valNull(IcePaymentLastEid_2.ToString(), true)) +
                (!RequestedAmount_1.HasValue ? "" : ", @RequestedAmount_1 = " + MyCode.Utils.valNull(RequestedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!RequestedAmount_2.HasValue ? "" : ", @RequestedAmount_2 = " + MyCode.Utils.valNull(RequestedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif

        #endregion SQLClient

    }//class

    #endregion Model
}//namespace
