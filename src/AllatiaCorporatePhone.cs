using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
    [Table("tbAllatiaCorporatePhone", Schema = "dbo")]
    #endif
    public partial class AllatiaCorporatePhone
    {
        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        static string _SysDataSP = "dbo.sp_AppSys_Data";
        public AllatiaCorporatePhone() { }
        public string _ModelName { get => "AllatiaCorporatePhone"; }
        public string _TableName { get => "tbAllatiaCorporatePhone"; }
        public string _SelectSQL { get => "SELECT EntryID,Id,AllatiaAccountCorporateId,AllatiaAccountCorporateFK,CorporatePhone,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef FROM dbo.tbAllatiaCorporatePhone"; }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public int EntryID { get; set; }
        public int Id { get; set; }
        public int AllatiaAccountCorporateId { get; set; }
        public int AllatiaAccountCorporateFK { get; set; }
        public decimal? CorporatePhone { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters()
                .Replace("?", "")
                .Replace("&", ",")
                .Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("?", "")
                .Replace("&", ",")
                .Replace("\\", "\\\\")
                .Replace("\"", "\\\"")
                .Replace("\n", "\\n");
        }

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string str = ""
                + "?"
                + ((EntryID < 1) ? "EntryID=null" : "EntryID=" + EntryID.ToString() + "")
                + ((Id < 1) ? "" : "&Id=" + Id.ToString() + "")
                + ((AllatiaAccountCorporateId < 1) ? "" : "&AllatiaAccountCorporateId=" + AllatiaAccountCorporateId.ToString() + "")
                + ((AllatiaAccountCorporateFK < 1) ? "" : (withParents) ? "&AllatiaAccountCorporateAllatiaAccountCorporateFK={{" + AllatiaAccountCorporateAllatiaAccountCorporateFK.ToStringUrlParameters(withParents) + "}}" : "&AllatiaAccountCorporateFK=" + AllatiaAccountCorporateFK + "")
                + ((!CorporatePhone.HasValue) ? "&CorporatePhone=null" : "&CorporatePhone=" + CorporatePhone.ToString() + "")
                + ((!CreatedBy.HasValue) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + ((!CreatedOn.HasValue) ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + ((!UpdatedBy.HasValue) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + ((!UpdatedOn.HasValue) ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "&IsDeleted=" + IsDeleted + ""
                + "&SysRowVersion=" + SysRowVersion + ""
                + ((string.IsNullOrEmpty(SysRef)) ? "&SysRef=null" : "&SysRef=" + SysRef + "")
                + "";
            return str;
        }
        #endif

        public string ToStringUrl()
        {
            return ToStringUrlParameters()
                .Replace("?", "");
        }

        #region R E L A T I O N S H I P S

        private AllatiaAccountCorporate _AllatiaAccountCorporateAllatiaAccountCorporateFK;

        [InverseProperty("AllatiaCorporatePhoneAllatiaAccountCorporateFKs")]
        [ForeignKey("AllatiaAccountCorporateFK")]
        public virtual AllatiaAccountCorporate AllatiaAccountCorporateAllatiaAccountCorporateFK
        {
            get
            {
                if (AllatiaAccountCorporateFK < 1)
                    return null;
                if (_AllatiaAccountCorporateAllatiaAccountCorporateFK == null)
                {
                    _AllatiaAccountCorporateAllatiaAccountCorporateFK = DTO.AllatiaAccountCorporate_X("SELECT * FROM tbAllatiaAccountCorporate WHERE EntryID=" + AllatiaAccountCorporateFK).FirstOrDefault();
                }
                return _AllatiaAccountCorporateAllatiaAccountCorporateFK;
            }
        }
    
        #endregion

        #region R A W   S Q L   A P I
        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string ALL(
            string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@SP='AllatiaCorporatePhone_ALL'" + ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@SP='AllatiaCorporatePhone_ALL',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@SearchRowEntryID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@SP='AllatiaCorporatePhone_ALL',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@SearchRowEntryID=null,@SearchRowEntryIDLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@SP='AllatiaCorporatePhone_ALL',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@SearchRowEntryID=null,@SearchRowEntryIDLast=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ",@SP='AllatiaCorporatePhone_ALL',@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ",@SearchRowEntryIDFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif

        #endregion
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AllatiaCorporatePhone_Search
    {
        private string _SysDataSP = "dbo.sp_AppSys_Data";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in AllatiaCorporatePhone_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone_Search.cs
        public int? Id_1 { get; set; }
        public int? Id_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone_Search.cs
        public int? AllatiaAccountCorporateId_1 { get; set; }
        public int? AllatiaAccountCorporateId_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone_Search.cs
        public int? AllatiaAccountCorporateFK_1 { get; set; }
        public int? AllatiaAccountCorporateFK_2 { get; set; }
        #endif

        #if REPEAT // built in AllatiaCorporatePhone_Search.cs
        public decimal? CorporatePhone_1 { get; set; }
        public decimal? CorporatePhone_2 { get; set; }
        #endif

        public string Search() {
            string str = ""
                + "exec " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + ((EntryID_1 == null) ? "" : ",@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + ((EntryID_2 == null) ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + ((Id_1 == null) ? "" : ",@Id=" + ErpWeb.Services.MyCode.Utils.valNull(Id_1.ToString(), true))
                + ((Id_2 == null) ? "" : ",@Id_2=" + ErpWeb.Services.MyCode.Utils.valNull(Id_2.ToString(), true))
                + ((AllatiaAccountCorporateId_1 == null) ? "" : ",@AllatiaAccountCorporateId=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaAccountCorporateId_1.ToString(), true))
                + ((AllatiaAccountCorporateId_2 == null) ? "" : ",@AllatiaAccountCorporateId_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaAccountCorporateId_2.ToString(), true))
                + ((AllatiaAccountCorporateFK_1 == null) ? "" : ",@AllatiaAccountCorporateFK=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaAccountCorporateFK_1.ToString(), true))
                + ((AllatiaAccountCorporateFK_2 == null) ? "" : ",@AllatiaAccountCorporateFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AllatiaAccountCorporateFK_2.ToString(), true))
                + ((CorporatePhone_1 == null) ? "" : ",@CorporatePhone=" + ErpWeb.Services.MyCode.Utils.valNull(CorporatePhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + ((CorporatePhone_2 == null) ? "" : ",@CorporatePhone_2=" + ErpWeb.Services.MyCode.Utils.valNull(CorporatePhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "";
            return str;
        }
    }
}
