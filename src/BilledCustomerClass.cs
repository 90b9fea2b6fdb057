using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbBilledCustomerClass", Schema = "dbo")]
    public partial class BilledCustomerClass
    {
        private static string sysDataSP = "SYS_DATA_SP";

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public string _ModelName { get { return "BilledCustomerClass"; } }
        public string _TableName { get { return "tbBilledCustomerClass"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [BilledCustomerClassName], [CustomerClassRate], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [OriginalID], [SysRowVersion] FROM [dbo].[tbBilledCustomerClass] WHERE [EntryID] = @EntryID"; } }
        #endif

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", Environment.NewLine).Replace("=", ":").Replace("[", "");
        }
        #endif

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", Environment.NewLine).Replace("=", ":").Replace("[", " ").Replace("\r\n", " ").Replace("\"", "'");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[" +
                (this.EntryID >= 1 ? "Edit: " + this.EntryID.ToString() + "&" : "NEW") +
                (String.IsNullOrEmpty(BilledCustomerClassName) ? "" : "_BilledCustomerClassName=" + BilledCustomerClassName + "&")+
                (this.CustomerClassRate == null ? "" : "_CustomerClassRate=" + CustomerClassRate.ToString() + "&")+
                (this.CreatedBy == null ? "" : "_CreatedBy=" + CreatedBy.ToString() + "&")+
                (this.CreatedOn == null ? "" : "_CreatedOn=" + CreatedOn.ToString() + "&")+
                (this.UpdatedBy == null ? "" : "_UpdatedBy=" + UpdatedBy.ToString() + "&")+
                (this.UpdatedOn == null ? "" : "_UpdatedOn=" + UpdatedOn.ToString() + "&")+
                "_IsDeleted=" + this.IsDeleted.ToString()+"&"+
                "_SysRowVersion=" + this.SysRowVersion.ToString()+
            "]";
        }

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("[", "").Replace("]", "").Replace("&", "");
        }
        #endif


        #region Relations

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public virtual async Task<ICollection<BilledCustomer>> BilledCustomerBilledCustomerClassFKs(string sqlFilter="")
        {
            return await BilledCustomer.SelectWhere(sqlFilter, "@BilledCustomerClassFK", this.EntryID);
        }
        #endif

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public virtual async Task<ICollection<BilledCustomerItem>> BilledCustomerItemBilledCustomerClassFKs(string sqlFilter="")
        {
            return await BilledCustomerItem.SelectWhere(sqlFilter, "@BilledCustomerClassFK", this.EntryID);
        }
        #endif

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public virtual async Task<ICollection<BilledStockItem>> BilledStockItemBilledCustomerClassFKs(string sqlFilter="")
        {
            return await BilledStockItem.SelectWhere(sqlFilter, "@BilledCustomerClassFK", this.EntryID);
        }
        #endif

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledCustomerClassFKs(string sqlFilter="")
        {
            return await BillHeader.SelectWhere(sqlFilter, "@BilledCustomerClassFK", this.EntryID);
        }
        #endif

        #endregion
        #region data sp

        #if REPEAT // built in BilledCustomerClass.DATA.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + sysDataSP +
            "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
            "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
            "H_Search=" + MyCode.Utils.valNull(search) + "&" +
            "H_PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&" +
            "H_PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + sysDataSP +
            "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
            "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
            "H_Search=" + MyCode.Utils.valNull(search) + "&" +
            "H_FirstRowOfId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + sysDataSP +
            "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
            "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
            "H_Search=" + MyCode.Utils.valNull(search) + "&" +
            "H_LastRowOfId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + sysDataSP +
            "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
            "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
            "H_Search=" + MyCode.Utils.valNull(search) + "&" +
            "H_PrevRowOfId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + sysDataSP +
            "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
            "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&" +
            "H_Search=" + MyCode.Utils.valNull(search) + "&" +
            "H_NextRowOfId=" + id.ToString(CultureInfo.InvariantCulture);
        }
        #endif
        #endregion data sp
    }

            public partial class BilledCustomerClass_Search
        {
            private string sysDataSP = "SYS_DATA_SP";

            #if REPEAT // built in BilledCustomerClass.DATA.cs
            public string Search()
            {
                return
                "EXEC " + sysDataSP +
                "  @StrValueParameters = " + "H_UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&" +
                "H_SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + (EntryID_1 == null ? "" : "&EntryID_1>=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : "&EntryID_2<=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (BilledCustomerClassName_1 == null ? "" : "&_BilledCustomerClassName_1 like N" + MyCode.Utils.valNull(BilledCustomerClassName_1, false)) + (CustomerClassRate_1 == null ? "" : "&_CustomerClassRate_1>=" + MyCode.Utils.valNull(CustomerClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+ (CustomerClassRate_2 == null ? "" : "&_CustomerClassRate_2<=" + MyCode.Utils.valNull(CustomerClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				 + ""
                ;
            }
            #endif
        }
}
