using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerPaymentGatewayCredentials_Search
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CustomerFK_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CustomerFK_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayFK_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayFK_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayApiFK_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayApiFK_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerId_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _CustomerId_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UserName_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UserName_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Password_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayRoleFK_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _PaymentGatewayRoleFK_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PasswordNotes_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PasswordNotes_2;

        private string __SysDataSP = "DTO.Session_X";
        #if REPEAT // built in CustomerPaymentGatewayCredentials_Search.cs
        public CustomerPaymentGatewayCredentials_Search() { }
        #endif

        public string SysDataSP
        {
            private get { return QuoteProcedureName(__SysDataSP); }
            set { __SysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


        #if REPEAT // built in CustomerPaymentGatewayCredentials_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " @DataAction = 'ALL'"
                + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
                + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
                + (PaymentGatewayFK_1 == null ? "" : ", @PaymentGatewayFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(), true))
                + (PaymentGatewayFK_2 == null ? "" : ", @PaymentGatewayFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(), true))
                + (PaymentGatewayApiFK_1 == null ? "" : ", @PaymentGatewayApiFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayApiFK_1.ToString(), true))
                + (PaymentGatewayApiFK_2 == null ? "" : ", @PaymentGatewayApiFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayApiFK_2.ToString(), true))
                + (CustomerId_1 == null ? "" : ", @CustomerId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerId_1))
                + (UserName_1 == null ? "" : ", @UserName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(UserName_1))
                + (Password_1 == null ? "" : ", @Password_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Password_1))
                + (PaymentGatewayRoleFK_1 == null ? "" : ", @PaymentGatewayRoleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRoleFK_1.ToString(), true))
                + (PaymentGatewayRoleFK_2 == null ? "" : ", @PaymentGatewayRoleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayRoleFK_2.ToString(), true))
                + (PasswordNotes_1 == null ? "" : ", @PasswordNotes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PasswordNotes_1))
                + "";
        }
        #endif

    }
}
