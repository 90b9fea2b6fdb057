using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models{
	[Table("tbCacShareholder", Schema = "dbo")]
	public partial class CacShareholder {

#region Properties

    private int _EntryID;
    public int EntryID {
        get {
            return _EntryID;
        } set {
            _EntryID = value;
        }
    }
    private int _CacCompanyFK;
    public int CacCompanyFK {
        get {
            return _CacCompanyFK;
        } set {
            _CacCompanyFK = value;
        }
    }
    private int _ShareholderFK;
    public int ShareholderFK {
        get {
            return _ShareholderFK;
        } set {
            _ShareholderFK = value;
        }
    }
    private int _QuantityHolding;
    public int QuantityHolding {
        get {
            return _QuantityHolding;
        } set {
            _QuantityHolding = value;
        }
    }
    private Nullable<short> _FilingYear;
    public Nullable<short> FilingYear {
        get {
            return _FilingYear;
        } set {
            _FilingYear = value;
        }
    }
    private DateTime _FilingDate;
    public DateTime FilingDate {
        get {
            return _FilingDate;
        } set {
            _FilingDate = value;
        }
    }
    private int _FiledBy;
    public int FiledBy {
        get {
            return _FiledBy;
        } set {
            _FiledBy = value;
        }
    }
    private Nullable<DateTime> _DateConfirmed;
    public Nullable<DateTime> DateConfirmed {
        get {
            return _DateConfirmed;
        } set {
            _DateConfirmed = value;
        }
    }
    private Nullable<int> _ConfirmedBy;
    public Nullable<int> ConfirmedBy {
        get {
            return _ConfirmedBy;
        } set {
            _ConfirmedBy = value;
        }
    }
    private Nullable<int> _BillDetailsFK;
    public Nullable<int> BillDetailsFK {
        get {
            return _BillDetailsFK;
        } set {
            _BillDetailsFK = value;
        }
    }
    private Nullable<int> _CreatedBy;
    public Nullable<int> CreatedBy {
        get {
            return _CreatedBy;
        } set {
            _CreatedBy = value;
        }
    }
    private Nullable<DateTime> _CreatedOn;
    public Nullable<DateTime> CreatedOn {
        get {
            return _CreatedOn;
        } set {
            _CreatedOn = value;
        }
    }
    private Nullable<int> _UpdatedBy;
    public Nullable<int> UpdatedBy {
        get {
            return _UpdatedBy;
        } set {
            _UpdatedBy = value;
        }
    }
    private Nullable<DateTime> _UpdatedOn;
    public Nullable<DateTime> UpdatedOn {
        get {
            return _UpdatedOn;
        } set {
            _UpdatedOn = value;
        }
    }
    private bool _IsDeleted;
    public bool IsDeleted {
        get {
            return _IsDeleted;
        } set {
            _IsDeleted = value;
        }
    }
    private long _SysRowVersion;
    public long SysRowVersion {
        get {
            return _SysRowVersion;
        } set {
            _SysRowVersion = value;
        }
    }
    private string _SysRef;
    public string SysRef {
        get {
            return _SysRef;
        } set {
            _SysRef = value;
        }
    }
    public string _ModelName {
        get { return "CacShareholder";  }
    }
    public string _TableName {
        get { return "tbCacShareholder";  }
    }
    public string _SelectSQL {
        get { return "SELECT vwCacShareholders.* FROM vwCacShareholders";  }
    }



#endregion

#region ToStrings

	public override string ToString() {
        return ToStringUrlParameters().Replace(",null", ",\"\"").Replace("{null", "{").Replace("=null", "");
    }
	public string ToStringJson(bool withParents = true) { 
        return ToStringUrlParameters(withParents).Replace(",null", ",\"\"").Replace("{null", "{").Replace("&", "\",\"").Replace("=", "\":\"").Replace("$^$", "&");
    }

    public string ToStringUrlParameters(bool withParents = false) { 
        
        string results =
			 "{" + 
		     ((EntryID < 1) ? "EntryID=null" : "EntryID=" + EntryID.ToString() + "") + 
		     ((CacCompanyFK < 1 ) ? "" : withParents ? "&CacCompanyCacCompanyFK=" + CacCompanyCacCompanyFK.ToStringUrlParameters(true) + "$^$" : "&CacCompanyCacCompanyFK=" + CacCompanyFK.ToString() + "") + 
		     ((ShareholderFK < 1 ) ? "" : withParents ? "&CustomerShareholderFK=" + CustomerShareholderFK.ToStringUrlParameters(true) + "$^$" : "&CustomerShareholderFK=" + ShareholderFK.ToString() + "") + 
		     ((QuantityHolding < 1 ) ? "&QuantityHolding=null" : "&QuantityHolding=" + QuantityHolding.ToString() + "") + 
		     ((!FilingYear.HasValue) ? "&FilingYear=null" : "&FilingYear=" + FilingYear.ToString() + "") + 
		     "&FilingDate=" + FilingDate.ToString() + "" + 
		     ((FiledBy < 1 ) ? "" : withParents ? "&CustomerFiledBy=" + CustomerFiledBy.ToStringUrlParameters(true) + "$^$" : "&CustomerFiledBy=" + FiledBy.ToString() + "") + 
		     ((!DateConfirmed.HasValue) ? "&DateConfirmed=null" : "&DateConfirmed=" + DateConfirmed.ToString() + "") + 
		     ((!ConfirmedBy.HasValue) ? "" : withParents ? "&NoncorporateConfirmedBy=" + NoncorporateConfirmedBy.ToStringUrlParameters(true) + "$^$" : "&NoncorporateConfirmedBy=" + ConfirmedBy.ToString() + "") + 
		     ((!BillDetailsFK.HasValue) ? "" : withParents ? "&BillDetailsBillDetailsFK=" + BillDetailsBillDetailsFK.ToStringUrlParameters(true) + "$^$" : "&BillDetailsBillDetailsFK=" + BillDetailsFK.ToString() + "") + 
		     ((!CreatedBy.HasValue) ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "") + 
		     ((!CreatedOn.HasValue) ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "") + 
		     ((!UpdatedBy.HasValue) ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "") + 
		     ((!UpdatedOn.HasValue) ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + 
		     "&IsDeleted=" + IsDeleted.ToString() + 
		     "&SysRowVersion=" + SysRowVersion.ToString() + "" + 
		     ((string.IsNullOrEmpty(SysRef)) ? "&SysRef=null" : "&SysRef=" + SysRef + "") + 
		     "}";
		
		return results;
    }

    public string ToStringUrl() {
        return ToStringUrlParameters().Replace("{", "").Replace("}", "");
    }

    public async virtual Task<ICollection<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendanceCacShareholderFKs(string sqlFilter = "") {
        return DTO.CacShareholdersMeetingAttendance(await Utils.V("SELECT * FROM [dbo].[tbCacShareholdersMeetingAttendance] WHERE CacShareholderFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new SqlParameter("@EntryID", EntryID)));
    }


#endregion

#region Parents
    private CacCompany _CacCompanyCacCompanyFK = null;

    [ForeignKey("CacCompanyFK"), InverseProperty("CacShareholderCacCompanyFKs")]
    public virtual CacCompany CacCompanyCacCompanyFK {
        get {
            if (this.CacCompanyFK < 1) {
                return null;
            }
            
            if (_CacCompanyCacCompanyFK == null) {
                _CacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID=" + this.CacCompanyFK.ToString()).FirstOrDefault();
            }
            return _CacCompanyCacCompanyFK;
        }
    }
    private Customer _CustomerShareholderFK = null;

    [ForeignKey("ShareholderFK"), InverseProperty("CacShareholderShareholderFKs")]
    public virtual Customer CustomerShareholderFK {
        get {
            if (this.ShareholderFK < 1) {
                return null;
            }
            
            if (_CustomerShareholderFK == null) {
                _CustomerShareholderFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.ShareholderFK.ToString()).FirstOrDefault();
            }
            return _CustomerShareholderFK;
        }
    }
    private Customer _CustomerFiledBy = null;

    [ForeignKey("FiledBy"), InverseProperty("CacShareholderFiledBys")]
    public virtual Customer CustomerFiledBy {
        get {
            if (this.FiledBy < 1) {
                return null;
            }
            
            if (_CustomerFiledBy == null) {
                _CustomerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.FiledBy.ToString()).FirstOrDefault();
            }
            return _CustomerFiledBy;
        }
    }
    private Noncorporate _NoncorporateConfirmedBy = null;

    [ForeignKey("ConfirmedBy"), InverseProperty("CacShareholderConfirmedBys")]
    public virtual Noncorporate NoncorporateConfirmedBy {
        get {
            if (!this.ConfirmedBy.HasValue) {
                return null;
            }
            
            if (_NoncorporateConfirmedBy == null) {
                _NoncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.ConfirmedBy.ToString()).FirstOrDefault();
            }
            return _NoncorporateConfirmedBy;
        }
    }
    private BillDetails _BillDetailsBillDetailsFK = null;

    [ForeignKey("BillDetailsFK"), InverseProperty("CacShareholderBillDetailsFKs")]
    public virtual BillDetails BillDetailsBillDetailsFK {
        get {
            if (!this.BillDetailsFK.HasValue) {
                return null;
            }
            
            if (_BillDetailsBillDetailsFK == null) {
                _BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID=" + this.BillDetailsFK.ToString()).FirstOrDefault();
            }
            return _BillDetailsBillDetailsFK;
        }
    }

#endregion

#region Statics

#region SysData

    private static string _SysDataSP = "SysDataSP";
    public static string SysDataSP {
        private get {
            return _SysDataSP;
        } set {
            _SysDataSP = value;
        }
    }
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
        return "EXEC " + CacShareholder.SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) +
                ", @pageNo=" + Convert.ToString(pageNo, System.Globalization.CultureInfo.InvariantCulture) +
                ",@pageSize=" + Convert.ToString(pageSize, System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowFirst(int id, string search = "") {
        return "EXEC " + CacShareholder.SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) +
                ", @pageNo=-4, @pageSize=" + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "") {
        return "EXEC " + CacShareholder.SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) +
                ", @pageNo=-3, @pageSize=" + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
    }
    
    public static string RowPrevious(int id, string search = "") {
        return "EXEC " + CacShareholder.SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) +
                ", @pageNo=-2, @pageSize=" + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "") {
        return "EXEC " + CacShareholder.SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) +
                ", @pageNo=-1, @pageSize=" + Convert.ToString(id, System.Globalization.CultureInfo.InvariantCulture);
    }
#endregion // SysData


#endregion // Statics
    public int? Fin01FK { get; set; }
    public string Notes { get; set; }
    public int? ShareClassTypeFK { get; set; }
	} 

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacShareholder_Search {

#region search Properties

    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _EntryID_1;
    #endif
    public Nullable<int> EntryID_1 {
        get {
            return _EntryID_1;
        } set {
            _EntryID_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _EntryID_2;
    public Nullable<int> EntryID_2 {
        get {
            return _EntryID_2;
        } set {
            _EntryID_2 = value;
        }
    }
    private Nullable<int> _CacCompanyFK_1;
    #endif
    public Nullable<int> CacCompanyFK_1 {
        get {
            return _CacCompanyFK_1;
        } set {
            _CacCompanyFK_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _CacCompanyFK_2;
    public Nullable<int> CacCompanyFK_2 {
        get {
            return _CacCompanyFK_2;
        } set {
            _CacCompanyFK_2 = value;
        }
    }
    private Nullable<int> _ShareholderFK_1;
    #endif
    public Nullable<int> ShareholderFK_1 {
        get {
            return _ShareholderFK_1;
        } set {
            _ShareholderFK_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _ShareholderFK_2;
    public Nullable<int> ShareholderFK_2 {
        get {
            return _ShareholderFK_2;
        } set {
            _ShareholderFK_2 = value;
        }
    }
    private Nullable<int> _QuantityHolding_1;
    #endif
    public Nullable<int> QuantityHolding_1 {
        get {
            return _QuantityHolding_1;
        } set {
            _QuantityHolding_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _QuantityHolding_2;
    public Nullable<int> QuantityHolding_2 {
        get {
            return _QuantityHolding_2;
        } set {
            _QuantityHolding_2 = value;
        }
    }
    private Nullable<short> _FilingYear_1;
    #endif
    public Nullable<short> FilingYear_1 {
        get {
            return _FilingYear_1;
        } set {
            _FilingYear_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<short> _FilingYear_2;
    public Nullable<short> FilingYear_2 {
        get {
            return _FilingYear_2;
        } set {
            _FilingYear_2 = value;
        }
    }
    private Nullable<DateTime> _FilingDate_1;
    public Nullable<DateTime> FilingDate_1 {
        get {
            return _FilingDate_1;
        } set {
            _FilingDate_1 = value;
        }
    }
    private Nullable<DateTime> _FilingDate_2;
    public Nullable<DateTime> FilingDate_2 {
        get {
            return _FilingDate_2;
        } set {
            _FilingDate_2 = value;
        }
    }
    private Nullable<int> _FiledBy_1;
    #endif
    public Nullable<int> FiledBy_1 {
        get {
            return _FiledBy_1;
        } set {
            _FiledBy_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _FiledBy_2;
    public Nullable<int> FiledBy_2 {
        get {
            return _FiledBy_2;
        } set {
            _FiledBy_2 = value;
        }
    }
    private Nullable<DateTime> _DateConfirmed_1;
    public Nullable<DateTime> DateConfirmed_1 {
        get {
            return _DateConfirmed_1;
        } set {
            _DateConfirmed_1 = value;
        }
    }
    private Nullable<DateTime> _DateConfirmed_2;
    public Nullable<DateTime> DateConfirmed_2 {
        get {
            return _DateConfirmed_2;
        } set {
            _DateConfirmed_2 = value;
        }
    }
    private Nullable<int> _ConfirmedBy_1;
    #endif
    public Nullable<int> ConfirmedBy_1 {
        get {
            return _ConfirmedBy_1;
        } set {
            _ConfirmedBy_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _ConfirmedBy_2;
    public Nullable<int> ConfirmedBy_2 {
        get {
            return _ConfirmedBy_2;
        } set {
            _ConfirmedBy_2 = value;
        }
    }
    private Nullable<int> _BillDetailsFK_1;
    #endif
    public Nullable<int> BillDetailsFK_1 {
        get {
            return _BillDetailsFK_1;
        } set {
            _BillDetailsFK_1 = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    private Nullable<int> _BillDetailsFK_2;
    public Nullable<int> BillDetailsFK_2 {
        get {
            return _BillDetailsFK_2;
        } set {
            _BillDetailsFK_2 = value;
        }
    }    
    #endif

#endregion
    
#region Statics

#region SysData
    private string _SysDataSP = "SysDataSP";
    public string SysDataSP {
        private get {
            return _SysDataSP;
        } set {
            _SysDataSP = value;
        }
    }
    #if REPEAT // built in CacShareholder_Search.cs
    public string Search() {
        return "EXEC " + SysDataSP + " @op=6, @userEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + 
                ", @sessionId=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
                ((!this.EntryID_1.HasValue) ? "" : ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)) +
                ((!this.EntryID_2.HasValue) ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) +
                ((!this.CacCompanyFK_1.HasValue) ? "" : ", @CacCompanyFK_1=" + Utils.valNull(this.CacCompanyFK_1.ToString(), true)) +
                ((!this.CacCompanyFK_2.HasValue) ? "" : ", @CacCompanyFK_2=" + Utils.valNull(this.CacCompanyFK_2.ToString(), true)) +
                ((!this.ShareholderFK_1.HasValue) ? "" : ", @ShareholderFK_1=" + Utils.valNull(this.ShareholderFK_1.ToString(), true)) +
                ((!this.ShareholderFK_2.HasValue) ? "" : ", @ShareholderFK_2=" + Utils.valNull(this.ShareholderFK_2.ToString(), true)) +
                ((!this.QuantityHolding_1.HasValue) ? "" : ", @QuantityHolding_1=" + Utils.valNull(this.QuantityHolding_1.ToString(), true)) +
                ((!this.QuantityHolding_2.HasValue) ? "" : ", @QuantityHolding_2=" + Utils.valNull(this.QuantityHolding_2.ToString(), true)) +
                ((!this.FilingYear_1.HasValue) ? "" : ", @FilingYear_1=" + Utils.valNull(this.FilingYear_1.ToString(), true)) +
                ((!this.FilingYear_2.HasValue) ? "" : ", @FilingYear_2=" + Utils.valNull(this.FilingYear_2.ToString(), true)) +
                ((!this.FilingDate_1.HasValue) ? "" : ", @FilingDate_1=" + Utils.valNull(Utils.ToDateString(this.FilingDate_1))) +
                ((!this.FilingDate_2.HasValue) ? "" : ", @FilingDate_2=" + Utils.valNull(Utils.ToDateString(this.FilingDate_2))) +
                ((!this.FiledBy_1.HasValue) ? "" : ", @FiledBy_1=" + Utils.valNull(this.FiledBy_1.ToString(), true)) +
                ((!this.FiledBy_2.HasValue) ? "" : ", @FiledBy_2=" + Utils.valNull(this.FiledBy_2.ToString(), true)) +
                ((!this.DateConfirmed_1.HasValue) ? "" : ", @DateConfirmed_1=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_1))) +
                ((!this.DateConfirmed_2.HasValue) ? "" : ", @DateConfirmed_2=" + Utils.valNull(Utils.ToDateString(this.DateConfirmed_2))) +
                ((!this.ConfirmedBy_1.HasValue) ? "" : ", @ConfirmedBy_1=" + Utils.valNull(this.ConfirmedBy_1.ToString(), true)) +
                ((!this.ConfirmedBy_2.HasValue) ? "" : ", @ConfirmedBy_2=" + Utils.valNull(this.ConfirmedBy_2.ToString(), true)) +
                ((!this.BillDetailsFK_1.HasValue) ? "" : ", @BillDetailsFK_1=" + Utils.valNull(this.BillDetailsFK_1.ToString(), true)) +
                ((!this.BillDetailsFK_2.HasValue) ? "" : ", @BillDetailsFK_2=" + Utils.valNull(this.BillDetailsFK_2.ToString(), true));
    }
    #endif

#endregion // SysData


#endregion // Statics
    } // CacShareholder_Search 

} // ErpWeb.Services.Models
