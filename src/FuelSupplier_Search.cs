/*
 * Produces the EXEC command text for the procedure named in SysDataSP: the session's user and
 * session IDs come first, then one named parameter for each search property that holds a value,
 * formatted by its type. Numbers and flags go through valNull with a true flag, dates pass through
 * ToDateString first, and decimals use the invariant culture.
 */
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form values from replacing the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class FuelSupplier_Search
    {
        string _SysDataSP = "sppFuelSupplier";
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public int?
            EntryID_1 { get; set; } = null;
        public int?
            EntryID_2 { get; set; } = null;
        public int?
            CorporateFK_1 { get; set; } = null;
        public int?
            CorporateFK_2 { get; set; } = null;
        public DateTime?
            DateRegistered_1 { get; set; } = null;
        public DateTime?
            DateRegistered_2 { get; set; } = null;
        public decimal?
            CreditLimit_1 { get; set; } = null;
        public decimal?
            CreditLimit_2 { get; set; } = null;
        public bool?
            IsInactive_1 { get; set; } = null;
        public bool?
            IsInactive_2 { get; set; } = null;
        public FuelSupplier_Search()
        {

        }

        public string Search()
        {
            // @IuserEntryID is quoted while @IsessionID is not; null properties add nothing, so
            // with only CorporateFK_1 = 7 the text ends in ", @CorporateFK_1=" followed by what
            // valNull returns for "7".
            return
                $"EXEC {SysDataSP} @IuserEntryID = '{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")}', @IsessionID = {MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")}" +
                   $"{(EntryID_1 != null ? $", @EntryID_1={MyCode.Utils.valNull(EntryID_1.ToString(), true)}" : "")}" +
                  $"{(EntryID_2 != null ? $", @EntryID_2={MyCode.Utils.valNull(EntryID_2.ToString(), true)}" : "")}" +
                 $"{(CorporateFK_1 != null ? $", @CorporateFK_1={MyCode.Utils.valNull(CorporateFK_1.ToString(), true)}" : "")}" +
                $"{(CorporateFK_2 != null ? $", @CorporateFK_2={MyCode.Utils.valNull(CorporateFK_2.ToString(), true)}" : "")}" +
                $"{(DateRegistered_1 != null ? $", @DateRegistered_1={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRegistered_1))}" : "")}" +
                $"{(DateRegistered_2 != null ? $", @DateRegistered_2={MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRegistered_2))}" : "")}" +
                $"{(CreditLimit_1 != null ? $", @CreditLimit_1={MyCode.Utils.valNull(CreditLimit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}" +
                $"{(CreditLimit_2 != null ? $", @CreditLimit_2={MyCode.Utils.valNull(CreditLimit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)}" : "")}" +
                $"{(IsInactive_1 != null ? $", @IsInactive_1={MyCode.Utils.valNull(IsInactive_1.ToString(), true)}" : "")}" +
                 "";
        }
    }
}
