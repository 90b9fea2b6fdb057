/*
 * Fetches one bill's child records from about twenty SQL Server tables. Each method returns the
 * rows whose BILL_ID equals this instance's EntryID. Every method repeats the same two steps.
 * First it turns the caller's Condition into an extra " AND ..." clause. Then it builds a complete
 * SELECT statement and awaits the DTO method of the same name, which receives that SQL text and
 * yields the typed collection. Calls share nothing except EntryID, so they can run in any order.
 * Rows come back newest first, except for two tables that are ordered by highest ID first.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;

    public partial class BillDetails
    {
        /// <summary>
        /// Returns the allotment rows of this bill plus two computed columns, TotalShares and
        /// TotalAmount. Condition has no default and must be passed. A null Condition throws
        /// NullReferenceException at the first Trim, as in every method here.
        /// </summary>
        public async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotment(string Condition)
        {
            // A blank or whitespace-only Condition is left as it is and ends up just before GROUP
            // BY or ORDER BY, so the query then filters on BILL_ID alone.
            if (Condition.Trim() != "")
            {
                // The statement already opens its WHERE clause with BILL_ID, so the caller's text
                // is joined with AND. A leading "where" in any case is cut from the trimmed text
                // first, so "WHERE STAMP > 0" becomes " AND  STAMP > 0". Text without that prefix
                // is appended untrimmed, so "USER_ID = 3" becomes " AND USER_ID = 3". The text
                // goes into the SQL as written.
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // The Condition sits before GROUP BY, so it filters rows before they are grouped. SQL
            // Server accepts SELECT * with GROUP BY only when every column of the table is listed
            // in the GROUP BY. A new column in cac_CAPITAL_ALLOTMENT therefore has to be added to
            // this list. NUM_SHARES and AMOUNT_PAID are grouping columns themselves, so the sums
            // cover only rows that match on every listed column. For example, two identical rows
            // of 100 shares come back as one row with TotalShares 200.
            var Result = await DTO.CacCapitalAllotment("SELECT *,SUM(NUM_SHARES) AS TotalShares,SUM(AMOUNT_PAID) AS TotalAmount FROM dbo.cac_CAPITAL_ALLOTMENT WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " GROUP BY ENTRY_ID,USER_ID,BILL_ID,FIRST_NAMES,LAST_NAMES,OTHER_NAMES,OTHER_TITLES,ID_TYPE,ID_NUMBER,ADDRESS_KEEPER,POSTAL_ADDRESS,HOME_ADDRESS,TELEPHONE_NUMBER,EMAIL_ADDRESS,NATIONALITY,UNIT_PRICE,AMOUNT_PAID,NUM_SHARES,ALLOTMENT_DATE,VERIFICATION_STATUS,RECORD_COUNT,SYNC_STATUS,COUNTY_ID,STAMP,Surname,Othernames,WEBSTATUS,USERNAME,DELETED,EDITED,DELETEDBY,EDITEDBY,EDITEDSTAMP,DELETESTAMP ORDER BY ALLOTMENT_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacCapitalChange>> CacCapitalChange(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // In a descending ORDER BY, SQL Server puts NULL values last. Records with no
            // DETERMINATION_DATE therefore appear after all dated ones, and every date-ordered
            // query here behaves the same way.
            var Result = await DTO.CacCapitalChange("SELECT * FROM dbo.cac_CAPITAL_CHANGE WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY DETERMINATION_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacCompanyLien>> CacCompanyLien(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CacCompanyLien("SELECT * FROM dbo.cac_COMPANY_LIEN WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY LODGEMENT_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHolders(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // Lien holders are ordered by ID, highest first, rather than by a date.
            var Result = await DTO.CacCompanyLienHolders("SELECT * FROM dbo.cac_LIEN_HOLDERS WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY ID DESC");
            return Result;
        }
        public async Task<ICollection<CacNameReservationAppn>> CacNameReservationAppn(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CacNameReservationAppn("SELECT * FROM dbo.cac_NAME_RESERVATION_APPN WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY RESERVATION_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacRegistrationAppn>> CacRegistrationAppn(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // Each row also carries CUMULATIVE_SHARES. The database function
            // dbo.fn_CumulativeShares computes it for every row that passes the BILL_ID and
            // Condition filters. The function receives USER_ID cast to VARCHAR and
            // NAME_OF_COMPANY.
            var Result = await DTO.CacRegistrationAppn("SELECT *,dbo.fn_CumulativeShares(CAST(USER_ID AS VARCHAR),NAME_OF_COMPANY) AS CUMULATIVE_SHARES FROM dbo.cac_REGISTRATION_APPN WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY REGISTRATION_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacReturns>> CacReturns(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CacReturns("SELECT * FROM dbo.cac_RETURNS WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY RETURNS_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacShareholder>> CacShareholder(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // The database computes SHARE_CAPITAL per row as NUM_OF_SHARES times SHARE_VALUE. For
            // example, 1,000 shares at 5 give 5,000, and a NULL in either column gives NULL.
            var ShareholderObj = await DTO.CacShareholder("SELECT *,(NUM_OF_SHARES*SHARE_VALUE) AS SHARE_CAPITAL FROM dbo.cac_Shareholder WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY SHAREHOLDER_ID DESC");
            return ShareholderObj;
        }
        public async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeeting(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CacShareholdersMeeting("SELECT * FROM dbo.cac_SHAREHOLDERS_MEETING WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY MEETING_DATE DESC");
            return Result;
        }
        public async Task<ICollection<CacSharesTransfer>> CacSharesTransfer(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // Share transfers are ordered by ID, highest first, in the same way as lien holders.
            var Result = await DTO.CacSharesTransfer("SELECT * FROM dbo.cac_SHARES_TRANSFER WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY ID DESC");
            return Result;
        }
        public async Task<ICollection<CaseFiling>> CaseFiling(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CaseFiling("SELECT * FROM dbo.Case_Filing WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY FilingDate DESC");
            return Result;
        }
        public async Task<ICollection<ChangeOfName>> ChangeOfName(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.ChangeOfName("SELECT * FROM dbo.Change_of_name WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY DateofDeedPoll DESC");
            return Result;
        }
        public async Task<ICollection<ChangeOfNameCorporate>> ChangeOfNameCorporate(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.ChangeOfNameCorporate("SELECT * FROM dbo.Change_of_Name_Corporate WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY Chg_Name_Date DESC");
            return Result;
        }
        public async Task<ICollection<CourtFiling>> CourtFiling(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.CourtFiling("SELECT * FROM dbo.Court_filing WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY CountedDate DESC");
            return Result;
        }
        public async Task<ICollection<DealerPlateNumberBilling>> DealerPlateNumberBilling(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // Rows are sorted descending on the Registration column, not on a column named as a
            // date.
            var Result = await DTO.DealerPlateNumberBilling("SELECT * FROM dbo.DealerPlateNumberBilling WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY Registration DESC");
            return Result;
        }
        public async Task<ICollection<Deaths>> Deaths(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.Deaths("SELECT * FROM dbo.Deaths WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY DateofDeath DESC");
            return Result;
        }
        public async Task<ICollection<Divorce>> Divorce(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            var Result = await DTO.Divorce("SELECT * FROM dbo.Divorce WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY DateofDivorce DESC");
            return Result;
        }
        public async Task<ICollection<DrivingLicense>> DrivingLicense(string Condition)
        {
            if (Condition.Trim() != "")
            {
                Condition = " AND " + (Condition.Trim().ToLower().StartsWith("where") ? Condition.Trim().Substring(5) : Condition);
            }
            // Only the ORDER BY column, ISSUE_DATE, and the table name set this query apart from
            // the other ones in this group.
            var Result = await DTO.DrivingLicense("SELECT * FROM dbo.Driving_License WHERE BILL_ID = " + this.EntryID.ToString() + Condition + " ORDER BY ISSUE_DATE DESC");
            return Result;
        }
    }
}
