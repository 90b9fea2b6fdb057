using System.Data.SqlClient;


using ErpWeb.Services.MyCode;




namespace ErpWeb.Services.Models

{
    public partial class Bank_Search

    {

        #if REPEAT // built in Bank_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "usp_core_Bank_Search";
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? EntryID_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public string BankName_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? EntryID_2 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? AddressCountryFK_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? AddressCountryFK_2 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public string CentralBankCode_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? CustomerFK_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public int? CustomerFK_2 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public bool? IsInactive_1 { get; set; } = null;
        #endif



        #if REPEAT // built in Bank_Search.Criteria.cs
        public string NIPCode_1 { get; set; } = null;
        #endif




        public string Search()

        {

            return



            "exec " + SysDataSP



             + " @UserEntryID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)



             + ",@SessionID =" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))



             + (EntryID_1 == null ? "" : ",@EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString()))



             + (EntryID_2 == null ? "" : ",@EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString()))



             + (BankName_1 == null ? "" : ",@BankName_1 =N" + ErpWeb.Services.MyCode.Utils.valNull(BankName_1.Replace("'", "''"),false))



             + (AddressCountryFK_1 == null ? "" : ",@AddressCountryFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_1.ToString()))



             + (AddressCountryFK_2 == null ? "" : ",@AddressCountryFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_2.ToString()))



             + (CentralBankCode_1 == null ? "" : ",@CentralBankCode_1 =N" + ErpWeb.Services.MyCode.Utils.valNull(CentralBankCode_1.Replace("'", "''"),false))



             + (CustomerFK_1 == null ? "" : ",@CustomerFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString()))



             + (CustomerFK_2 == null ? "" : ",@CustomerFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString()))



             + (IsInactive_1 == null ? "" : ",@IsInactive_1 =" + ErpWeb.Services.MyCode.Utils.valNull(IsInactive_1.ToString()))



             + (NIPCode_1 == null ? "" : ",@NIPCode_1 =N" + ErpWeb.Services.MyCode.Utils.valNull(NIPCode_1.Replace("'", "''"),false))

            ;



        }





    }



}
