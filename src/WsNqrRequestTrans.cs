using System.Linq;
using System.Globalization;
using ErpWeb;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
    [Table("tbWsNqrRequestTrans", Schema = "dbo")]
    #endif
    public partial class WsNqrRequestTrans
    {

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        private WsNqrRequest _WsNqrRequestWsNqrRequestFK;
        #endif

        public WsNqrRequestTrans() { }

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string _ModelName
        {
            get
            {
                return "WsNqrRequestTrans";
            }
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string _TableName
        {
            get
            {
                return "tbWsNqrRequestTrans";
            }
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string _SelectSQL
        {
            get
            {
                return "SELECT *, [SysProtected]=COALESCE(SysProtected,0) FROM dbo.tbWsNqrRequestTrans";
            }
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("{", "(").Replace("}", ")").Replace(char.ConvertFromUtf32(13), "");
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{", "(").Replace("}", ")").Replace(char.ConvertFromUtf32(13), "").Replace(System.Environment.NewLine, " ").Replace(char.ConvertFromUtf32(10), " ");
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
            '{' +
            "EntryID:" + ((EntryID >= 1) ? ('"' + EntryID.ToString() + "\"") : "null") + ',' +
            ((WsNqrRequestFK < 1) ? "" : (withParents ? ("WsNqrRequestWsNqrRequestFK:" + WsNqrRequestWsNqrRequestFK.ToStringUrlParameters(withParents) + ',') : ("WsNqrRequestFK:" + '"' + WsNqrRequestFK.ToString() + "\"" + ','))) +
            "RowCnt:" + ((RowCnt >= 1) ? ('"' + RowCnt.ToString() + "\"") : "null") + ',' +
            "account_name:" + ((string.IsNullOrEmpty(account_name)) ? "null" : ('"' + account_name + "\"")) + ',' +
            "account_number:" + ((string.IsNullOrEmpty(account_number)) ? "null" : ('"' + account_number + "\"")) + ',' +
            "bank_no:" + ((string.IsNullOrEmpty(bank_no)) ? "null" : ('"' + bank_no + "\"")) + ',' +
            "contact:" + ((string.IsNullOrEmpty(contact)) ? "null" : ('"' + contact + "\"")) + ',' +
            "email:" + ((string.IsNullOrEmpty(email)) ? "null" : ('"' + email + "\"")) + ',' +
            "name:" + ((string.IsNullOrEmpty(name)) ? "null" : ('"' + name + "\"")) + ',' +
            "phone:" + ((!phone.HasValue) ? "null" : ('"' + phone.ToString() + "\"")) + ',' +
            "sub_amount:" + ((!sub_amount.HasValue) ? "null" : ('"' + sub_amount.ToString() + "\"")) + ',' +
            "sub_email:" + ((string.IsNullOrEmpty(sub_email)) ? "null" : ('"' + sub_email + "\"")) + ',' +
            "sub_fixed:" + ((!sub_fixed.HasValue) ? "null" : ('"' + sub_fixed.ToString() + "\"")) + ',' +
            "sub_name:" + ((string.IsNullOrEmpty(sub_name)) ? "null" : ('"' + sub_name + "\"")) + ',' +
            "sub_phone_number:" + ((!sub_phone_number.HasValue) ? "null" : ('"' + sub_phone_number.ToString() + "\"")) + ',' +
            "tin:" + ((string.IsNullOrEmpty(tin)) ? "null" : ('"' + tin + "\"")) + ',' +
            "CreatedBy:" + ((!CreatedBy.HasValue) ? "null" : ('"' + CreatedBy.ToString() + "\"")) + ',' +
            "CreatedOn:" + ((!CreatedOn.HasValue) ? "null" : ('"' + CreatedOn.ToString() + "\"")) + ',' +
            "UpdatedBy:" + ((!UpdatedBy.HasValue) ? "null" : ('"' + UpdatedBy.ToString() + "\"")) + ',' +
            "UpdatedOn:" + ((!UpdatedOn.HasValue) ? "null" : ('"' + UpdatedOn.ToString() + "\"")) + ',' +
            "IsDeleted:" + '"' + IsDeleted + "\"" + ',' +
            "SysRowVersion:" + '"' + SysRowVersion + "\"" + ',' +
            "SysRef:" + ((string.IsNullOrEmpty(SysRef)) ? "null" : ('"' + SysRef + "\"")) + ',' +
            "usr_notes:" + ((string.IsNullOrEmpty(usr_notes)) ? "null" : ('"' + usr_notes + "\"")) + ',' +
            "EdReference:" + ((string.IsNullOrEmpty(EdReference)) ? "null" : ('"' + EdReference + "\"")) + ',' +
            '}';
        }
        #endif

        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(char.ConvertFromUtf32(13), "");
        }
        #endif

        [InverseProperty("WsNqrRequestTransWsNqrRequestFKs")]
        [ForeignKey("WsNqrRequestFK")]
        public virtual WsNqrRequest WsNqrRequestWsNqrRequestFK
        {
            get
            {
                if (WsNqrRequestFK >= 1)
                    if (_WsNqrRequestWsNqrRequestFK == null)
                    {
                        _WsNqrRequestWsNqrRequestFK = DTO.WsNqrRequest_X("SELECT * FROM tbWsNqrRequest WHERE EntryID=" + WsNqrRequestFK.ToString()).FirstOrDefault();
                    }
                return (WsNqrRequestFK >= 1) ? _WsNqrRequestWsNqrRequestFK : null;
            }
        }


        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        private static string _SysDataSP = "dbo.WsNqrRequestTrans_Data";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " 1,"
                + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
                + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + ","
                + Utils.valNull(search) + ","
                + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ","
                + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #if REPEAT // built in WsNqrRequestTrans.Mapped.cs
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + "," + Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + "," + Utils.valNull(search) + ",-1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + "," + Utils.valNull(search) + ",-2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 1," + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + "," + Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsNqrRequestTrans_Search
    {

        public string SysDataSP { private get; set; } = "dbo.WsNqrRequestTrans_Data";

        #if REPEAT // built in WsNqrRequestTrans_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " 1,"
            + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ","
            + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (WsNqrRequestFK_1 == null ? "" : ", @WsNqrRequestFK_1=" + Utils.valNull(WsNqrRequestFK_1.ToString(), true)) +
            (WsNqrRequestFK_2 == null ? "" : ", @WsNqrRequestFK_2=" + Utils.valNull(WsNqrRequestFK_2.ToString(), true)) +
            (RowCnt_1 == null ? "" : ", @RowCnt_1=" + Utils.valNull(RowCnt_1.ToString(), true)) +
            (RowCnt_2 == null ? "" : ", @RowCnt_2=" + Utils.valNull(RowCnt_2.ToString(), true)) +
            (account_name_1 == null ? "" : ", @account_name_1=" + Utils.valNull(account_name_1, false)) +
            (account_number_1 == null ? "" : ", @account_number_1=" + Utils.valNull(account_number_1, false)) +
            (bank_no_1 == null ? "" : ", @bank_no_1=" + Utils.valNull(bank_no_1, false)) +
            (contact_1 == null ? "" : ", @contact_1=" + Utils.valNull(contact_1, false)) +
            (email_1 == null ? "" : ", @email_1=" + Utils.valNull(email_1, false)) +
            (name_1 == null ? "" : ", @name_1=" + Utils.valNull(name_1, false)) +
            (phone_1 == null ? "" : ", @phone_1=" + Utils.valNull(phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (phone_2 == null ? "" : ", @phone_2=" + Utils.valNull(phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (sub_amount_1 == null ? "" : ", @sub_amount_1=" + Utils.valNull(sub_amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (sub_amount_2 == null ? "" : ", @sub_amount_2=" + Utils.valNull(sub_amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (sub_email_1 == null ? "" : ", @sub_email_1=" + Utils.valNull(sub_email_1, false)) +
            (sub_fixed_1 == null ? "" : ", @sub_fixed_1=" + Utils.valNull(sub_fixed_1.ToString(), true)) +
            (sub_fixed_2 == null ? "" : ", @sub_fixed_2=" + Utils.valNull(sub_fixed_2.ToString(), true)) +
            (sub_name_1 == null ? "" : ", @sub_name_1=" + Utils.valNull(sub_name_1, false)) +
            (sub_phone_number_1 == null ? "" : ", @sub_phone_number_1=" + Utils.valNull(sub_phone_number_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (sub_phone_number_2 == null ? "" : ", @sub_phone_number_2=" + Utils.valNull(sub_phone_number_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (tin_1 == null ? "" : ", @tin_1=" + Utils.valNull(tin_1, false)) +
            (usr_notes_1 == null ? "" : ", @usr_notes_1=" + Utils.valNull(usr_notes_1, false)) +
            (EdReference_1 == null ? "" : ", @EdReference_1=" + Utils.valNull(EdReference_1, false));
        }
        #endif
    }


}
