/*
 * Maps one row of dbo.tbCacShareholdersMeeting to an object and builds the text commands that read
 * it and its related rows. Scalar columns sit in auto-properties, and each foreign-key column has
 * a navigation property. On first read, that property runs a SELECT through DTO and caches the
 * result in a private field. The ToString family flattens the row, optionally with its parents,
 * into an ampersand-separated name=value string. The static ALL and Row* methods, and
 * CacShareholdersMeeting_Search.Search, only return EXEC text for the stored procedure named by
 * SysDataSP; running it and declaring the @v variable it references happen elsewhere.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Dynamic;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{    
    [Table("tbCacShareholdersMeeting", Schema = "dbo")]
    public partial class CacShareholdersMeeting
    {
        /// <summary>
        /// Per-instance caches for the navigation properties below. Each is filled on the first
        /// read that finds a row and is never cleared here, so it keeps the earlier object if the
        /// matching key property is changed afterwards.
        /// </summary>
        private CacCompany _cacCompanyCacCompanyFK;
        private CacMeetingType _cacMeetingTypeCacMeetingTypeFK;
        private AddressLocation _addressLocationMeetingVenue;
        private Customer _customerFiledBy;
        private Noncorporate _noncorporateConfirmedBy;
        private BillDetails _billDetailsBillDetailsFK;

        public CacShareholdersMeeting() { }

        #region Properties 

        /// <summary>
        /// Fixed model name; _TableName and _SelectSQL below are likewise fixed, the latter an
        /// unfiltered select over the whole table.
        /// </summary>
        public string _ModelName
        {
            get
            {
                return "CacShareholdersMeeting";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbCacShareholdersMeeting";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbCacShareholdersMeeting";
            }
        }

        // The select and the table under the names CRUD.CacShareholdersMeeting.cs reads (SQLSelect(), SQLTable): _SelectSQL and _TableName.
        public string SQLSelect() { return _SelectSQL; }
        public string SQLTable { get { return _TableName; } }

        static string _SysDataSP = "ws_tbCacShareholdersMeeting";
        /// <summary>
        /// Static, so one value is shared by every instance in the process: setting it redirects
        /// all later ALL and Row* commands to another procedure. The getter is private, so outside
        /// code can write the name but not read it back.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endregion
        public override string ToString()
        {
            // Works on the parent-free parameter string. It encodes line breaks as %0A and commas
            // as %2C and drops every plus sign; for example, SysRef "a,b" comes out as
            // "&SysRef=a%2Cb".
            return ToStringUrlParameters().Replace(Environment.NewLine, "%0A").Replace(",", "%2C").Replace("+", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // Includes parents by default. Order matters: %2B becomes a dot before plus signs are
            // dropped, and the %22 replacement runs last so the plus signs it inserts survive.
            return ToStringUrlParameters(withParents).Replace(Environment.NewLine, "%0A").Replace(",", "%2C").Replace("%2B", ".").Replace("+", "").Replace("%22", "+\'+'\"");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column becomes &Name=value. CacCompanyFK and FiledBy are left out when below 1,
            // and nullable keys when they have no value. With withParents, the key is written as
            // null and followed by the parent's own parameters, fetched through the navigation
            // property with the same flag; if that parent row is not found, the property returns
            // null and the call on it throws. MeetingDate and FilingDate print nothing when null,
            // other nullable values print "null". Example: EntryID 0 and CacCompanyFK 5 without
            // parents start "&EntryID=null&CacCompanyFK=5".
            return "&EntryID=" + (EntryID < 1 ? "null" : EntryID.ToString() + "")
                 + (CacCompanyFK >= 1 ? (withParents ? "&CacCompanyFK=null&" + CacCompanyCacCompanyFK.ToStringUrlParameters(withParents) : "&CacCompanyFK=" + CacCompanyFK.ToString() + "") : "")
                 + (!CacMeetingTypeFK.HasValue ? "" : (withParents ? "&CacMeetingTypeFK=null&" + CacMeetingTypeCacMeetingTypeFK.ToStringUrlParameters(withParents) : "&CacMeetingTypeFK=" + CacMeetingTypeFK.ToString() + ""))
                 + "&MeetingDate=" + MeetingDate + ""
                 + (!MeetingVenue.HasValue ? "" : (withParents ? "&MeetingVenue=null&" + AddressLocationMeetingVenue.ToStringUrlParameters(withParents) : "&MeetingVenue=" + MeetingVenue.ToString() + ""))
                 + "&NextMeetingDate=" + (!NextMeetingDate.HasValue ? "null" : NextMeetingDate.ToString() + "")
                 + "&FilingDate=" + FilingDate + ""
                 + (FiledBy < 1 ? "" : (withParents ? "&FiledBy=null&" + CustomerFiledBy.ToStringUrlParameters(withParents) : "&FiledBy=" + FiledBy.ToString() + ""))
                 + "&DateConfirmed=" + (!DateConfirmed.HasValue ? "null" : DateConfirmed.ToString() + "")
                 + (!ConfirmedBy.HasValue ? "" : (withParents ? "&ConfirmedBy=null&" + NoncorporateConfirmedBy.ToStringUrlParameters(withParents) : "&ConfirmedBy=" + ConfirmedBy.ToString() + ""))
                 + (!BillDetailsFK.HasValue ? "" : (withParents ? "&BillDetailsFK=null&" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) : "&BillDetailsFK=" + BillDetailsFK.ToString() + ""))
                 + "&CreatedBy=" + (!CreatedBy.HasValue ? "null" : CreatedBy.ToString() + "")
                 + "&CreatedOn=" + (!CreatedOn.HasValue ? "null" : CreatedOn.ToString() + "")
                 + "&UpdatedBy=" + (!UpdatedBy.HasValue ? "null" : UpdatedBy.ToString() + "")
                 + "&UpdatedOn=" + (!UpdatedOn.HasValue ? "null" : UpdatedOn.ToString() + "")
                 + "&IsDeleted=" + IsDeleted + ""
                 + "&SysRowVersion=" + SysRowVersion + ""
                 + "&SysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "" + SysRef + "")
                 + "&" + "";
        }

        public string ToStringUrl()
        {
            // Removes every ampersand and plus sign, so the pairs run together, as in
            // "EntryID=7CacCompanyFK=5MeetingDate=...".
            return ToStringUrlParameters().Replace("&", "").Replace("&", "").Replace("+", "");
        }

        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeCacShareholdersMeetingFKs(string sqlFilter = "")
        {
            // Passes the query to DTO.CacCapitalChange_X on a thread-pool thread. sqlFilter is
            // appended right after EntryID with no separator, so a non-empty filter must bring its
            // own leading space and operator, such as " AND IsDeleted = 0". A row with EntryID 0
            // queries for key 0.
            return await Task.Run(() => DTO.CacCapitalChange_X("SELECT * FROM tbCacCapitalChange WHERE CacShareholdersMeetingFK = " + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienShareholdersApprovalFKs(string sqlFilter = "")
        {
            // Same pattern, but tbCacCompanyLien links through ShareholdersApprovalFK rather than
            // CacShareholdersMeetingFK.
            return await Task.Run(() => DTO.CacCompanyLien_X("SELECT * FROM tbCacCompanyLien WHERE ShareholdersApprovalFK = " + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<CacShareholdersMeetingAttachment>> CacShareholdersMeetingAttachmentCacShareholdersMeetingFKs(string sqlFilter = "")
        {
            // Same pattern for attachments, linked through CacShareholdersMeetingFK.
            return await Task.Run(() => DTO.CacShareholdersMeetingAttachment_X("SELECT * FROM tbCacShareholdersMeetingAttachment WHERE CacShareholdersMeetingFK = " + EntryID + sqlFilter));
        }

        public virtual async Task<ICollection<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendanceCacShareholdersMeetingFKs(string sqlFilter = "")
        {
            // Same pattern for attendance rows, linked through CacShareholdersMeetingFK.
            return await Task.Run(() => DTO.CacShareholdersMeetingAttendance_X("SELECT * FROM tbCacShareholdersMeetingAttendance WHERE CacShareholdersMeetingFK = " + EntryID + sqlFilter));
        }
        /// <summary>
        /// FK form label 
        /// </summary>
        [InverseProperty("CacShareholdersMeetingCacCompanyFKs")]
        [ForeignKey("CacCompanyFK")]
        public virtual CacCompany CacCompanyCacCompanyFK
        {
            get
            {
                // Returns null without a query when CacCompanyFK is below 1; otherwise the first
                // read stores the first row found and later reads reuse it. When no row matches,
                // the stored value stays null and the ?? runs the query again on every read.
                // Example: CacCompanyFK 12 selects EntryID = 12 once.
                return CacCompanyFK < 1 ? null : _cacCompanyCacCompanyFK ?? (_cacCompanyCacCompanyFK = DTO.CacCompany_X("SELECT * FROM tbCacCompany WHERE EntryID = " + CacCompanyFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// FK form label 
        /// </summary>
        [ForeignKey("CacMeetingTypeFK")]
        [InverseProperty("CacShareholdersMeetingCacMeetingTypeFKs")]
        public virtual CacMeetingType CacMeetingTypeCacMeetingTypeFK
        {
            get
            {
                // Same lazy lookup, but gated on HasValue instead of a below-1 test, so a value of
                // 0 still runs the query.
                return !CacMeetingTypeFK.HasValue ? null : _cacMeetingTypeCacMeetingTypeFK ?? (_cacMeetingTypeCacMeetingTypeFK = DTO.CacMeetingType_X("SELECT * FROM tbCacMeetingType WHERE EntryID = " + CacMeetingTypeFK).FirstOrDefault());
            }
        }

        /// <summary>
        /// FK form label 
        /// </summary>
        [ForeignKey("MeetingVenue")]
        [InverseProperty("CacShareholdersMeetingMeetingVenues")]
        public virtual AddressLocation AddressLocationMeetingVenue
        {
            get
            {
                // Same lazy lookup on MeetingVenue against tbAddressLocation, gated on HasValue.
                return !MeetingVenue.HasValue ? null : _addressLocationMeetingVenue ?? (_addressLocationMeetingVenue = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + MeetingVenue).FirstOrDefault());
            }
        }

        /// <summary>
        /// FK form label 
        /// </summary>
        [InverseProperty("CacShareholdersMeetingFiledBys")]
        [ForeignKey("FiledBy")]
        public virtual Customer CustomerFiledBy
        {
            get
            {
                // FiledBy is a non-nullable int, so like CacCompanyFK it treats values below 1 as
                // no link.
                return FiledBy < 1 ? null : _customerFiledBy ?? (_customerFiledBy = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID = " + FiledBy).FirstOrDefault());
            }
        }

        /// <summary>
        /// FK form label 
        /// </summary>
        [InverseProperty("CacShareholdersMeetingConfirmedBys")]
        [ForeignKey("ConfirmedBy")]
        public virtual Noncorporate NoncorporateConfirmedBy
        {
            get
            {
                // Same lazy lookup on ConfirmedBy against tbNoncorporate, gated on HasValue.
                return !ConfirmedBy.HasValue ? null : _noncorporateConfirmedBy ?? (_noncorporateConfirmedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + ConfirmedBy).FirstOrDefault());
            }
        }

        /// <summary>
        /// FK form label 
        /// </summary>
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("CacShareholdersMeetingBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                // Same lazy lookup on BillDetailsFK against tbBillDetails, gated on HasValue.
                return !BillDetailsFK.HasValue ? null : _billDetailsBillDetailsFK ?? (_billDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK).FirstOrDefault());
            }
        }




        //----- adding Non-Database Fields ------ 

        /// <summary>
        /// Display allDB data on Web  
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Returns T-SQL text only. The session user id is concatenated as is, while the
            // session id goes through Utils.SingleQuotesExceptNull. Paging numbers use the
            // invariant culture so the text does not depend on the server culture. "@RowCount = @v
            // OUT" is valid only in a batch that has declared @v.
            return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
            ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @RowCount = @v OUT" +
            ", @Search = " + Utils.valNull(search) +
            ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            "";
        }
        /// <summary>
        /// Display First Row of Recordset on Web  
        /// </summary>
        /// <example>
        /// Write Resource Code -----------
        /// Console.WriteLine(CacShareholdersMeeting.RowFirst(1));
        /// </example>
        public static string RowFirst(int id, string search = "")
        {
             // Same head as ALL but without paging: asks for row number 1 together with the given
             // id.
             return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
             ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
             ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
             ", @RowCount = @v OUT" +
             ", @Search = " + Utils.valNull(search) +
             " , @RowNo = 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }        
                /// <summary>
        /// Display Last Row of Recordset on Web  
        /// </summary>
        /// <example>
        /// Write Resource Code -----------
        /// Console.WriteLine(CacShareholdersMeeting.RowLast(1));
        /// </example>
        public static string RowLast(int id, string search = "")
        {
            // Passes @v as the row number instead of a literal. This is the same variable bound to
            // @RowCount OUT in this command.
            return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
            ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @RowCount = @v OUT" +
            ", @Search = " + Utils.valNull(search) +
            " , @RowNo = @v, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
                /// <summary>
        /// Display Previous Row of Recordset on Web  
        /// </summary>
        /// <example>
        /// Write Resource Code -----------
        /// Console.WriteLine(CacShareholdersMeeting.RowPrevious(id)); 
        /// </example> 
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowNext only in the row-number text, "@v - 1" against "@v + 1"; the id
            // is passed alongside in both.
            return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
            ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @RowCount = @v OUT" +
            ", @Search = " + Utils.valNull(search) +
            " , @RowNo = @v - 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        /// <summary>
        /// Display Next Row of Recordset on Web  
        /// </summary>
        /// <example>
        /// Write Resource Code -----------
        /// Console.WriteLine(CacShareholdersMeeting.RowNext(id)); 
        /// </example> 
        public static string RowNext(int id, string search = "")
        {
            // Row number text "@v + 1" alongside the given id, otherwise identical to RowPrevious.
            return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
            ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            ", @RowCount = @v OUT" +
            ", @Search = " + Utils.valNull(search) +
            " , @RowNo = @v + 1, @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// CacCompanyFK and FiledBy are non-nullable, so 0 means no link and the code above tests
        /// them with &lt; 1. The other link columns are nullable and tested with HasValue.
        /// </summary>
        public int? BillDetailsFK { get; set; }
        public int CacCompanyFK { get; set; }
        public int? CacMeetingTypeFK { get; set; }
        public int? ConfirmedBy { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateConfirmed { get; set; }
        /// <summary>
        /// Written as "null" in the parameter string when below 1, and used directly as the key in
        /// the child-collection queries.
        /// </summary>
        public int EntryID { get; set; }
        public int FiledBy { get; set; }
        public DateTime? FilingDate { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime? MeetingDate { get; set; }
        public int? MeetingVenue { get; set; }
        public DateTime? NextMeetingDate { get; set; }
        /// <summary>
        /// A null or empty SysRef is written as "null" in the parameter string.
        /// </summary>
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class CacShareholdersMeeting_Search
    {
        public CacShareholdersMeeting_Search() { }

        /// <summary>
        /// An instance field, unlike the static one on CacShareholdersMeeting, so changing it
        /// affects only this search object.
        /// </summary>
        string _SysDataSP = "ws_tbCacShareholdersMeeting";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Adds a parameter only for filters that are set, so an empty search object yields
            // just the kind, user and session. Key fields have two slots: _1 fills the base
            // parameter and _2 the _opt one. Date fields map _1 and _2 to _dateFrom and _dateTo
            // after Utils.ToDateString. Example: with only FilingDate_1 set, the head is followed
            // by ", @FilingDate_dateFrom = " and the formatted date.
            return "EXEC dbo." + SysDataSP + " @kind='ALL'" +
            ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ", @EntryID = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID__opt = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (CacCompanyFK_1 == null ? "" : ", @CacCompanyFK = " + Utils.valNull(CacCompanyFK_1.ToString(), true)) +
            (CacCompanyFK_2 == null ? "" : ", @CacCompanyFK_opt = " + Utils.valNull(CacCompanyFK_2.ToString(), true)) +
            (CacMeetingTypeFK_1 == null ? "" : ", @CacMeetingTypeFK = " + Utils.valNull(CacMeetingTypeFK_1.ToString(), true)) +
            (CacMeetingTypeFK_2 == null ? "" : ", @CacMeetingTypeFK_opt = " + Utils.valNull(CacMeetingTypeFK_2.ToString(), true)) +
            (MeetingDate_1 == null ? "" : ", @MeetingDate_dateFrom = " + Utils.valNull(Utils.ToDateString(MeetingDate_1))) +
            (MeetingDate_2 == null ? "" : ", @MeetingDate_dateTo = " + Utils.valNull(Utils.ToDateString(MeetingDate_2))) +
            (MeetingVenue_1 == null ? "" : ", @MeetingVenue = " + Utils.valNull(MeetingVenue_1.ToString(), true)) +
            (MeetingVenue_2 == null ? "" : ", @MeetingVenue_opt = " + Utils.valNull(MeetingVenue_2.ToString(), true)) +
            (NextMeetingDate_1 == null ? "" : ", @NextMeetingDate_dateFrom = " + Utils.valNull(Utils.ToDateString(NextMeetingDate_1))) +
            (NextMeetingDate_2 == null ? "" : ", @NextMeetingDate_dateTo = " + Utils.valNull(Utils.ToDateString(NextMeetingDate_2))) +
            (FilingDate_1 == null ? "" : ", @FilingDate_dateFrom = " + Utils.valNull(Utils.ToDateString(FilingDate_1))) +
            (FilingDate_2 == null ? "" : ", @FilingDate_dateTo = " + Utils.valNull(Utils.ToDateString(FilingDate_2))) +
            (FiledBy_1 == null ? "" : ", @FiledBy = " + Utils.valNull(FiledBy_1.ToString(), true)) +
            (FiledBy_2 == null ? "" : ", @FiledBy_opt = " + Utils.valNull(FiledBy_2.ToString(), true)) +
            (DateConfirmed_1 == null ? "" : ", @DateConfirmed_dateFrom = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1))) +
            (DateConfirmed_2 == null ? "" : ", @DateConfirmed_dateTo = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2))) +
            (ConfirmedBy_1 == null ? "" : ", @ConfirmedBy = " + Utils.valNull(ConfirmedBy_1.ToString(), true)) +
            (ConfirmedBy_2 == null ? "" : ", @ConfirmedBy_opt = " + Utils.valNull(ConfirmedBy_2.ToString(), true)) +
            (BillDetailsFK_1 == null ? "" : ", @BillDetailsFK = " + Utils.valNull(BillDetailsFK_1.ToString(), true)) +
            (BillDetailsFK_2 == null ? "" : ", @BillDetailsFK_opt = " + Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
