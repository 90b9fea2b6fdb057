using System.Globalization;
using System;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AllatiaBankTransVat.cs
    [Table("tbAllatiaBankTransVat", Schema = "dbo")]
    #endif
    public partial class AllatiaBankTransVat
    {
        #if REPEAT // built in AllatiaBankTransVat.cs
        public int EntryID { get; set; }
        public int Id { get; set; }
        public int AllatiaBankTransId { get; set; }
        public int AllatiaBankTransFK { get; set; }
        public decimal? VatAmount { get; set; }
        public DateTime? DateRemitted { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in AllatiaBankTransVat.cs
        public AllatiaBankTransVat() { }
        #endif

        #region "Parent properties"
        private AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK1;

        [InverseProperty("AllatiaBankTransVatAllatiaBankTransFKs")]
        [ForeignKey("AllatiaBankTransFK")]
        public virtual AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK
        {
            get
            {
                if (AllatiaBankTransFK != null && AllatiaBankTransFK >= 1)
                    return AllatiaBankTransAllatiaBankTransFK1 ?? (AllatiaBankTransAllatiaBankTransFK1 = DTO.AllatiaBankTrans_X("SELECT * FROM tbAllatiaBankTrans WHERE EntryID = " + AllatiaBankTransFK).FirstOrDefault());
                else return null;
            }
        }
        #endregion




        #region "methods"
        #if REPEAT // built in AllatiaBankTransVat.cs
        public string _ModelName { get { return "Edm.AllatiaBankTransVat"; } }
        public string _TableName { get { return "tbAllatiaBankTransVat"; } }
        public string _SelectSQL { get { return "Select * from dbo.tbAllatiaBankTransVat Where 1=1"; } }
        #endif

        #if REPEAT // built in AllatiaBankTransVat.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&entryID=0", "").Replace("?", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&entryID=0", "").Replace("?", "").Replace("=", ":").Replace("&", ",").Replace(":", "\":\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "&entryID=" + EntryID.ToString() + "") +
                (Id < 1 ? "" : "&Id=" + Id.ToString() + "") +
                (AllatiaBankTransId < 1 ? "" : "&AllatiaBankTransId=" + AllatiaBankTransId.ToString() + "") +
                (AllatiaBankTransFK < 1 ? "" : (withParents ? "&AllatiaBankTransAllatiaBankTransFK=" + AllatiaBankTransAllatiaBankTransFK.ToStringUrlParameters(withParents) + "" : "&AllatiaBankTransFK=" + AllatiaBankTransFK.ToString() + "")) +
                (VatAmount == null ? "" : "&VatAmount=" + VatAmount.ToString() + "") +
                (DateRemitted == null ? "" : "&DateRemitted=" + DateRemitted.ToString() + "") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() + "" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif


        private static string sysDataSP = "AllatiaBankTransVat_X";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in AllatiaBankTransVat.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaBankTransVat.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowFirstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in AllatiaBankTransVat.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowLastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowPreviousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in AllatiaBankTransVat.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowNextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #endregion

    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaBankTransVat_Search
    {
        #if REPEAT // built in AllatiaBankTransVat.cs
        public int? EntryID_1 { get; set; }
        public int? Id_1 { get; set; }
        public int? AllatiaBankTransId_1 { get; set; }
        public int? AllatiaBankTransFK_1 { get; set; }
        public decimal? VatAmount_1 { get; set; }
        public DateTime? DateRemitted_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? Id_2 { get; set; }
        public int? AllatiaBankTransId_2 { get; set; }
        public int? AllatiaBankTransFK_2 { get; set; }
        public decimal? VatAmount_2 { get; set; }
        public DateTime? DateRemitted_2 { get; set; }
        #endif

        private string sysDataSP = "AllatiaBankTransVat_X";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #if REPEAT // built in AllatiaBankTransVat.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (Id_1 == null ? "" : ", @Id_1=" + MyCode.Utils.valNull(Id_1.ToString(), true)) + (Id_2 == null ? "" : ", @Id_2=" + MyCode.Utils.valNull(Id_2.ToString(), true)) + (AllatiaBankTransId_1 == null ? "" : ", @AllatiaBankTransId_1=" + MyCode.Utils.valNull(AllatiaBankTransId_1.ToString(), true)) + (AllatiaBankTransId_2 == null ? "" : ", @AllatiaBankTransId_2=" + MyCode.Utils.valNull(AllatiaBankTransId_2.ToString(), true)) + (AllatiaBankTransFK_1 == null ? "" : ", @AllatiaBankTransFK_1=" + MyCode.Utils.valNull(AllatiaBankTransFK_1.ToString(), true)) + (AllatiaBankTransFK_2 == null ? "" : ", @AllatiaBankTransFK_2=" + MyCode.Utils.valNull(AllatiaBankTransFK_2.ToString(), true)) + (VatAmount_1 == null ? "" : ", @VatAmount_1=" + MyCode.Utils.valNull(VatAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (VatAmount_2 == null ? "" : ", @VatAmount_2=" + MyCode.Utils.valNull(VatAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (DateRemitted_1 == null ? "" : ", @DateRemitted_1=" + MyCode.Utils.valNull(Utils.ToDateString(DateRemitted_1))) + (DateRemitted_2 == null ? "" : ", @DateRemitted_2=" + MyCode.Utils.valNull(Utils.ToDateString(DateRemitted_2)));
        }
        #endif
    }
    [Table("tbAllatiaBankTransWht", Schema = "dbo")]
    public partial class AllatiaBankTransWht
    {
        #if REPEAT // built in AllatiaBankTransWht.cs
        public int EntryID { get; set; }
        public int Id { get; set; }
        public int AllatiaBankTransId { get; set; }
        public int AllatiaBankTransFK { get; set; }
        public decimal? WhtAmount { get; set; }
        public DateTime? DateRemitted { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in AllatiaBankTransWht.cs
        public AllatiaBankTransWht() { }
        #endif

        #region "Parent properties"
        private AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK1;

        #if REPEAT // built in AllatiaBankTransWht.cs
        [InverseProperty("AllatiaBankTransWhtAllatiaBankTransFKs")]
        [ForeignKey("AllatiaBankTransFK")]
        public virtual AllatiaBankTrans AllatiaBankTransAllatiaBankTransFK
        {
            get
            {
                if (AllatiaBankTransFK != null && AllatiaBankTransFK >= 1)
                    return AllatiaBankTransAllatiaBankTransFK1 ?? (AllatiaBankTransAllatiaBankTransFK1 = DTO.AllatiaBankTrans_X("SELECT * FROM tbAllatiaBankTrans WHERE EntryID = " + AllatiaBankTransFK).FirstOrDefault());
                else return null;
            }
        }
        #endif
        #endregion




        #region "methods"
        #if REPEAT // built in AllatiaBankTransWht.cs
        public string _ModelName { get { return "Edm.AllatiaBankTransWht"; } }
        public string _TableName { get { return "tbAllatiaBankTransWht"; } }
        public string _SelectSQL { get { return "Select * from dbo.tbAllatiaBankTransWht Where 1=1"; } }
        #endif

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&entryID=0", "").Replace("?", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&entryID=0", "").Replace("?", "").Replace("=", ":").Replace("&", ",").Replace(":", "\":\"");
        }
        #if REPEAT // built in AllatiaBankTransWht.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "&entryID=" + EntryID.ToString() + "") +
                (Id < 1 ? "" : "&Id=" + Id.ToString() + "") +
                (AllatiaBankTransId < 1 ? "" : "&AllatiaBankTransId=" + AllatiaBankTransId.ToString() + "") +
                (AllatiaBankTransFK < 1 ? "" : (withParents ? "&AllatiaBankTransAllatiaBankTransFK=" + AllatiaBankTransAllatiaBankTransFK.ToStringUrlParameters(withParents) + "" : "&AllatiaBankTransFK=" + AllatiaBankTransFK.ToString() + "")) +
                (WhtAmount == null ? "" : "&WhtAmount=" + WhtAmount.ToString() + "") +
                (DateRemitted == null ? "" : "&DateRemitted=" + DateRemitted.ToString() + "") +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") +
                "&IsDeleted=" + IsDeleted.ToString() + "" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }


        private static string sysDataSP = "AllatiaBankTransWht_X";
        public static string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in AllatiaBankTransWht.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaBankTransWht.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowFirstId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in AllatiaBankTransWht.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowLastId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowPreviousId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #if REPEAT // built in AllatiaBankTransWht.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @userID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + MyCode.Utils.valNull(search) + ", @rowNextId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endif

        #endregion

    }
}
