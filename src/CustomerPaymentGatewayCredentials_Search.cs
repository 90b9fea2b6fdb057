using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class CustomerPaymentGatewayCredentials_Search
    {
        public CustomerPaymentGatewayCredentials_Search()
        {
        }

        #region properties

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _EntryID_1;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _CustomerFK_1;
        #endif
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? CustomerFK_1
        {
            get { return _CustomerFK_1; }
            set { _CustomerFK_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayFK_1;
        #endif
        [Display(Name = "PaymentGatewayFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? PaymentGatewayFK_1
        {
            get { return _PaymentGatewayFK_1; }
            set { _PaymentGatewayFK_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayApiFK_1;
        #endif
        [Display(Name = "PaymentGatewayApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? PaymentGatewayApiFK_1
        {
            get { return _PaymentGatewayApiFK_1; }
            set { _PaymentGatewayApiFK_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _CustomerId_1;
        #endif
        [MaxLength(150)]
        [Display(Name = "CustomerId")]
        public string CustomerId_1
        {
            get { return _CustomerId_1; }
            set { _CustomerId_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _UserName_1;
        #endif
        [MaxLength(150)]
        [Display(Name = "UserName")]
        public string UserName_1
        {
            get { return _UserName_1; }
            set { _UserName_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _Password_1;
        #endif
        [MaxLength(150)]
        [Display(Name = "Password")]
        public string Password_1
        {
            get { return _Password_1; }
            set { _Password_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayRoleFK_1;
        #endif
        [Display(Name = "PaymentGatewayRoleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? PaymentGatewayRoleFK_1
        {
            get { return _PaymentGatewayRoleFK_1; }
            set { _PaymentGatewayRoleFK_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _PasswordNotes_1;
        #endif
        [MaxLength(500)]
        [Display(Name = "PasswordNotes")]
        public string PasswordNotes_1
        {
            get { return _PasswordNotes_1; }
            set { _PasswordNotes_1 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _EntryID_2;
        #endif
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _CustomerFK_2;
        #endif
        [Display(Name = "CustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? CustomerFK_2
        {
            get { return _CustomerFK_2; }
            set { _CustomerFK_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayFK_2;
        #endif
        [Display(Name = "PaymentGatewayFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? PaymentGatewayFK_2
        {
            get { return _PaymentGatewayFK_2; }
            set { _PaymentGatewayFK_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayApiFK_2;
        #endif
        [Display(Name = "PaymentGatewayApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? PaymentGatewayApiFK_2
        {
            get { return _PaymentGatewayApiFK_2; }
            set { _PaymentGatewayApiFK_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _CustomerId_2;
        #endif
        [MaxLength(150)]
        [Display(Name = "CustomerId")]
        public string CustomerId_2
        {
            get { return _CustomerId_2; }
            set { _CustomerId_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _UserName_2;
        #endif
        [MaxLength(150)]
        [Display(Name = "UserName")]
        public string UserName_2
        {
            get { return _UserName_2; }
            set { _UserName_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _Password_2;
        #endif
        [MaxLength(150)]
        [Display(Name = "Password")]
        public string Password_2
        {
            get { return _Password_2; }
            set { _Password_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        int? _PaymentGatewayRoleFK_2;
        #endif
        [Display(Name = "PaymentGatewayRoleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? PaymentGatewayRoleFK_2
        {
            get { return _PaymentGatewayRoleFK_2; }
            set { _PaymentGatewayRoleFK_2 = value; }
        }

        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        string _PasswordNotes_2;
        #endif
        [MaxLength(500)]
        [Display(Name = "PasswordNotes")]
        public string PasswordNotes_2
        {
            get { return _PasswordNotes_2; }
            set { _PasswordNotes_2 = value; }
        }

        string _SysDataSP = "[sysdatasp_new]";
        #if REPEAT // built in Interface.CustomerPaymentGatewayCredentials_Search.cs
        public String SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif


        #endregion

        #region functions

        public string Search()
        {
            return string.Concat(new[]
            {
                "EXEC " + SysDataSP,
                "@EntryUser = " + Utils.GetSessionValue(Sessions.UserEntryID),
                ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)),
                EntryID_1==null?"":",@EntryID_1 = "+Utils.valNull(EntryID_1.ToString(), true),
                EntryID_2==null?"":",@EntryID_2 = "+Utils.valNull(EntryID_2.ToString(), true),
                CustomerFK_1==null?"":",@CustomerFK_1 = "+Utils.valNull(CustomerFK_1.ToString(), true),
                CustomerFK_2==null?"":",@CustomerFK_2 = "+Utils.valNull(CustomerFK_2.ToString(), true),
                PaymentGatewayFK_1==null?"":",@PaymentGatewayFK_1 = "+Utils.valNull(PaymentGatewayFK_1.ToString(), true),
                PaymentGatewayFK_2==null?"":",@PaymentGatewayFK_2 = "+Utils.valNull(PaymentGatewayFK_2.ToString(), true),
                PaymentGatewayApiFK_1==null?"":",@PaymentGatewayApiFK_1 = "+Utils.valNull(PaymentGatewayApiFK_1.ToString(), true),
                PaymentGatewayApiFK_2==null?"":",@PaymentGatewayApiFK_2 = "+Utils.valNull(PaymentGatewayApiFK_2.ToString(), true),
                            CustomerId_1==null?"":",@CustomerId_1 = "+Utils.valNull(CustomerId_1, false),
                            UserName_1==null?"":",@UserName_1 = "+Utils.valNull(UserName_1, false),
                            Password_1==null?"":",@Password_1 = "+Utils.valNull(Password_1, false),
                PaymentGatewayRoleFK_1==null?"":",@PaymentGatewayRoleFK_1 = "+Utils.valNull(PaymentGatewayRoleFK_1.ToString(), true),
                PaymentGatewayRoleFK_2==null?"":",@PaymentGatewayRoleFK_2 = "+Utils.valNull(PaymentGatewayRoleFK_2.ToString(), true),
                            PasswordNotes_1==null?"":",@PasswordNotes_1 = "+Utils.valNull(PasswordNotes_1, false),
            });
        }

        #endregion
    }
}
