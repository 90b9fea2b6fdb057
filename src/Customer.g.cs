using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public  partial class Customer
    {
        #region Navegation Properties

        /// <summary>
        /// Navigation to WsTsaRcNotificationss filtered by sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsPayerFKs(string sqlFilter = "")
        {

            using (var DB = new DAL())
                return await DB.LoadListAsync<WsTsaRcNotifications>(sqlFilter, this, global::A.OTWB.B(17537));
        }


        /// <summary>
        /// Navigation to WsTsaRcNotificationss filtered by sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsBeneficiaryFKs(string sqlFilter = "")
        {

            using (var DB = new DAL())
                return await DB.LoadListAsync<WsTsaRcNotifications>(sqlFilter, this, global::A.OTWB.B(17585));
        }


        /// <summary>
        /// Navigation to WsTsaRcNotificationss filtered by sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<WsTsaRcNotifications>> WsTsaRcNotificationsMdaRecipientFKs(string sqlFilter = "")
        {

            using (var DB = new DAL())
                return await DB.LoadListAsync<WsTsaRcNotifications>(sqlFilter, this, global::A.OTWB.B(17636));
        }


        /// <summary>
        /// Navigation to WsUniversalRequestTranss filtered by sqlFilter.
        /// </summary>
        public virtual async Task<ICollection<WsUniversalRequestTrans>> WsUniversalRequestTransCustomerFKs(string sqlFilter = "")
        {

            using (var DB = new DAL())
                return await DB.LoadListAsync<WsUniversalRequestTrans>(sqlFilter, this, global::A.OTWB.B(17684));
        }

        #endregion
        #region Parent Properties
        private Corporate W;
        private Noncorporate X;
        private UserData Y;


        [ForeignKey("CorporateFK")]
        [InverseProperty("CustomerCorporateFKs")]
        public virtual Corporate CorporateCorporateFK
        {
            get
            {
                return CorporateFK == null ? null : W ?? (W = DTO.Corporate_X(global::A.OTWB.B(319293)+CorporateFK).FirstOrDefault());
            }
        }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("CustomerNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return NoncorporateFK == null ? null : X ?? (X = DTO.Noncorporate_X(global::A.OTWB.B(179161)+NoncorporateFK).FirstOrDefault());
            }
        }

        [ForeignKey("UserDataFK")]
        [InverseProperty("CustomerUserDataFKs")]
        public virtual UserData UserDataUserDataFK
        {
            get
            {
                return UserDataFK == null ? null : Y ?? (Y = DTO.UserData_X(global::A.OTWB.B(26609)+UserDataFK).FirstOrDefault());
            }
        }


        #endregion
        #region REST Services

        /// <summary>
        /// WEB API (REST) URL string to filter Customer.
        /// </summary>
        /// <param name="search">
        /// Search string.
        /// </param>
        /// <param name="pageNo">
        /// Page number.
        /// </param>
        /// <param name="pageSize">
        /// Row number per page.
        /// </param>
        public static string ALL(
            string search = "",
            int pageNo = 1,
            int pageSize = 25)
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16427) + Utils.valNull(search) +
                    global::A.OTWB.B(16452) + pageNo.ToString(CultureInfo.InvariantCulture) +
                    global::A.OTWB.B(16477) + pageSize.ToString(CultureInfo.InvariantCulture);
            return sql;
        }


        /// <summary>
        /// WEB API (REST) URL string to get my selection of a Customer.
        /// </summary>
        /// <param name="id">
        /// Row ID.
        /// </param>
        /// <param name="search">
        /// Search expression.
        /// </param>
        public static string RowFirst(
            int id,
            string search = "")
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16427) + Utils.valNull(search) +
                    global::A.OTWB.B(16506) + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }


        /// <summary>
        /// WEB API (REST) URL string to get the last Customer.
        /// </summary>
        /// <param name="id">
        /// Row ID.
        /// </param>
        /// <param name="search">
        /// Search expression.
        /// </param>
        public static string RowLast(
            int id,
            string search = "")
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16427) + Utils.valNull(search) +
                    global::A.OTWB.B(16535) + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }


        /// <summary>
        /// WEB API (REST) URL string to get the Customer in row previous from id.
        /// </summary>
        /// <param name="id">
        /// Row ID.
        /// </param>
        /// <param name="search">
        /// Search expression.
        /// </param>
        public static string RowPrevious(
            int id,
            string search = "")
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16427) + Utils.valNull(search) +
                    global::A.OTWB.B(16562) + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }


        /// <summary>
        /// WEB API (REST) URL string to get the Customer in row next from id.
        /// </summary>
        /// <param name="id">
        /// Row ID.
        /// </param>
        /// <param name="search">
        /// Search expression.
        /// </param>
        public static string RowNext(
            int id,
            string search = "")
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16427) + Utils.valNull(search) +
                    global::A.OTWB.B(16597) + id.ToString(CultureInfo.InvariantCulture);
            return sql;
        }
        #endregion
    }

    #region Search Class
    /// <summary>
    /// Partial class to search db.Customer
    /// </summary>
    public partial class Customer_Search
    {
        private string storedProcedureName = global::A.OTWB.B(369288);

        #if REPEAT // built in Customer_Search.cs
        public string Search()
        {
            string sql =
                    global::A.OTWB.B(5722) + SysDataSP +
                    global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
                    global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                    (EntryID_1 == null? "" : global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null? "" : global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true)) +
                    (CorporateFK_1 == null? "" : global::A.OTWB.B(340485) + Utils.valNull(CorporateFK_1.ToString(), true)) +
                    (CorporateFK_2 == null? "" : global::A.OTWB.B(340524) + Utils.valNull(CorporateFK_2.ToString(), true)) +
                    (NoncorporateFK_1 == null? "" : global::A.OTWB.B(219484) + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                    (NoncorporateFK_2 == null? "" : global::A.OTWB.B(219529) + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                    (CreditLimit_1 == null? "" : global::A.OTWB.B(369317) + Utils.valNull(CreditLimit_1.ToString(), true)) +
                    (CreditLimit_2 == null? "" : global::A.OTWB.B(369356) + Utils.valNull(CreditLimit_2.ToString(), true)) +
                    (TaxId_1 == null? "" : global::A.OTWB.B(369395) + Utils.valNull(TaxId_1)) +
                    (VATId_1 == null? "" : global::A.OTWB.B(369422) + Utils.valNull(VATId_1)) +
                    (UserDataFK_1 == null? "" : global::A.OTWB.B(26747) + Utils.valNull(UserDataFK_1.ToString(), true)) +
                    (UserDataFK_2 == null? "" : global::A.OTWB.B(26784) + Utils.valNull(UserDataFK_2.ToString(), true)) +
                    (PayerID_1 == null? "" : global::A.OTWB.B(369449) + Utils.valNull(PayerID_1)) +
                    (LastDepositDate_1 == null? "" : global::A.OTWB.B(369480) + Utils.valNull(Utils.ToDateString(LastDepositDate_1))) +
                    (LastDepositDate_2 == null? "" : global::A.OTWB.B(369527) + Utils.valNull(Utils.ToDateString(LastDepositDate_2))) +
                    (LastPaymentDate_1 == null? "" : global::A.OTWB.B(369574) + Utils.valNull(Utils.ToDateString(LastPaymentDate_1))) +
                    (LastPaymentDate_2 == null? "" : global::A.OTWB.B(369621) + Utils.valNull(Utils.ToDateString(LastPaymentDate_2))) +
                    (QrPerTransactionLimit_1 == null? "" : global::A.OTWB.B(369668) + Utils.valNull(QrPerTransactionLimit_1.ToString(), true)) +
                    (QrPerTransactionLimit_2 == null? "" : global::A.OTWB.B(369727) + Utils.valNull(QrPerTransactionLimit_2.ToString(), true)) +
                    (QrDailyLimit_1 == null? "" : global::A.OTWB.B(369786) + Utils.valNull(QrDailyLimit_1.ToString(), true)) +
                    (QrDailyLimit_2 == null? "" : global::A.OTWB.B(369827) + Utils.valNull(QrDailyLimit_2.ToString(), true)) +
                    (IsMerchantQrSuspended_1 == null? "" : global::A.OTWB.B(369868) + Utils.valNull(IsMerchantQrSuspended_1.ToString(), true)) +
                    (IsCustomerQrSuspended_1 == null? "" : global::A.OTWB.B(369927) + Utils.valNull(IsCustomerQrSuspended_1.ToString(), true)) +
                    (Notes_1 == null? "" : global::A.OTWB.B(17503) + Utils.valNull(Notes_1));
            return sql;
        }
        #endif
    }
    #endregion
}
