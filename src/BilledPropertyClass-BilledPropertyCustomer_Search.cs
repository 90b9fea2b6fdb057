using System.Linq;
using System.Globalization;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.IO.Ports;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    // tbBilledPropertyClass
    #if REPEAT // built in BilledPropertyClass.cs
    [Table("tbBilledPropertyClass", Schema = "dbo")]
    #endif
    public partial class BilledPropertyClass
    {

        #if REPEAT // built in BilledPropertyClass.cs
        private static string _SysDataSP = "dtSP_BilledPropertyClass";
        #endif

        public string _ModelName
        {
            get
            {
                return "BilledPropertyClass";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBilledPropertyClass";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID, BilledPropertyClassName, PropertyClassRate, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion FROM tbBilledPropertyClass ";
            }
        }



        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "\r\n").Replace("=", " = ");
        }

        #if REPEAT // built in BilledPropertyClass.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\",\r\n\"").Replace("=", "\":\"").Replace("&", "\r\n");
        }
        #endif

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "EntryID=&" : ("EntryID=" + EntryID + "&"))
            + (string.IsNullOrEmpty(BilledPropertyClassName) ? "BilledPropertyClassName=&" : ( "BilledPropertyClassName=" + BilledPropertyClassName + "&"))
            + (PropertyClassRate == null ? "PropertyClassRate=&" : ( "PropertyClassRate=" + PropertyClassRate + "&"))
            + (CreatedBy == null ? "CreatedBy=&" : ( "CreatedBy=" + CreatedBy + "&"))
            + (CreatedOn == null ? "CreatedOn=&" : ( "CreatedOn=" + CreatedOn + "&"))
            + (UpdatedBy == null ? "UpdatedBy=&" : ( "UpdatedBy=" + UpdatedBy + "&"))
            + (UpdatedOn == null ? "UpdatedOn=&" : ( "UpdatedOn=" + UpdatedOn + "&"))
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + "";
        }

        #if REPEAT // built in BilledPropertyClass.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif








        #if REPEAT // built in BilledPropertyClass.cs
        public virtual async Task<ICollection<BilledMeter>> BilledMeterBilledPropertyClassFKs(string sqlFilter = "")
        {
            BilledMeterFilter BilledMeterFilter_Filter = new BilledMeterFilter();
            BilledMeterFilter_Filter.BilledPropertyClass_1 = this;
            if (!(string.IsNullOrEmpty(sqlFilter)))
            {
                BilledMeterFilter_Filter.AddSql(sqlFilter);
            }
            return await BilledMeterFilter_Filter.RowsAsync();
        }
        public virtual async Task<ICollection<BilledProperty>> BilledPropertyBilledPropertyClassFKs(string sqlFilter = "")
        {
            BilledPropertyFilter BilledPropertyFilter_Filter = new BilledPropertyFilter();
            BilledPropertyFilter_Filter.BilledPropertyClass_1 = this;
            if (!(string.IsNullOrEmpty(sqlFilter)))
            {
                BilledPropertyFilter_Filter.AddSql(sqlFilter);
            }
            return await BilledPropertyFilter_Filter.RowsAsync();
        }
        public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemBilledPropertyClassFKs(string sqlFilter = "")
        {
            BilledPropertyItemFilter BilledPropertyItemFilter_Filter = new BilledPropertyItemFilter();
            BilledPropertyItemFilter_Filter.BilledPropertyClass_1 = this;
            if (!(string.IsNullOrEmpty(sqlFilter)))
            {
                BilledPropertyItemFilter_Filter.AddSql(sqlFilter);
            }
            return await BilledPropertyItemFilter_Filter.RowsAsync();
        }
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledPropertyClassFKs(string sqlFilter = "")
        {
            BillHeaderFilter BillHeaderFilter_Filter = new BillHeaderFilter();
            BillHeaderFilter_Filter.BilledPropertyClass_1 = this;
            if (!(string.IsNullOrEmpty(sqlFilter)))
            {
                BillHeaderFilter_Filter.AddSql(sqlFilter);
            }
            return await BillHeaderFilter_Filter.RowsAsync();
        }
        #endif


        #region --- dtSP_LIST ALL, RowFirst, RowLast, RowPrevious, RowNext ---


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", "

            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'PREVIOUS', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }

        #endregion --- dtSP_LIST ALL, RowFirst, RowLast, RowPrevious, RowNext ---
    }



    // tbBilledPropertyClass_Search
    public partial class BilledPropertyClass_Search
    {

        #if REPEAT // built in BilledPropertyClass_Search.cs
        private string _SysDataSP = "dtSP_BilledPropertyClass";
        #endif


        public string Search()
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true))
            + (BilledPropertyClassName_1 == null ? "" : ", @BilledPropertyClassName_1 = " + Utils.valNull(BilledPropertyClassName_1))
            + (PropertyClassRate_1 == null ? "" : ", @PropertyClassRate_1 = " + Utils.valNull(PropertyClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true))
            + (PropertyClassRate_2 == null ? "" : ", @PropertyClassRate_2 = " + Utils.valNull(PropertyClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true)) + ")";

            return sql;
        }
    }




    // tbBilledPropertyCustomer
    [Table("tbBilledPropertyCustomer", Schema = "dbo")]
    public partial class BilledPropertyCustomer
    {

        private BilledProperty _BilledPropertyBilledPropertyFK;
        private Customer _CustomerCustomerFK;
        private static string _SysDataSP = "dtSP_BilledPropertyCustomer";

        public string _ModelName
        {
            get
            {
                return "BilledPropertyCustomer";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbBilledPropertyCustomer";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT EntryID, BilledPropertyFK, CustomerFK, DateStarted, DateStopped, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef FROM tbBilledPropertyCustomer ";
            }
        }



        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "\r\n").Replace("=", " = ");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "\",\r\n\"").Replace("=", "\":\"").Replace("&", "\r\n");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
            + (EntryID < 1 ? "EntryID=&" : ("EntryID=" + EntryID + "&"))
            + (BilledPropertyFK < 1 ? "" : withParents == false ? "BilledPropertyFK=" + BilledPropertyFK + "&" : "BilledPropertyBilledPropertyFK=" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "&")
            + (CustomerFK < 1 ? "" : withParents == false ? "CustomerFK=" + CustomerFK + "&" : "CustomerCustomerFK=" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&")
            + "DateStarted=" + DateStarted + "&"
            + (DateStopped == null ? "DateStopped=&" : ( "DateStopped=" + DateStopped + "&"))
            + (CreatedBy == null ? "CreatedBy=&" : ( "CreatedBy=" + CreatedBy + "&"))
            + (CreatedOn == null ? "CreatedOn=&" : ( "CreatedOn=" + CreatedOn + "&"))
            + (UpdatedBy == null ? "UpdatedBy=&" : ( "UpdatedBy=" + UpdatedBy + "&"))
            + (UpdatedOn == null ? "UpdatedOn=&" : ( "UpdatedOn=" + UpdatedOn + "&"))
            + "IsDeleted=" + IsDeleted + "&"
            + "SysRowVersion=" + SysRowVersion + "&"
            + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : ( "SysRef=" + SysRef + "&"))
            + "";
        }

        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }








        [ForeignKey("BilledPropertyFK")]
        [InverseProperty("BilledPropertyCustomerBilledPropertyFKs")]
        public virtual BilledProperty BilledPropertyBilledPropertyFK
        {
            get
            {
                if (this.BilledPropertyFK >= 1)
                {
                    if ((this._BilledPropertyBilledPropertyFK == null))
                    {
                        this._BilledPropertyBilledPropertyFK = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID = " + this.BilledPropertyFK).FirstOrDefault();
                    }
                    return this._BilledPropertyBilledPropertyFK;
                }
                return null;
            }
        }

        [ForeignKey("CustomerFK")]
        [InverseProperty("BilledPropertyCustomerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                if (this.CustomerFK >= 1)
                {
                    if ((this._CustomerCustomerFK == null))
                    {
                        this._CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + this.CustomerFK).FirstOrDefault();
                    }
                    return this._CustomerCustomerFK;
                }
                return null;
            }
        }


        #region --- dtSP_LIST ALL, RowFirst, RowLast, RowPrevious, RowNext ---


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", "

            + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }

        public static string RowFirst(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowLast(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowPrevious(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'PREVIOUS', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }
        public static string RowNext(int id, string search = "")
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', " + Utils.valNull(search) + ", 1, 2, 'NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ")";

            return sql;
        }

        #endregion --- dtSP_LIST ALL, RowFirst, RowLast, RowPrevious, RowNext ---
        public int BilledPropertyFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int CustomerFK { get; set; }
        public DateTime? DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }








    // tbBilledPropertyCustomer_Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BilledPropertyCustomer_Search
    {

        private string _SysDataSP = "dtSP_BilledPropertyCustomer";


        public string Search()
        {
            string sql = "SELECT * FROM " + SysDataSP + "(" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true))
            + (BilledPropertyFK_1 == null ? "" : ", @BilledPropertyFK_1 = " + Utils.valNull(BilledPropertyFK_1.ToString(), isNumeric: true))
            + (BilledPropertyFK_2 == null ? "" : ", @BilledPropertyFK_2 = " + Utils.valNull(BilledPropertyFK_2.ToString(), isNumeric: true))
            + (CustomerFK_1 == null ? "" : ", @CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(), isNumeric: true))
            + (CustomerFK_2 == null ? "" : ", @CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(), isNumeric: true))
            + (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)))
            + (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)))
            + (DateStopped_1 == null ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)))
            + (DateStopped_2 == null ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2))) + ")";

            return sql;
        }
        public int? BilledPropertyFK_1 { get; set; }
        public int? BilledPropertyFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
}
