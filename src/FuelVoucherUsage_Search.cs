/*
 * Builds, without running it, a SQL EXEC command for the fuel voucher usage search from the
 * current session's user and session values plus whichever filter properties are set. Each filter
 * that is null is left out, so the command grows with the filters given.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // This is a simple class that represents the FuelVoucherUsage vw entity data model.

    public partial class FuelVoucherUsage_Search
    {
        private string _SysDataSP = "dbo.DataUser_Data_v1";

        public string Search()
        {
            // The user and session parameters always come first, so every optional parameter can
            // begin with a comma. Amounts use the invariant culture, so 12.5 is always written as
            // "12.5" and never as "12,5", which would add a comma to the parameter list. Only the
            // card PIN filter passes false to Utils.valNull.
            return "EXEC " + SysDataSP +
                   " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                   ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                   // Get the data grid filter string
                   (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                   (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +

                   // Get the filter fields
                   (FuelSupplierOutlet_1 == null ? "" : ",@FuelSupplierOutlet_1 = " + Utils.valNull(FuelSupplierOutlet_1.ToString(), true)) +
                   (FuelSupplierOutlet_2 == null ? "" : ",@FuelSupplierOutlet_2 = " + Utils.valNull(FuelSupplierOutlet_2.ToString(), true)) +
                   (FuelVoucherAllocationFK_1 == null ? "" : ",@FuelVoucherAllocationFK_1 = " + Utils.valNull(FuelVoucherAllocationFK_1.ToString(), true)) +
                   (FuelVoucherAllocationFK_2 == null ? "" : ",@FuelVoucherAllocationFK_2 = " + Utils.valNull(FuelVoucherAllocationFK_2.ToString(), true)) +
                   (UsageDate_1 == null ? "" : ",@UsageDate_1 = " + Utils.valNull(Utils.ToDateString(UsageDate_1))) +
                   (UsageDate_2 == null ? "" : ",@UsageDate_2 = " + Utils.valNull(Utils.ToDateString(UsageDate_2))) +
                   (AmountConsumed_1 == null ? "" : ",@AmountConsumed_1 = " + Utils.valNull(AmountConsumed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                   (AmountConsumed_2 == null ? "" : ",@AmountConsumed_2 = " + Utils.valNull(AmountConsumed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (EncryptedCardPIN_1 == null ? "" : ",@EncryptedCardPIN_1 = " + Utils.valNull(EncryptedCardPIN_1, false)); 

        }

    }
}
