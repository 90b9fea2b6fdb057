using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbDealerPlateNumber", Schema = "dbo")]
    public class DealerPlateNumber
    {
        // Fields
        #region "Fields - PK, FKs, non-FK columns"
        public int EntryID { get; set; }

        public int IssuedBy { get; set; }

        public int IssuedTo { get; set; }

        public int IssuedAt { get; set; }

        public string Reference { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? Staff { get; set; }
        #endregion

        #region "Fields - FK models"

        private Corporate _CorporateIssuedBy;

        private Customer _CustomerIssuedTo;

        private AddressLocation _AddressLocationIssuedAt;

        private Noncorporate _NoncorporateStaff;
        #endregion

        // Methods
        #region "Methods - standard"
        public string _ModelName => "DealerPlateNumber";

        public string _TableName => "tbDealerPlateNumber";

        public string _SelectSQL => "SELECT EntryID, IssuedBy, IssuedTo, IssuedAt, Reference, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, SysRowVersion, SysRef, Staff FROM tbDealerPlateNumber";

        public override string ToString()
        {
            // IN A URL its the same as the JSON
            return this.ToStringUrlParameters().Replace("\":", "\"=").Replace(",\"", "&").Replace("\"", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents: withParents);
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{" + (this.EntryID >= 1 ? "\"EntryID\":" + this.EntryID.ToString() + "" : "\"EntryID\": null") + (this.IssuedBy >= 1 ? withParents ? ", \"IssuedBy\":[" + this.CorporateIssuedBy.ToStringUrlParameters(withParents: withParents) + "]" : ", \"IssuedBy\":" + this.IssuedBy.ToString() + "" : "") + (this.IssuedTo >= 1 ? withParents ? ", \"IssuedTo\":[" + this.CustomerIssuedTo.ToStringUrlParameters(withParents: withParents) + "]" : ", \"IssuedTo\":" + this.IssuedTo.ToString() + "" : "") + (this.IssuedAt >= 1 ? withParents ? ", \"IssuedAt\":[" + this.AddressLocationIssuedAt.ToStringUrlParameters(withParents: withParents) + "]" : ", \"IssuedAt\":" + this.IssuedAt.ToString() + "" : "") + (string.IsNullOrEmpty(this.Reference) ? ", \"Reference\": null" : ", \"Reference\": " + this.Reference + "") + (string.IsNullOrEmpty(this.Notes) ? ", \"Notes\": null" : ", \"Notes\": " + this.Notes + "") + (!this.CreatedBy.HasValue ? ", \"CreatedBy\": null" : ", \"CreatedBy\": " + this.CreatedBy.ToString() + "") + (!this.CreatedOn.HasValue ? ", \"CreatedOn\": null" : ", \"CreatedOn\": " + this.CreatedOn.ToString() + "") + (!this.UpdatedBy.HasValue ? ", \"UpdatedBy\": null" : ", \"UpdatedBy\": " + this.UpdatedBy.ToString() + "") + (!this.UpdatedOn.HasValue ? ", \"UpdatedOn\": null" : ", \"UpdatedOn\": " + this.UpdatedOn.ToString() + "") + ", \"IsDeleted\":" + this.IsDeleted.ToString().ToLower() + "" + ", \"SysRowVersion\":" + this.SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(this.SysRef) ? ", \"SysRef\": null" : ", \"SysRef\": " + this.SysRef + "") + (this.Staff == null ? "" : withParents ? ", \"Staff\":[" + this.NoncorporateStaff.ToStringUrlParameters(withParents: withParents) + "]" : ", \"Staff\":" + this.Staff.ToString() + "") + "}";
        }

        public string ToStringUrl()
        {
            // Non JSON conformat
            return this.ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
        }
        #endregion

        #region "Methods - DAL collection properties... e.g. customer.CustomerAccesses_CustomerIDs"
        public virtual async Task<ICollection<DealerPlateNumberDetails>> DealerPlateNumberDetailsDealerPlateNumberFKs(string sqlFilter = "")
        {
            return DTO.DealerPlateNumberDetails_X(" fkDealerPlateNumberDetails_DealerPlateNumber__EntryID = " + this.EntryID.ToString());
        }
        #endregion

        #region "Methods - DAL FK model properties... e.g. customer.CustomerActivity_CustomerID"
        // IssuedBy (1.00)
        [ForeignKey("IssuedBy"), InverseProperty("DealerPlateNumberIssuedBys")]
        public virtual Corporate CorporateIssuedBy
        {
            get
            {
                if (this.IssuedBy >= 1)
                    return this._CorporateIssuedBy ?? (this._CorporateIssuedBy = DTO.Corporate_X("SELECT * FROM tbCorporate WHERE EntryID=" + this.IssuedBy.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        // IssuedTo (1.01)
        [ForeignKey("IssuedTo"), InverseProperty("DealerPlateNumberIssuedTos")]
        public virtual Customer CustomerIssuedTo
        {
            get
            {
                if (this.IssuedTo >= 1)
                    return this._CustomerIssuedTo ?? (this._CustomerIssuedTo = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + this.IssuedTo.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        // IssuedAt (1.02)
        [ForeignKey("IssuedAt"), InverseProperty("DealerPlateNumberIssuedAts")]
        public virtual AddressLocation AddressLocationIssuedAt
        {
            get
            {
                if (this.IssuedAt >= 1)
                    return this._AddressLocationIssuedAt ?? (this._AddressLocationIssuedAt = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID=" + this.IssuedAt.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }

        // Staff (1.03)
        [ForeignKey("Staff"), InverseProperty("DealerPlateNumberStaffs")]
        public virtual Noncorporate NoncorporateStaff
        {
            get
            {
                if (this.Staff != null)
                    return this._NoncorporateStaff ?? (this._NoncorporateStaff = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.Staff.ToString()).FirstOrDefault());
                else
                    return null;
            }
        }
        #endregion

        #region "Methods - DAL SPs"
        public static string SysDataSP { private get; set; } = "sp_ts2js";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @top=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @bottom=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @previous=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @search=" + Utils.valNull(search) + ", @next=1, @EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
        }
        #endregion
        public int? PlateNumber { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DealerPlateNumber_Search
    {
        // Fields
        #region "Fields - SP parameter/defaults"
        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? EntryID_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? EntryID_2 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedBy_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedBy_2 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedTo_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedTo_2 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedAt_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? IssuedAt_2 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public string Reference_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public string Notes_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? Staff_1 { get; set; } = null;
        #endif

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public int? Staff_2 { get; set; } = null;
        #endif
        #endregion

        public string SysDataSP { private get; set; } = "sp_ts2js";

        #if REPEAT // built in DealerPlateNumber_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + ".tbDealerPlateNumber_S @user=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @sessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (this.EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(this.EntryID_1.ToString(), true) : "") + (!this.EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.IssuedBy_1.HasValue ? "" : ", @IssuedBy=" + Utils.valNull(this.IssuedBy_1.ToString(), true)) + (!this.IssuedBy_2.HasValue ? "" : ", @IssuedBy_2=" + Utils.valNull(this.IssuedBy_2.ToString(), true)) + (!this.IssuedTo_1.HasValue ? "" : ", @IssuedTo=" + Utils.valNull(this.IssuedTo_1.ToString(), true)) + (!this.IssuedTo_2.HasValue ? "" : ", @IssuedTo_2=" + Utils.valNull(this.IssuedTo_2.ToString(), true)) + (!this.IssuedAt_1.HasValue ? "" : ", @IssuedAt=" + Utils.valNull(this.IssuedAt_1.ToString(), true)) + (!this.IssuedAt_2.HasValue ? "" : ", @IssuedAt_2=" + Utils.valNull(this.IssuedAt_2.ToString(), true)) + (this.Reference_1 == null ? "" : ", @Reference=" + Utils.valNull(this.Reference_1, false)) + (this.Notes_1 == null ? "" : ", @Notes=" + Utils.valNull(this.Notes_1, false)) + (!this.Staff_1.HasValue ? "" : ", @Staff=" + Utils.valNull(this.Staff_1.ToString(), true)) + (!this.Staff_2.HasValue ? "" : ", @Staff_2=" + Utils.valNull(this.Staff_2.ToString(), true));
        }
        #endif
    }
}
