using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// A_GEN_CLASS
    /// </summary>
    [Table("tbLicenseFee", Schema = "dbo")]
    public partial class LicenseFee
    {
        #region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _LicensedCustomerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal _AmountDue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DueDate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Description;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsFullyPaid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserAdd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateAdd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UserUpd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateUpd;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _WebLocked;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _RowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _WebGUID;
        private static string _SysDataSP = "";
        #endregion

        #region Generated Relationships

        /// <summary>
        /// FK
        /// </summary>
        [InverseProperty("LicenseFeeLicensedCustomerFKs")]
        [ForeignKey("LicensedCustomerFK")]
        public virtual LicensedCustomer LicensedCustomerLicensedCustomerFK
        {
            get
            {
                if (_LicensedCustomerLicensedCustomerFK == null)
                {
                    _LicensedCustomerLicensedCustomerFK = DTO.LicensedCustomer(@"SELECT * FROM tbLicensedCustomer WHERE EntryID=" + LicensedCustomerFK).Result.FirstOrDefault();
                }
                return _LicensedCustomerLicensedCustomerFK;
            }
        }
        private LicensedCustomer _LicensedCustomerLicensedCustomerFK;

        /// <summary>
        /// one_to_many - LicenseFeePayments 
        /// </summary>
        #if REPEAT // built in LicenseFee.cs
        public virtual async Task<ICollection<LicenseFeePayments>> LicenseFeePaymentsLicenseFeeFKs(string sqlFilter = "")
        {
            return await DTO.LicenseFeePayments(@"SELECT * FROM tbLicenseFeePayments WHERE LicenseFeeFK=" + EntryID.ToString() + (!sqlFilter.IsEmpty() ? " And (" + sqlFilter + ")" : ""));
        }
        #endif

        /// <summary>
        /// one_to_many - VehicleLicenseFeeAttachment 
        /// </summary>
        #if REPEAT // built in LicenseFee.cs
        public virtual async Task<ICollection<VehicleLicenseFeeAttachment>> VehicleLicenseFeeAttachmentVehicleLicenseFeeFKs(string sqlFilter = "")
        {
            return await DTO.VehicleLicenseFeeAttachment(@"SELECT * FROM tbVehicleLicenseFeeAttachment WHERE VehicleLicenseFeeFK=" + EntryID.ToString() + (!sqlFilter.IsEmpty() ? " And (" + sqlFilter + ")" : ""));
        }
        #endif

        /// <summary>
        /// one_to_many - VehicleLicenseFeePayments 
        /// </summary>
        #if REPEAT // built in LicenseFee.cs
        public virtual async Task<ICollection<VehicleLicenseFeePayments>> VehicleLicenseFeePaymentsVehicleLicenseFeeFKs(string sqlFilter = "")
        {
            return await DTO.VehicleLicenseFeePayments(@"SELECT * FROM tbVehicleLicenseFeePayments WHERE VehicleLicenseFeeFK=" + EntryID.ToString() + (!sqlFilter.IsEmpty() ? " And (" + sqlFilter + ")" : ""));
        }
        #endif
        #endregion

        #region Generated SP

        /// <summary>
        /// ALL
        /// </summary>
        public static string ALL(
            string search = ""
            , int pageNo = 1
            , int pageSize = 25
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ALL_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                                            @" , @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_FIRST
        /// </summary>
        public static string RowFirst(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_FIRST_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_LAST
        /// </summary>
        public static string RowLast(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_LAST_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_PREVIOUS
        /// </summary>
        public static string RowPrevious(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_PREVIOUS_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }

        /// <summary>
        /// ROW_NEXT
        /// </summary>
        public static string RowNext(
            int id
            , string search = ""
            )
        {
            return @"exec " + SysDataSP + @" @Fld='ROW_NEXT_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @Search=" + valNull(search) +
                                            @" , @PageNo=" + id.ToString(CultureInfo.InvariantCulture)
                                            ;
        }
        #endregion
    }

    public partial class LicenseFee_Search
    {
        #region Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicensedCustomerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _LicensedCustomerFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountDue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Description_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsFullyPaid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _AmountDue_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Description_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsFullyPaid_2;
        private string _WebGUID_1 = "";
        #endregion

        public string Search()
        {
            return @"exec " + SysDataSP + @" @Fld='Search_LicenseFee'" +
                                            @" , @CompanyFK=" + GetSessionValue(Sessions.UserEntryID) +
                                            @" , @UserLogID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                                            @" , @EntryID_1=" + valNull(EntryID_1.ToString(), true) +
                                            @" , @EntryID_2=" + valNull(EntryID_2.ToString(), true) +
                                            @" , @LicensedCustomerFK_1=" + valNull(LicensedCustomerFK_1.ToString(), true) +
                                            @" , @LicensedCustomerFK_2=" + valNull(LicensedCustomerFK_2.ToString(), true) +
                                            @" , @AmountDue_1=" + valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                                            @" , @AmountDue_2=" + valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                                            @" , @DueDate_1=" + valNull(ToDateString(DueDate_1)) +
                                            @" , @DueDate_2=" + valNull(ToDateString(DueDate_2)) +
                                            @" , @WebGUID_1=" + valNull(WebGUID_1, false) +
                                            @" , @IsFullyPaid_1=" + valNull(IsFullyPaid_1.ToString(), true)
                                            ;
        }
    }
}
