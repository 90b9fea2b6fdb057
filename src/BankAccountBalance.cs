using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbBankAccountBalance", Schema = "dbo")]
    public partial class BankAccountBalance
    {

        #region Local variables

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Int32 EntryID { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Int32 CustomerBankAccountFK { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public DateTime TransDate { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? DrTotalBankBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? CrTotalBankBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? DrAvailBankBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public String Notes { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Int32? CreatedBy { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Int32? UpdatedBy { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Boolean IsDeleted { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Int64 SysRowVersion { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public String SysRef { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? CrAvailBankBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? DrSystemBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public Decimal? CrSystemBalance { get; set; }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        private CustomerBankAccount _CustomerBankAccountCustomerBankAccountFK;
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        private static string SysDataSP = "dbuser_dbo.z_BankAccountBalance";
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string _ModelName { get { return "BankAccountBalance"; } }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string _TableName { get { return "tbBankAccountBalances"; } }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string _SelectSQL { get { return "BankAccountBalance.SelectSQL"; } }
        #endif

        #endregion

        #region Serialization

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("id=", "f=").Replace("oz=", "n=").Replace("/", "");
        }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("id=", "f=").Replace("oz=", "n=").Replace("[", "[{").Replace("]", "}]").Replace("{,", "{");
        }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("id=", "").Replace("&", "").Replace("/", "");
        }
        #endif

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            string strOut = "oz=" + (EntryID >= 1 ? "&id=" + EntryID.ToString() + "/" : "&id=")
                  + ((CustomerBankAccountFK < 1) ? "" : withParents ? "/o=" + CustomerBankAccountCustomerBankAccountFK.ToStringUrlParameters(withParents) + "" : "&o=" + CustomerBankAccountFK.ToString() + "/")
                  + "&p4=" + TransDate.ToString() + "/"
                  + ((DrTotalBankBalance == null) ? "&p5=" : "&p5=" + DrTotalBankBalance.ToString() + "/")
                  + ((CrTotalBankBalance == null) ? "&p6=" : "&p6=" + CrTotalBankBalance.ToString() + "/")
                  + ((DrAvailBankBalance == null) ? "&p7=" : "&p7=" + DrAvailBankBalance.ToString() + "/")
                  + ((string.IsNullOrEmpty(Notes)) ? "&p8=" : "&p8=" + Notes + "/")
                  + ((CreatedBy == null) ? "&p9=" : "&p9=" + CreatedBy.ToString() + "/")
                  + ((CreatedOn == null) ? "&p10=" : "&p10=" + CreatedOn.ToString() + "/")
                  + ((UpdatedBy == null) ? "&p11=" : "&p11=" + UpdatedBy.ToString() + "/")
                  + ((UpdatedOn == null) ? "&p12=" : "&p12=" + UpdatedOn.ToString() + "/")
                  + "&p13=" + IsDeleted.ToString()
                  + "&p14=" + SysRowVersion.ToString() + "/"
                  + ((string.IsNullOrEmpty(SysRef)) ? "&p15=" : "&p15=" + SysRef + "/")
                  + ((CrAvailBankBalance == null) ? "&p16=" : "&p16=" + CrAvailBankBalance.ToString() + "/")
                  + ((DrSystemBalance == null) ? "&p17=" : "&p17=" + DrSystemBalance.ToString() + "/")
                  + ((CrSystemBalance == null) ? "&p18=" : "&p18=" + CrSystemBalance.ToString() + "/")
                  + "";
            return strOut;
        }
        #endif

        #endregion Serialization

        #if REPEAT // built in BankAccountBalance.Mapped.cs
        [ForeignKey("CustomerBankAccountFK")]
        [InverseProperty("BankAccountBalanceCustomerBankAccountFKs")]
        public virtual CustomerBankAccount CustomerBankAccountCustomerBankAccountFK
        {
            get
            {
                if (CustomerBankAccountFK < 1)
                    return null;
                return _CustomerBankAccountCustomerBankAccountFK ??
                    (_CustomerBankAccountCustomerBankAccountFK = DTO.CustomerBankAccount_X("SELECT * FROM tbCustomerBankAccount WHERE EntryID=" + CustomerBankAccountFK.ToString()).FirstOrDefault());
            }
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + ",@search=N" + Utils.valNull(search)
                  + ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                  + ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(Int32 id, string search = "")
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + ",@search=N" + Utils.valNull(search)
                  + ",@FirstEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(Int32 id, string search = "")
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + ",@search=N" + Utils.valNull(search)
                  + ",@LastEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(Int32 id, string search = "")
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + ",@search=N" + Utils.valNull(search)
                  + ",@PrevEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(Int32 id, string search = "")
        {
            return "exec " + SysDataSP
                  + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
                  + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
                  + ",@search=N" + Utils.valNull(search)
                  + ",@NextEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
