using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using MyCode = ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region WsRmtDeactivateMerchantHdr_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtDeactivateMerchantHdr_Search
    {
        #region properties
        private string _sysDataSP = A.OTWB.B(991627);
        #endregion

        public WsRmtDeactivateMerchantHdr_Search()
        {
        }

        #region : Procedural

        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) +
                (EntryID_1 == null ? "" : A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (WsRmtGatewayFunctionsFK_1 == null ? "" : A.OTWB.B(979156) + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) +
                (WsRmtGatewayFunctionsFK_2 == null ? "" : A.OTWB.B(979219) + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) +
                (REQUEST_ID_1 == null ? "" : A.OTWB.B(979282) + MyCode.Utils.valNull(REQUEST_ID_1, false)) +
                (REQUEST_TS_1 == null ? "" : A.OTWB.B(979358) + MyCode.Utils.valNull(REQUEST_TS_1, false)) +
                (REQUEST_HASH_1 == null ? "" : A.OTWB.B(979395) + MyCode.Utils.valNull(REQUEST_HASH_1, false)) +
                (SenderName_1 == null ? "" : A.OTWB.B(979436) + MyCode.Utils.valNull(SenderName_1, false)) +
                (SenderId_1 == null ? "" : A.OTWB.B(979473) + MyCode.Utils.valNull(SenderId_1, false)) +
                (SenderFK_1 == null ? "" : A.OTWB.B(190321) + MyCode.Utils.valNull(SenderFK_1.ToString(), true)) +
                (SenderFK_2 == null ? "" : A.OTWB.B(190354) + MyCode.Utils.valNull(SenderFK_2.ToString(), true));
        }
        #endif
        #endregion

        #region : Foreign Keys

        #endregion

        #region : DDL-FK providers

        #endregion

        #region : dependant related parent fields

        #endregion

        #region : data properties

        #region - start close free range
        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _EntryID_1 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _WsRmtGatewayFunctionsFK_1 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        public int? WsRmtGatewayFunctionsFK_1
        {
            get { return _WsRmtGatewayFunctionsFK_1; }
            set { _WsRmtGatewayFunctionsFK_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private string _REQUEST_ID_1 = null;
        #endif
        [MaxLength(500)]
        [Display(Name = "REQUEST_ID")]
        public string REQUEST_ID_1
        {
            get { return _REQUEST_ID_1; }
            set { _REQUEST_ID_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private string _REQUEST_TS_1 = null;
        #endif
        [MaxLength(500)]
        [Display(Name = "REQUEST_TS")]
        public string REQUEST_TS_1
        {
            get { return _REQUEST_TS_1; }
            set { _REQUEST_TS_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private string _REQUEST_HASH_1 = null;
        #endif
        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]
        public string REQUEST_HASH_1
        {
            get { return _REQUEST_HASH_1; }
            set { _REQUEST_HASH_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private string _SenderName_1 = null;
        #endif
        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_1
        {
            get { return _SenderName_1; }
            set { _SenderName_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private string _SenderId_1 = null;
        #endif
        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public string SenderId_1
        {
            get { return _SenderId_1; }
            set { _SenderId_1 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _SenderFK_1 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1
        {
            get { return _SenderFK_1; }
            set { _SenderFK_1 = value; }
        }
        #endregion

        #region - start close free range
        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _EntryID_2 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _WsRmtGatewayFunctionsFK_2 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? WsRmtGatewayFunctionsFK_2
        {
            get { return _WsRmtGatewayFunctionsFK_2; }
            set { _WsRmtGatewayFunctionsFK_2 = value; }
        }

        private string _REQUEST_ID_2 = null;
        [MaxLength(500)]
        [Display(Name = "REQUEST_ID")]
        public string REQUEST_ID_2
        {
            get { return _REQUEST_ID_2; }
            set { _REQUEST_ID_2 = value; }
        }

        private string _REQUEST_TS_2 = null;
        [MaxLength(500)]
        [Display(Name = "REQUEST_TS")]
        public string REQUEST_TS_2
        {
            get { return _REQUEST_TS_2; }
            set { _REQUEST_TS_2 = value; }
        }

        private string _REQUEST_HASH_2 = null;
        [MaxLength(150)]
        [Display(Name = "REQUEST_HASH")]
        public string REQUEST_HASH_2
        {
            get { return _REQUEST_HASH_2; }
            set { _REQUEST_HASH_2 = value; }
        }

        private string _SenderName_2 = null;
        [MaxLength(150)]
        [Display(Name = "SenderName")]
        public string SenderName_2
        {
            get { return _SenderName_2; }
            set { _SenderName_2 = value; }
        }

        private string _SenderId_2 = null;
        [MaxLength(50)]
        [Display(Name = "SenderId")]
        public string SenderId_2
        {
            get { return _SenderId_2; }
            set { _SenderId_2 = value; }
        }

        #if REPEAT // built in WsRmtDeactivateMerchantHdr.cs
        private int? _SenderFK_2 = null;
        #endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SenderFK_2
        {
            get { return _SenderFK_2; }
            set { _SenderFK_2 = value; }
        }
        #endregion
        #endregion
    }
    #endregion
}
