using System.Linq;
namespace ErpWeb.Services.Models{

    #if REPEAT // built in CustomerIndustryClassification.cs
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCustomerIndustryClassification",Schema="dbo")]
    #endif
    public partial class CustomerIndustryClassification{

        //n==1
        #if REPEAT // built in CustomerIndustryClassification.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CustomerIndustryClassificationCustomerFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CustomerFK")]
        public virtual Customer CustomerCustomerFK
        { 
            get{ return CustomerFK>=1 ? _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif
        //n==1
        #if REPEAT // built in CustomerIndustryClassification.cs
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CustomerIndustryClassificationIndustryClassificationFKs")]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("IndustryClassificationFK")]
        public virtual IndustryClassification IndustryClassificationIndustryClassificationFK
        { 
            get{ return IndustryClassificationFK>=1 ? _IndustryClassificationIndustryClassificationFK ?? (_IndustryClassificationIndustryClassificationFK = DTO.IndustryClassification_X("SELECT * FROM tbIndustryClassification WHERE EntryID = " + IndustryClassificationFK.ToString()).FirstOrDefault()) : null; }
        }
        #endif

        #region Properties

        #if REPEAT // built in CustomerIndustryClassification.cs
        public string _ModelName { get { return "CustomerIndustryClassification"; } }
        public string _TableName { get { return "tbCustomerIndustryClassification"; } }
        public string _SelectSQL { get { return "SELECT * FROM  [dbo].[tbCustomerIndustryClassification]"; } }
        private static string _SysDataSP = "sp_Main";//Static
        #endif

        #region Navigation Properties

        #if REPEAT // built in CustomerIndustryClassification.cs
        Customer _CustomerCustomerFK;
        IndustryClassification _IndustryClassificationIndustryClassificationFK;
        #endif
        #endregion

        #endregion

        #region Methods

        #if REPEAT // built in CustomerIndustryClassification.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"EntryID\":","\"KeyValue\":").Replace("\"SearchText\":","\"Text\":").Replace("&","");
        }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"EntryID\":", "\"KeyValue\":").Replace("\"SearchText\":", "\"Text\":").Replace("{", "{name:'Added rabge',").Replace(",", ",").Replace(":", ":");
        }
        #endif

        /// <summary>
        /// Return a string with all fields of the record separated by parameters of GET. So we can use it in url
        /// </summary>
        /// <returns></returns>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                    "EntryID=" + (EntryID<1 ? "" : EntryID.ToString()) + "&" +
                    (CustomerFK < 1 ? "" : (withParents ? "CustomerFK=CustomerCustomerFK[" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "]&" : "CustomerFK=" + CustomerFK.ToString() + "&")) +
                    (IndustryClassificationFK < 1 ? "" : (withParents ? "IndustryClassificationFK=IndustryClassificationIndustryClassificationFK[" + IndustryClassificationIndustryClassificationFK.ToStringUrlParameters(withParents) + "]&" : "IndustryClassificationFK=" + IndustryClassificationFK.ToString() + "&")) +
                    "DateStarted=" + DateStarted.ToString() + "&" +
                    "DateStopped=" + (DateStopped == null ? "" : DateStopped.ToString()) + "&" +
                    "CreatedBy=" + (CreatedBy == null ? "" : CreatedBy.ToString()) + "&" +
                    "CreatedOn=" + (CreatedOn == null ? "" : CreatedOn.ToString()) + "&" +
                    "UpdatedBy=" + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + "&" +
                    "UpdatedOn=" + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + "&" +
                    "IsDeleted=" + IsDeleted.ToString() + "&" +
                    "SysRowVersion=" + SysRowVersion.ToString() + "&" +
                    "SysRef=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") +
                    ""
                ;
        }

        public string ToStringUrl()//without parameter names
        {
            string qs = this.ToStringUrlParameters(false);
            return qs.Replace("EntryID=","").Replace("SearchText=","").Replace("&","");
        }

        #endregion

        #region Static Methods

        public static string SysDataSP{
            private get{ return _SysDataSP; }
            set{ _SysDataSP = value; }
        }

        #if REPEAT // built in CustomerIndustryClassification.cs
        public static string ALL(string search = "", int pageNo=1, int pageSize=25)
        {            
            return "EXEC " + SysDataSP + " 'select-All'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@PageNo="+pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        public static string RowFirst(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowFirst'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        public static string RowLast(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowLast'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        public static string RowPrevious(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowPrevious'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }
        #endif

        #if REPEAT // built in CustomerIndustryClassification.cs
        public static string RowNext(int id, string search = "")
        {            
            return "EXEC " + SysDataSP + " 'select-RowNext'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ",@Search=" + MyCode.Utils.valNull(search) + ",@ID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);            
        }
        #endif

        #endregion
    }
}
