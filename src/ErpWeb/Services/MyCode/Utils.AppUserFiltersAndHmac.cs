/*
 * Provides LINQ filter extensions over payment, user, ticket and merchant sequences, plus
 * HMAC-SHA256 signing that returns lowercase hex. Each filter is a deferred query, so nothing is
 * tested until the caller enumerates the result. Because they extend IEnumerable, Enumerable.Where
 * runs in memory even when the source is a database set. Most user and merchant lookups also
 * require a matching CustomerAppCode, so one app's records never satisfy another app's lookup.
 * sha256 encodes the key as UTF-8, hands it to computeSha256Hash, and passes the raw digest to
 * convertToHex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using ErpWeb.Services.Models;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Windows;
using System.Text;
using System.Web.Security;

namespace ErpWeb.Services.MyCode
{
    public static partial class Utils
    {
        /// <summary>
        /// Uses the same PaymentRef equality as GetSpecificPay. String == is ordinal and
        /// case-sensitive, and a null PaymentRef matches only rows whose PaymentRef is also null.
        /// </summary>
        public static IEnumerable<PaymentCheckout> GetExpiredPay(this IEnumerable<PaymentCheckout> myquery, string PaymentRef)
        {
            return from m in myquery
                   where m.PaymentRef == PaymentRef
                   select m;

        }


        public static IEnumerable<PaymentCheckout> GetSpecificPay(this IEnumerable<PaymentCheckout> myquery, string PaymentRef)
        {
            return from m in myquery
                   where m.PaymentRef == PaymentRef
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyCode(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string usercode)
        {
            return null;
        }

        /// <summary>
        /// Matches on phone alone across every customer app. It behaves the same as
        /// GetUserbyAllPhone, unlike the two-argument overload below.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyPhone(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string phone)
        {
            return from m in myquery
                   where m.Phone == phone 
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyCustApp(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string custapp)
        {
            return from m in myquery
                   where m.CustomerAppCode==custapp
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyAllPhone(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string phone)
        {
            return from m in myquery
                   where m.Phone == phone
                   select m;

        }

        /// <summary>
        /// Both conditions must hold. A user whose phone matches but who is registered under a
        /// different CustomerAppCode is excluded.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyPhone(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string phone, string custapp)
        {
            return from m in myquery
                   where m.Phone == phone && m.CustomerAppCode==custapp
                   select m;

        }

        /// <summary>
        /// Prefix search: a stored phone "0712345678" matches initialphone "0712". With no
        /// StringComparison argument, StartsWith is culture-sensitive, and a null initialphone
        /// throws ArgumentNullException when the query is enumerated, not when this method is
        /// called.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyInitialPhone(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string initialphone, string custapp)
        {
            return from m in myquery
                   where defaultExtensions.ToSafeString(m.Phone).StartsWith(initialphone) && m.CustomerAppCode == custapp
                   select m;
                  
        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyEmail(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string email, string custapp)
        {
            return from m in myquery
                   where m.Email == email && m.CustomerAppCode==custapp
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyInitialEmail(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string initialemail, string custapp)
        {
            return from m in myquery
                   where  defaultExtensions.ToSafeString(m.Email).StartsWith(initialemail) && m.CustomerAppCode == custapp
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyUsername(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string username, string custapp)
        {
            return from m in myquery
                   where m.Username == username && m.CustomerAppCode==custapp
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetUserbyAllUsername(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string username)
        {
            return from m in myquery
                   where m.Username == username
                   select m;

        }

        /// <summary>
        /// OrderID is passed through ToSafeString so it can be compared as text with the orderid
        /// string. The ticket number is compared directly.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_issues> GetTicketByOrderIDTicketID(this IEnumerable<ErpWeb.Services.Models.tbl_issues> myquery, string ticketno, string orderid)
        {
            return from m in myquery
                   where m.TicketNo == ticketno && defaultExtensions.ToSafeString(m.OrderID) == orderid
                   select m;

        }

        public static IEnumerable<ErpWeb.Services.Models.tbl_merchant> GetMerchantByPhone(this IEnumerable<ErpWeb.Services.Models.tbl_merchant> myquery, string phone, string custapp)
        {
            return from m in myquery
                   where m.Phone == phone && m.CustomerAppCode == custapp
                   select m;

        }

        /// <summary>
        /// The two where clauses act as a single AND, the same as the &amp;&amp; form used in
        /// GetMerchantByPhone.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_merchant> GetMerchantByEmail(this IEnumerable<ErpWeb.Services.Models.tbl_merchant> myquery, string email, string custapp)
        {
            return from m in myquery
                   where m.Email == email
                   where m.CustomerAppCode == custapp
                   select m;

        }

        /// <summary>
        /// Keeps users whose Workid text equals workid, who are not deleted, whose Cus1 is exactly
        /// "Active", who have AccountType 3, and who belong to custapp. The Merchants variant below
        /// differs only in requiring AccountType 2.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetActiveRidersWorkIDSharingwModeNotDeleted(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string workid, string custapp)
        {
            // Debug.Print is compiled only into DEBUG builds. It also runs when the method is
            // called, not when the query is enumerated.
            System.Diagnostics.Debug.Print("Getting Active Riders of work ID: " + workid + " Sharing Mode:"+SharingMode.ToString());
            // Converted once, outside the query, so each row's Workid is compared with this single
            // captured value.
            string _workids = workid.ToSafeString();
            return from m in myquery
                   where defaultExtensions.ToSafeString(m.Workid) == _workids
                   where m.Deleted == false
                   where defaultExtensions.ToSafeString(m.Cus1) == "Active"
                   where m.AccountType == 3
                   where m.CustomerAppCode == custapp
                   select m
                   
                    ;
        }

        /// <summary>
        /// The same filter chain as the riders query, but it selects AccountType 2.
        /// </summary>
        public static IEnumerable<ErpWeb.Services.Models.tbl_users> GetActiveMerchantsWorkIDSharingwModeNotDeleted(this IEnumerable<ErpWeb.Services.Models.tbl_users> myquery, string workid, string custapp)
        {
            System.Diagnostics.Debug.Print("Getting Merchants Riders of work ID: " + workid + " Sharing Mode:" + SharingMode.ToString());
            string _workids = workid.ToSafeString();
            return from m in myquery
                   where defaultExtensions.ToSafeString(m.Workid) == _workids
                   where m.Deleted == false
                   where defaultExtensions.ToSafeString(m.Cus1) == "Active"
                   where m.AccountType == 2
                   where m.CustomerAppCode==custapp
                   select m
                    ;
        }



        //Payment Methods
        public static string sha256(string plainstring, string key)
        {
            byte[] key2;
            key2 = Encoding.UTF8.GetBytes(key);
            return  ( convertToHex(computeSha256Hash(plainstring, key2)));
        }

        /// <summary>
        /// Callers must supply the key as bytes. sha256 does this by UTF-8 encoding the string key.
        /// </summary>
        private static byte[] computeSha256Hash(string text, byte[] secretKey)
        {
            // Initialize the keyed hash object.
            var hash = new HMACSHA256(secretKey);

            // Сomputed hash code.
            byte[] result = hash.ComputeHash(
                System.Text.Encoding.UTF8.GetBytes(text));
           
            // Release all resources used by
            // the KeyedHashAlgorithm class.
            hash.Clear();

            // Returning the result.
            return result;
        }


        /// <summary>
        /// Each byte becomes two uppercase digits, which are then lowered: bytes {10, 255} give
        /// "0AFF", which becomes "0aff". An empty array yields an empty string.
        /// </summary>
        public static string convertToHex(byte[] bytes)
        {
            var sb = new StringBuilder();

            foreach (byte b in bytes)
            {
                // X2 pads to two digits, so byte 5 gives "05" rather than "5", which keeps the
                // output length fixed at twice the byte count.
                string vd = b.ToString("X2");
                sb = sb.Append(vd);


            }
            return sb.ToString().ToLower();
        }


    }
}
