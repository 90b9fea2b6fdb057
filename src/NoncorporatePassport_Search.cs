/*
 * Builds the named-parameter text for a passport search: the data stored-procedure name, the
 * session user ID and the session ID, then a pair for each search property that is set. Most
 * fields come in _1/_2 pairs matching the paired parameters in NoncorporatePassport._SelectSQL,
 * while PassportNumber and Notes have only _1. The Created, Updated, IsDeleted, SysRowVersion and
 * SysRef parameters of that view function are not added here.
 */
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NoncorporatePassport_Search
    {
        // species the sysDataSP for the table
        private string sysDataSP = ErpDAL.eTb.Utils.sysDataSP;
        public string SysDataSP
        {
            // Bind keeps request data from setting this value, and the private getter limits reads
            // to Search. Unlike the static one on NoncorporatePassport, this value belongs to each
            // instance.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()//with identity keys
        {
            // Ids go through valNull with true as the second argument, text goes through valNull
            // alone, and dates go first through Utils.ToDateString. For example, with only
            // DateIssued_1 set, the text adds ", @DateIssued_1 = " and that result after the three
            // fixed pairs.
            return " @SysDataSP = '" + SysDataSP + "'" +
                    ", @SysUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
                    ", @SysSessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                    (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                    (NoncorporateFK_1 == null ? "" : ", @NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
                    (NoncorporateFK_2 == null ? "" : ", @NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
                    (AddressCountryFK_1 == null ? "" : ", @AddressCountryFK_1 = " + Utils.valNull(AddressCountryFK_1.ToString(), true)) +
                    (AddressCountryFK_2 == null ? "" : ", @AddressCountryFK_2 = " + Utils.valNull(AddressCountryFK_2.ToString(), true)) +
                    (PassportNumber_1 == null ? "" : ", @PassportNumber_1 = " + Utils.valNull(PassportNumber_1)) +
                    (DateIssued_1 == null ? "" : ", @DateIssued_1 = " + Utils.valNull(Utils.ToDateString(DateIssued_1))) +
                    (DateIssued_2 == null ? "" : ", @DateIssued_2 = " + Utils.valNull(Utils.ToDateString(DateIssued_2))) +
                    (ExpiryDate_1 == null ? "" : ", @ExpiryDate_1 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_1))) +
                    (ExpiryDate_2 == null ? "" : ", @ExpiryDate_2 = " + Utils.valNull(Utils.ToDateString(ExpiryDate_2))) +
                    (DateCancelled_1 == null ? "" : ", @DateCancelled_1 = " + Utils.valNull(Utils.ToDateString(DateCancelled_1))) +
                    (DateCancelled_2 == null ? "" : ", @DateCancelled_2 = " + Utils.valNull(Utils.ToDateString(DateCancelled_2))) +
                    (DateVerified_1 == null ? "" : ", @DateVerified_1 = " + Utils.valNull(Utils.ToDateString(DateVerified_1))) +
                    (DateVerified_2 == null ? "" : ", @DateVerified_2 = " + Utils.valNull(Utils.ToDateString(DateVerified_2))) +
                    (VerifiedBy_1 == null ? "" : ", @VerifiedBy_1 = " + Utils.valNull(VerifiedBy_1.ToString(), true)) +
                    (VerifiedBy_2 == null ? "" : ", @VerifiedBy_2 = " + Utils.valNull(VerifiedBy_2.ToString(), true)) +
                    (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +
                    "";
        }
    }
}
