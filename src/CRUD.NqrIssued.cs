/*
 * Lists, filters, edits and deletes NqrIssued records. The read methods join fixed query texts
 * from OTWB.B with caller values, hand the text to Utils.V or Utils.GetDTAsync, and map the result
 * through DTO.NqrIssued. WKAsync and DLAsync keep a validate, load-and-check, then write order.
 * BusinessLogic.ValidateBeforePost runs first, then the private NqrIssued(C), which refuses
 * missing, duplicated or stale rows and runs the creator check. Only after that is Utils.K or
 * Utils.M called with a key built from EntryID.
 */
using System.Globalization;
using A;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class CRUD
    {
        /// <summary>
        /// Unfiltered list using Utils.PageNumberDefault and Utils.PageSizeDefault for paging.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync()
        {
            System.Data.SqlClient.SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.NqrIssued.ALL("", Utils.PageNumberDefault, Utils.PageSizeDefault));
            return DTO.NqrIssued(dr);
        }

        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync(int pFkID)
        {
            System.Data.SqlClient.SqlDataReader dr;
            // pFkID is appended in invariant format after a single fixed query text.
            dr = await Utils.V(OTWB.B(2345734) + pFkID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            return DTO.NqrIssued(dr);
        }

        public static async System.Threading.Tasks.Task<List<NqrIssued>> CHKAsync(string Filters)
        {
            string[] F;
            System.Data.SqlClient.SqlDataReader dr;

            // The test is > 0, so a match at position 0 takes the else branch as if the text were
            // absent. In this branch Filters is split on commas and only the first two parts are
            // used. With fewer than two parts, F[1] throws IndexOutOfRangeException.
            if (Filters.IndexOf(OTWB.B(2345831)) > 0)
            {
                F = Filters.Split(',');
                dr = await Utils.V(OTWB.B(2346311) + F[0] + OTWB.B(2346402) + F[1] + OTWB.B(2346493));
            }
            else
            {
                // Otherwise Filters is placed whole between two fixed texts.
                dr = await Utils.V(OTWB.B(2346610) + Filters + OTWB.B(2346657));
            }
            return DTO.NqrIssued(dr);

        }
        /// <summary>
        /// Filters, Page and Take go straight to NqrIssued.ALL; Page comes before Take here,
        /// matching ALL's order.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync(string Filters, int Page, int Take)
        {
            System.Data.SqlClient.SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.NqrIssued.ALL(Filters, Page, Take));
            return DTO.NqrIssued(dr);
        }

        /// <summary>
        /// Same as the three-argument overload, with an empty filter.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync(int Page, int Take)
        {
            System.Data.SqlClient.SqlDataReader dr;
            dr = await Utils.V(ErpWeb.Services.Models.NqrIssued.ALL("", Page, Take));
            return DTO.NqrIssued(dr);
        }

        public static async System.Threading.Tasks.Task<List<NqrIssued>> CHKAsync(string CustomerReference, string CustomerCode, string AccountNumber, string TaxWithholderType, string CustomerTypeName, string CustomerName)
        {
            // Each of the four code arguments must be the text null in any letter case, or an int.
            // The first failing check throws its own message, so a bad CustomerCode such as 12a is
            // reported even when AccountNumber is also bad. A null argument throws
            // NullReferenceException at ToLower.
            if (CustomerReference.ToLower() != "null" && !int.TryParse(CustomerReference, out int _i))
            {
                throw new Exception(OTWB.B(2346753));
            }

            if (CustomerCode.ToLower() != "null" && !int.TryParse(CustomerCode, out int _j))
            {
                throw new Exception(OTWB.B(1562524));
            }

            if (AccountNumber.ToLower() != "null" && !int.TryParse(AccountNumber, out int _k))
            {
                throw new Exception(OTWB.B(2346846));
            }

            if (TaxWithholderType.ToLower() != "null" && !int.TryParse(TaxWithholderType, out int _l))
            {
                throw new Exception(OTWB.B(2346921));
            }

            // CustomerName may have at most 20 characters unless it is the null text; 21
            // characters throw.
            if (CustomerName.ToLower() != "null" && CustomerName.Length > 20)
            {
                throw new Exception(OTWB.B(2347034));
            }

            // The validated codes are placed between fixed texts without quotes, which the int
            // checks permit; only CustomerName goes through Utils.SingleQuotesExceptNull.
            var dr = await Utils.V(OTWB.B(2347178) + CustomerReference + OTWB.B(2346891) + CustomerCode + OTWB.B(2346179) + AccountNumber + OTWB.B(2347301) + TaxWithholderType + OTWB.B(2347396) + Utils.SingleQuotesExceptNull(CustomerName) + OTWB.B(2346839));

            return DTO.NqrIssued(dr);
        }

        /// <summary>
        /// Validation matches the six-argument overload step for step; the query differs only in
        /// that no text follows the CustomerName value.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> CHKAsync(string CustomerReference, string CustomerCode, string AccountNumber, string TaxWithholderType, string CustomerTypeName, string CustomerName, int Page, int Take)
        {
            if (CustomerReference.ToLower() != "null" && !int.TryParse(CustomerReference, out int _i))
            {
                throw new Exception(OTWB.B(2346753));
            }

            if (CustomerCode.ToLower() != "null" && !int.TryParse(CustomerCode, out int _j))
            {
                throw new Exception(OTWB.B(1562524));
            }

            if (AccountNumber.ToLower() != "null" && !int.TryParse(AccountNumber, out int _k))
            {
                throw new Exception(OTWB.B(2346846));
            }

            if (TaxWithholderType.ToLower() != "null" && !int.TryParse(TaxWithholderType, out int _l))
            {
                throw new Exception(OTWB.B(2346921));
            }

            if (CustomerName.ToLower() != "null" && CustomerName.Length > 20)
            {
                throw new Exception(OTWB.B(2347034));
            }

            var dr = await Utils.V(OTWB.B(2347178) + CustomerReference + OTWB.B(2346891) + CustomerCode + OTWB.B(2346179) + AccountNumber + OTWB.B(2347301) + TaxWithholderType + OTWB.B(2347396) + Utils.SingleQuotesExceptNull(CustomerName));

            return DTO.NqrIssued(dr);
        }

        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync(string CustomerReference, string CustomerCode, string AccountNumber, string TaxWithholderType, string CustomerName)
        {
            // Same checks as CHKAsync, but each value is compared, lower-cased, with the text from
            // OTWB.B(1525) instead of a literal. All messages and query pieces come from other
            // OTWB.B texts.
            if (CustomerReference.ToLower() != OTWB.B(1525) && !int.TryParse(CustomerReference, out int _i))
            {
                throw new Exception(OTWB.B(2345839));
            }

            if (CustomerCode.ToLower() != OTWB.B(1525) && !int.TryParse(CustomerCode, out int _j))
            {
                throw new Exception(OTWB.B(1562614));
            }

            if (AccountNumber.ToLower() != OTWB.B(1525) && !int.TryParse(AccountNumber, out int _k))
            {
                throw new Exception(OTWB.B(2345932));
            }

            if (TaxWithholderType.ToLower() != OTWB.B(1525) && !int.TryParse(TaxWithholderType, out int _l))
            {
                throw new Exception(OTWB.B(2346011));
            }

            if (CustomerName.ToLower() != OTWB.B(1525) && CustomerName.Length > 20)
            {
                throw new Exception(OTWB.B(2346124));
            }

            var dr = await Utils.V(OTWB.B(2346268) + CustomerReference + OTWB.B(1562190) + CustomerCode + OTWB.B(2345269) + AccountNumber + OTWB.B(2346391) + TaxWithholderType + OTWB.B(2346486) + Utils.SingleQuotesExceptNull(CustomerName) + OTWB.B(1504343));
            return DTO.NqrIssued(dr);
        }

        /// <summary>
        /// Loads a DataTable from NqrIssued.AUTO(Filters, Take, 1), with Take defaulting to 25, and
        /// returns null instead of an empty list when no rows come back.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> ListAsync(string Filters, int Take = 25)
        {
            DataTable dt;
            List<NqrIssued> dataList = null;
            dt = await Utils.GetDTAsync(ErpWeb.Services.Models.NqrIssued.AUTO(Filters, Take, 1), false, OTWB.B(2347491), OTWB.B(2343382));
            if (dt.Rows.Count != 0)
            {
                dataList = DTO.NqrIssued(dt);
            }
            return dataList;
        }

        /// <summary>
        /// Edits a record. After Edit validation, the private NqrIssued(C) loads the stored row and
        /// throws on a missing, duplicated or stale copy. Each column's new and stored texts are
        /// then compared, and only changed ones are appended to s0; s01 holds the key built from
        /// EntryID.
        /// </summary>
        public static async System.Threading.Tasks.Task<List<NqrIssued>> WKAsync(NqrIssued C)
        {
            List<NqrIssued> myNqrIssued;
            NqrIssued myData;
            string s0, s01;
            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Edit);
            s0 = "";
            s01 = "";
            String OldValue = "", Newvalue = "";
            myData = await NqrIssued(C);
            Newvalue = Utils.valNull(C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            s01 = s01 + OTWB.B(1492638) + Newvalue;
            Newvalue = Utils.valNull(C.NqrApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(myData.NqrApplicationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345226) + Newvalue;
            Newvalue = Utils.valNull(C.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(myData.AddressLocationFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1562280) + Newvalue;
            Newvalue = Utils.valNull(C.NqrTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(myData.NqrTypeFK.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345327) + Newvalue;
            Newvalue = Utils.valNull(C.CustomerBankAccountFK.ToString(), true);
            OldValue = Utils.valNull(myData.CustomerBankAccountFK.ToString(), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1494491) + Newvalue;
            Newvalue = Utils.valNull(C.SubMerchantName);
            OldValue = Utils.valNull(myData.SubMerchantName);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345391) + Newvalue;
            Newvalue = Utils.valNull(C.IndustryClassificationFK.ToString(), true);
            OldValue = Utils.valNull(myData.IndustryClassificationFK.ToString(), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1596364) + Newvalue;
            Newvalue = Utils.valNull(C.EmailAddress);
            OldValue = Utils.valNull(myData.EmailAddress);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1498088) + Newvalue;
            // A null PhoneNumber or FixedAmount becomes an empty string before valNull, so null
            // compares equal to null and differs from any value. Both sides use invariant
            // formatting.
            Newvalue = Utils.valNull(C.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            OldValue = Utils.valNull(myData.PhoneNumber?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1498150) + Newvalue;
            Newvalue = Utils.valNull(C.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            OldValue = Utils.valNull(myData.FixedAmount?.ToString(CultureInfo.InvariantCulture) ?? "", true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1515369) + Newvalue;
            // Dates pass through ToDateString on both sides, so equal dates give equal text.
            Newvalue = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.DateIssued));
            OldValue = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myData.DateIssued));
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1847085) + Newvalue;
            Newvalue = Utils.valNull(C.MarketerFK.ToString(), true);
            OldValue = Utils.valNull(myData.MarketerFK.ToString(), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345457) + Newvalue;
            Newvalue = Utils.valNull(C.UpdatedBy.ToString(), true);
            OldValue = Utils.valNull(myData.UpdatedBy.ToString(), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1492412) + Newvalue;
            Newvalue = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(C.UpdatedOn));
            OldValue = Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(myData.UpdatedOn));
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1492464) + Newvalue;
            Newvalue = Utils.valNull(C.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            OldValue = Utils.valNull(myData.IsDeleted.ToString(System.Globalization.CultureInfo.InvariantCulture), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(1492516) + Newvalue;
            Newvalue = Utils.valNull(C.CustomerAccountNumber);
            OldValue = Utils.valNull(myData.CustomerAccountNumber);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345594) + Newvalue;
            Newvalue = Utils.valNull(C.BankNameFK.ToString(), true);
            OldValue = Utils.valNull(myData.BankNameFK.ToString(), true);
            if (Newvalue != OldValue) s0 = s0 + OTWB.B(2345672) + Newvalue;
            // An empty s0 means nothing changed: null is returned and Substring(2), which would
            // throw on an empty string, is never reached. Otherwise s0 drops its first two
            // characters and s01 its first five before the Replace.
            if (s0 != "")
            {
                myNqrIssued = DTO.NqrIssued(await Utils.K(OTWB.B(2345703), s0.Substring(2), s01.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621))));
            }
            else
            {
                myNqrIssued = null;
            }
            myData = null;
            s0 = null;
            s01 = null;
            OldValue = null;
            Newvalue = null;
            return myNqrIssued;
        }
        /// <summary>
        /// Runs Delete validation and the load-and-check step, then passes the EntryID key to
        /// Utils.M and returns its int. The loaded row is not otherwise used.
        /// </summary>
        public static async System.Threading.Tasks.Task<int> DLAsync(NqrIssued C)
        {
            string s01, s1;

            await BusinessLogic.ValidateBeforePost(C, Utils.CrudAction.Delete);
            s01 = "";
            s1 = "";
            NqrIssued myData = await NqrIssued(C);
            s1 = C.EntryID.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(s1)) { s1 = OTWB.B(1525); }
            s01 = s01 + OTWB.B(1492638) + s1;
            int intResult = await Utils.M(OTWB.B(2345703), s01.Substring(5).Replace(OTWB.B(1492606), OTWB.B(1492621)));
            s01 = null;
            s1 = null;
            myData = null;
            return intResult;
        }

        /// <summary>
        /// Shared check for WKAsync and DLAsync: exactly one stored row must exist for C.EntryID,
        /// and its SysRowVersion must equal the caller's, or an exception is thrown.
        /// </summary>
        private static async System.Threading.Tasks.Task<NqrIssued> NqrIssued(NqrIssued C)
        {
            List<NqrIssued> mylist;
            List<Config> myConfig;
            List<UserData> myUserData;

            mylist = await NqrIssued(C.EntryID);
            if ((mylist == null) || (mylist.Count != 1)) throw new Exception(OTWB.B(1492669));
            if (!(mylist[0].SysRowVersion == C.SysRowVersion)) throw new Exception(OTWB.B(1492740));

            // When updater and creator are both set and differ, a Config row for the updater skips
            // the rest of the checks. Otherwise an active, non-deleted creator requires a pairing
            // query on both ids to return a first cell different from OTWB.B(1534). A missing,
            // inactive or deleted creator lets the edit through.
            if ((C.UpdatedBy != null) && (mylist[0].CreatedBy != null))
            {
                if (mylist[0].CreatedBy.Value != C.UpdatedBy.Value)
                {
                    myConfig = await DTO.Config(OTWB.B(14533) + C.UpdatedBy.Value.ToString() + OTWB.B(14705));
                    if (myConfig == null || myConfig.Count == 0)
                    {
                        // Session user id and session id are read with OTWB.B(1525) as second
                        // argument, and the creator's id is sent along with two fixed 1 values.
                        myUserData = await DTO.UserData(OTWB.B(393123) + GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + OTWB.B(393186) + mylist[0].CreatedBy.Value.ToString() + OTWB.B(16452) + 1.ToString() + OTWB.B(16477) + 1.ToString());
                        if ((myUserData != null) && (myUserData.Count > 0) && (myUserData[0].IsActive) && (!myUserData[0].IsDeleted))
                        {
                            DataTable dt;
                            dt = null;
                            dt = await GetDTAsync(OTWB.B(1492892) + C.UpdatedBy.Value.ToString() + OTWB.B(2226) + mylist[0].CreatedBy.Value.ToString() + OTWB.B(1492969), false, "", "");
                            if ((dt == null) || (dt.Rows.Count == 0) || (dt.Rows[0][0].ToString() == OTWB.B(1534)))
                            {
                                throw new Exception(OTWB.B(1492988));
                            }
                            dt = null;
                        }
                        myUserData = null;
                    }
                    myConfig = null;
                }
            }

            return mylist[0];
        }

        public static async System.Threading.Tasks.Task<List<NqrIssued>> NqrIssued(int EntryID)
        {
            // EntryID travels as the @EntryID SqlParameter instead of being concatenated, so the
            // query text itself never changes.
            return DTO.NqrIssued(await Utils.V("SELECT * FROM [dbo].[tbNqrIssued] WHERE EntryID = @EntryID", new SqlParameter("@EntryID", EntryID)));
        }
    }
}
