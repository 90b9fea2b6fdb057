using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    // DTO
    #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
    [Table("tbPaymentGatewayRedirect", Schema = "dbo")]
    #endif
    public partial class PaymentGatewayRedirect
    {
        #region Construtors

        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public PaymentGatewayRedirect() { }
        #endif

        #endregion Construtors

        #region Sys

        static string _SysDataSP = "[dbo].[uspPaymentGatewayRedirect]";

        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public string _ModelName { get { return "PaymentGatewayRedirect"; } }
        public string _TableName { get { return "tbPaymentGatewayRedirect"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[vwPaymentGatewayRedirect]"; } }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("?&", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("?&", "?").Replace("&", "\",").Replace("=", "=\"").Replace("?", "{\"");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                $"EntryID={(EntryID < 1 ? "&" : EntryID.ToString() + "&")}" +
                $"{(PaymentGatewayFK < 1 ? "" : withParents ? "PaymentGatewayFK=" + PaymentGatewayPaymentGatewayFK.ToStringUrlParameters(withParents) + "" : "PaymentGatewayFK=" + PaymentGatewayFK.ToString() + "&")}" +
                $"TransactionRef={(string.IsNullOrEmpty(TransactionRef) ? "&" : TransactionRef + "&")}" +
                $"Clientname={(string.IsNullOrEmpty(Clientname) ? "&" : Clientname + "&")}" +
                $"RedirectUrl={(string.IsNullOrEmpty(RedirectUrl) ? "&" : RedirectUrl + "&")}" +
                $"Notes={(string.IsNullOrEmpty(Notes) ? "&" : Notes + "&")}" +
                $"CreatedBy={(!CreatedBy.HasValue ? "&" : CreatedBy.ToString() + "&")}" +
                $"CreatedOn={(!CreatedOn.HasValue ? "&" : CreatedOn.ToString() + "&")}" +
                $"UpdatedBy={(!UpdatedBy.HasValue ? "&" : UpdatedBy.ToString() + "&")}" +
                $"UpdatedOn={(!UpdatedOn.HasValue ? "&" : UpdatedOn.ToString() + "&")}" +
                $"IsDeleted={IsDeleted}&" +
                $"SysRowVersion={SysRowVersion}&" +
                $"SysRef={(string.IsNullOrEmpty(SysRef) ? "" : SysRef)}" +
                $"&";
        }

        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", "");
        }
        #endif

        //Parents

        private PaymentGateway _PaymentGatewayPaymentGatewayFK;

        [ForeignKey("PaymentGatewayFK"), InverseProperty("PaymentGatewayRedirectPaymentGatewayFKs")]
        public virtual PaymentGateway PaymentGatewayPaymentGatewayFK
        {
            get
            {
                if (PaymentGatewayFK < 1)
                    return null;

                if (_PaymentGatewayPaymentGatewayFK == null)
                    _PaymentGatewayPaymentGatewayFK = DTO.PaymentGateway_X("SELECT * FROM tbPaymentGateway WHERE EntryID=" + PaymentGatewayFK).FirstOrDefault();
                
                return _PaymentGatewayPaymentGatewayFK;
            }
        }
        
        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        //USP's

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)}" +
                  $",@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        
        public static string RowFirst(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@FirstEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@LessThanEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $"EXEC {SysDataSP} " +
                  $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                  $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                  $",@Search={Utils.valNull(search)}" +
                  $",@MoreThanEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion Sys
    }

    // DTO
    public partial class PaymentGatewayRedirect_Search
    {
        #region Construtors

        public PaymentGatewayRedirect_Search() { }

        #endregion Construtors

        #region Sys

        string _SysDataSP = "[dbo].[uspPaymentGatewayRedirect]";
        #if REPEAT // built in PaymentGatewayRedirect.Mapped.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return $"EXEC {SysDataSP} " +
                        $" @UserFK={Utils.GetSessionValue(Sessions.UserEntryID)}" +
                        $",@SessionFK={Utils.GetSessionValue(Sessions.SessionID)}" +
                $"{(EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}" +
                $"{(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}" +
                $"{(PaymentGatewayFK_1 == null ? "" : ",@PaymentGatewayFK_1=" + Utils.valNull(PaymentGatewayFK_1.ToString(), true))}" +
                $"{(PaymentGatewayFK_2 == null ? "" : ",@PaymentGatewayFK_2=" + Utils.valNull(PaymentGatewayFK_2.ToString(), true))}" +
                $"{(TransactionRef_1 == null ? "" : ",@TransactionRef_1=" + Utils.valNull(TransactionRef_1))}" +
                $"{(Clientname_1 == null ? "" : ",@Clientname_1=" + Utils.valNull(Clientname_1))}" +
                $"{(RedirectUrl_1 == null ? "" : ",@RedirectUrl_1=" + Utils.valNull(RedirectUrl_1))}" +
                $"{(Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1))}" +
            $"";
        }

        #endregion Sys
    }
}
