using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    #if REPEAT // built in AddressTypes.Mapped.cs
    [Table(@"tbAddressTypes", Schema = @"dbo")]
    #endif
    public partial class AddressTypes
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AddressType;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        #if REPEAT // built in AddressTypes.Mapped.cs
        private static string _SysDataSP = @"spAddressTypes ";
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string _ModelName { get { return @"AddressTypes"; } }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string _TableName { get { return @"tbAddressTypes"; } }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string _SelectSQL { get { return @"SELECT [tbAddressTypes].* FROM [tbAddressTypes] "; } }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("{EntryID=", "{").Replace(@"""", "");
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("{EntryID=", "{").Replace(@"""", @"\""").Replace("\r", "").Replace("\n", "");
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{"
                 + (EntryID >= 1 ? @"EntryID=""" + EntryID.ToString() + @"""" : @"EntryID=null")
                 + (string.IsNullOrEmpty(AddressType) ? @"&AddressType=null" : @"&AddressType=""" + AddressType + @"""")
                 + (!CreatedBy.HasValue ? @"&CreatedBy=null" : @"&CreatedBy=""" + CreatedBy.ToString() + @"""")
                 + (!CreatedOn.HasValue ? @"&CreatedOn=null" : @"&CreatedOn=""" + CreatedOn.ToString() + @"""")
                 + (!UpdatedBy.HasValue ? @"&UpdatedBy=null" : @"&UpdatedBy=""" + UpdatedBy.ToString() + @"""")
                 + (!UpdatedOn.HasValue ? @"&UpdatedOn=null" : @"&UpdatedOn=""" + UpdatedOn.ToString() + @"""")
                 + @"&IsDeleted=""" + IsDeleted.ToString()
                 + @"""&SysRowVersion=""" + SysRowVersion.ToString()
                 + @"""}";
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@"""", "");
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public virtual async Task<ICollection<AddressBookCustomer>> AddressBookCustomerAddressTypesFKs(string sqlFilter = "")
        {
            var AddressBookCustomers = await DTO.AddressBookCustomer_X(@"
                WHERE [tbAddressBookCustomer].[_AddressTypesFK] = " + EntryID + @" " + sqlFilter);

            return AddressBookCustomers;
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public virtual async Task<ICollection<AddressBookEmployee>> AddressBookEmployeeAddressTypesFKs(string sqlFilter = "")
        {
            var AddressBookEmployees = await DTO.AddressBookEmployee_X(@"
                WHERE [tbAddressBookEmployee].[_AddressTypesFK] = " + EntryID + @" " + sqlFilter);

            return AddressBookEmployees;
        }
        #endif

        #if REPEAT // built in AddressTypes.Mapped.cs
        public virtual async Task<ICollection<AddressBookUser>> AddressBookUserAddressTypesFKs(string sqlFilter = "")
        {
            var AddressBookUsers = await DTO.AddressBookUser_X(@"
                WHERE [tbAddressBookUser].[_AddressTypesFK] = " + EntryID + @" " + sqlFilter);

            return AddressBookUsers;
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowSerialNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
@RowsPerPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressTypes_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AddressType_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _AddressType_2;

        private string _SysDataSP = @"spAddressTypes ";

        public AddressTypes_Search() { }
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + (!EntryID_1.HasValue ? "" : @",
@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                 + (!EntryID_2.HasValue ? "" : @",
@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                 + (AddressType_1 == null ? "" : @",
@AddressType_1 = " + Utils.valNull(AddressType_1, false));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string AddressType_1 { get { return _AddressType_1; } set { _AddressType_1 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
    }

    [Table(@"tbAffidavit", Schema = @"dbo")]
    public partial class Affidavit
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _Declarant;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Subject;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CommissionerForOath;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime _DateSworn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _AffidavitTypeFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _BillDetailsFK;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CreatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;

        private Customer _Customer;

        private LicensedCustomer _LicensedCustomer;

        private AffidavitType _AffidavitType;

        private BillDetails _BillDetails;

        private static string _SysDataSP = @"spAffidavit ";

        public string _ModelName { get { return @"Affidavit"; } }

        public string _TableName { get { return @"tbAffidavit"; } }

        public string _SelectSQL { get { return @"SELECT [tbAffidavit].* FROM [tbAffidavit] "; } }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", ", ").Replace("{EntryID=", "{").Replace(@"""", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("{EntryID=", "{").Replace(@"""", @"\""").Replace("\r", "").Replace("\n", "");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return @"{"
                 + (EntryID >= 1 ? @"EntryID=""" + EntryID.ToString() + @"""" : @"EntryID=null")
                 + (Declarant < 1 ? "" : withParents ? @"&Declarant={" + CustomerDeclarant.ToStringUrlParameters(withParents) + @"}" : @"&Declarant=""" + Declarant.ToString() + @"""")
                 + (string.IsNullOrEmpty(Subject) ? @"&Subject=null" : @"&Subject=""" + Subject + @"""")
                 + (CommissionerForOath < 1 ? "" : withParents ? @"&CommissionerForOath={" + LicensedCustomerCommissionerForOath.ToStringUrlParameters(withParents) + @"}" : @"&CommissionerForOath=""" + CommissionerForOath.ToString() + @"""")
                 + @"&DateSworn=""" + DateSworn.ToString() + @""""
                 + (AffidavitTypeFK < 1 ? "" : withParents ? @"&AffidavitTypeFK={" + AffidavitTypeAffidavitTypeFK.ToStringUrlParameters(withParents) + @"}" : @"&AffidavitTypeFK=""" + AffidavitTypeFK.ToString() + @"""")
                 + (!BillDetailsFK.HasValue ? "" : withParents ? @"&BillDetailsFK={" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + @"}" : @"&BillDetailsFK=""" + BillDetailsFK.ToString() + @"""")
                 + (string.IsNullOrEmpty(Notes) ? @"&Notes=null" : @"&Notes=""" + Notes + @"""")
                 + (!CreatedBy.HasValue ? @"&CreatedBy=null" : @"&CreatedBy=""" + CreatedBy.ToString() + @"""")
                 + (!CreatedOn.HasValue ? @"&CreatedOn=null" : @"&CreatedOn=""" + CreatedOn.ToString() + @"""")
                 + (!UpdatedBy.HasValue ? @"&UpdatedBy=null" : @"&UpdatedBy=""" + UpdatedBy.ToString() + @"""")
                 + (!UpdatedOn.HasValue ? @"&UpdatedOn=null" : @"&UpdatedOn=""" + UpdatedOn.ToString() + @"""")
                 + @"&IsDeleted=""" + IsDeleted.ToString()
                 + @"""&SysRowVersion=""" + SysRowVersion.ToString()
                 + @""""
                 + (string.IsNullOrEmpty(SysRef) ? @"&SysRef=null" : @"&SysRef=""" + SysRef + @"""")
                 + @"}";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace(@"{", "").Replace(@"}", "").Replace(@"""", "");
        }

        public virtual async Task<ICollection<AffidavitAttachment>> AffidavitAttachmentAffidavitFKs(string sqlFilter = "")
        {
            var AffidavitAttachments = DTO.AffidavitAttachment_X(@"
                WHERE [tbAffidavitAttachment].[_AffidavitFK] = " + EntryID + @" " + sqlFilter);

            return AffidavitAttachments;
        }

        public virtual async Task<ICollection<AffidavitRecipient>> AffidavitRecipientAffidavitFKs(string sqlFilter = "")
        {
            var AffidavitRecipients = DTO.AffidavitRecipient_X(@"
                WHERE [tbAffidavitRecipient].[_AffidavitFK] = " + EntryID + @" " + sqlFilter);

            return AffidavitRecipients;
        }

        [ForeignKey("Declarant")]
        [InverseProperty("AffidavitDeclarants")]
        public virtual Customer CustomerDeclarant
        {
            get
            {
                return Declarant >= 1 ? _Customer ?? (_Customer = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE [tbCustomer].[EntryID] = " + Declarant).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("CommissionerForOath")]
        [InverseProperty("AffidavitCommissionerForOaths")]
        public virtual LicensedCustomer LicensedCustomerCommissionerForOath
        {
            get
            {
                return CommissionerForOath >= 1 ? _LicensedCustomer ?? (_LicensedCustomer = DTO.LicensedCustomer_X(@"SELECT * FROM tbLicensedCustomer WHERE [tbLicensedCustomer].[EntryID] = " + CommissionerForOath).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AffidavitTypeFK")]
        [InverseProperty("AffidavitAffidavitTypeFKs")]
        public virtual AffidavitType AffidavitTypeAffidavitTypeFK
        {
            get
            {
                return AffidavitTypeFK >= 1 ? _AffidavitType ?? (_AffidavitType = DTO.AffidavitType_X(@"SELECT * FROM tbAffidavitType WHERE [tbAffidavitType].[EntryID] = " + AffidavitTypeFK).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("BillDetailsFK")]
        [InverseProperty("AffidavitBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return BillDetailsFK.HasValue ? _BillDetails ?? (_BillDetails = DTO.BillDetails_X(@"SELECT * FROM tbBillDetails WHERE [tbBillDetails].[EntryID] = " + BillDetailsFK).FirstOrDefault()) : null;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowSerialNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @",
@RowsPerPage = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + @"
@LoggedUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@Call = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
@SearchTerms = " + Utils.valNull(search) + @",
@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
