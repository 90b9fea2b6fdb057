/*
 * Gives each Customer a set of asynchronous lookups that load the rows of other tables whose
 * foreign-key column holds this customer's Id. Every method uses the same two paths. With no
 * filter, it builds an Entity Framework query over the matching set on Ctx and materializes it
 * with ToListAsync. With a filter, it builds a raw SELECT against the dbo table, binds Id as the
 * @thisId parameter and hands the text to GetFromSqlRawAsync. Both paths read Id and Ctx from the
 * instance, so these must be set before a call. Each call builds a new query rather than reading a
 * cached collection, and a table that links to customers through several columns gets one method
 * per column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Spatial;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        #region Generated Properties

        /// <summary>
        /// Returns the BillHeader rows whose CustomerId equals this customer's Id, optionally
        /// narrowed by sqlFilter, which is a SQL boolean expression over tbBillHeader's own
        /// columns. Null and empty filters are treated alike and take the LINQ path; any other
        /// text, even spaces only, takes the raw SQL path.
        /// </summary>
        public virtual async Task<ICollection<BillHeader>> BillHeaderCustomerFKs(string sqlFilter = "")
        {
            // string.IsNullOrEmpty is the only switch between the two paths, and the filter's
            // content is never inspected. A filter such as "1 = 1" selects the raw query, while
            // null or "" selects the EF query.
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                // The Id is bound as a named parameter typed DbType.String rather than spliced
                // into the text. A new list and SqlParameter are made on every call because
                // ADO.NET will not let one SqlParameter instance belong to two commands' parameter
                // collections. The list is turned into an array for GetFromSqlRawAsync.
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                // The filter follows AND inside its own parentheses, so operator precedence cannot
                // detach it from the Id match. With Id "C1" and filter "A = 1 OR B = 2", the text
                // becomes ... WHERE CustomerId = @thisId AND (A = 1 OR B = 2), and only rows of C1
                // can satisfy it. Column names in the filter must be those of tbBillHeader, since
                // the text is not translated.
                string sql = "SELECT * FROM [dbo].tbBillHeader WHERE CustomerId = @thisId AND (" + sqlFilter + ")";
                // The generic argument tells GetFromSqlRawAsync which entity type to read the
                // selected rows into.
                return await this.GetFromSqlRawAsync<BillHeader>(sql, param.ToArray());
            }
            else
            {
                // Without a filter, EF translates the CustomerId == Id lambda into SQL over
                // Ctx.BillHeaders, and ToListAsync runs it. The result is a List<BillHeader>
                // serving as the ICollection. When no row matches, an empty list comes back, not
                // null, and adding to that list inserts nothing into the database.
                return await Ctx.BillHeaders.Where(x => x.CustomerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Same two-path lookup as BillHeaderCustomerFKs, but keyed on BillerId, so both methods
        /// read tbBillHeader through different columns. A bill header whose CustomerId and BillerId
        /// both equal this Id appears in each method's result, since neither excludes the other's
        /// rows.
        /// </summary>
        public virtual async Task<ICollection<BillHeader>> BillHeaderBillerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillHeader WHERE BillerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillHeader>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillHeaders.Where(x => x.BillerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Loads BillingService rows where this customer is in the BillerId column. The raw path
        /// names tbBillingService while the LINQ path uses Ctx.BillingServices, so these two must
        /// keep pointing at the same data for the paths to agree.
        /// </summary>
        public virtual async Task<ICollection<BillingService>> BillingServiceBillerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillingService WHERE BillerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillingService>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillingServices.Where(x => x.BillerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Reads the same tbBillingService table as BillingServiceBillerFKs, but through
        /// BilledCustomerId. Calling both with the filter "1 = 1" returns the rows holding this Id
        /// in either column. A row holding it in both columns comes back once from each call.
        /// </summary>
        public virtual async Task<ICollection<BillingService>> BillingServiceBilledCustomerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillingService WHERE BilledCustomerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillingService>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillingServices.Where(x => x.BilledCustomerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Keyed on tbBillingServicePaymentInstruction.BillerId. The filter is placed verbatim
        /// after the Id condition, so it must use that table's column names and SQL syntax, not C#
        /// property names unless the two coincide.
        /// </summary>
        public virtual async Task<ICollection<BillingServicePaymentInstruction>> BillingServicePaymentInstructionBillerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillingServicePaymentInstruction WHERE BillerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillingServicePaymentInstruction>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillingServicePaymentInstructions.Where(x => x.BillerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// BillingServiceRecurring rows whose BillerId is this Id. The method is virtual, so a
        /// derived class may replace it; an override keeps callers' expectations only if it
        /// preserves the null-or-empty switch between the EF and raw paths.
        /// </summary>
        public virtual async Task<ICollection<BillingServiceRecurring>> BillingServiceRecurringBillerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillingServiceRecurring WHERE BillerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillingServiceRecurring>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillingServiceRecurrings.Where(x => x.BillerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// The EF set here is Ctx.BillingServiceRecurringMembers, named like the entity type, while
        /// the raw path targets tbBillingServiceRecurringMembers; both paths filter on
        /// BilledCustomerId.
        /// </summary>
        public virtual async Task<ICollection<BillingServiceRecurringMembers>> BillingServiceRecurringMembersBilledCustomerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillingServiceRecurringMembers WHERE BilledCustomerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillingServiceRecurringMembers>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillingServiceRecurringMembers.Where(x => x.BilledCustomerId == Id).ToListAsync()  ;
            }
        }

        public virtual async Task<ICollection<BillPaymentInstruction>> BillPaymentInstructionBillerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBillPaymentInstruction WHERE BillerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<BillPaymentInstruction>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.BillPaymentInstructions.Where(x => x.BillerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Births rows whose ApplicantId equals this Id, returned as Births records, one per
        /// matching row.
        /// </summary>
        public virtual async Task<ICollection<Births>> BirthsApplicants(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbBirths WHERE ApplicantId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<Births>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.Births.Where(x => x.ApplicantId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// tbCacAffiliates is reached through two columns: this method matches DirectorId, and
        /// CacAffiliatesFiledBys matches FiledById. A record filed by a customer that also names it
        /// as director appears in both lists.
        /// </summary>
        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesDirectorFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacAffiliates WHERE DirectorId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacAffiliates>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacAffiliates.Where(x => x.DirectorId == Id).ToListAsync()  ;
            }
        }

        public virtual async Task<ICollection<CacAffiliates>> CacAffiliatesFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacAffiliates WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacAffiliates>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacAffiliates.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Keyed on DirectorAddedId of tbCacAffiliatesAdded; the unfiltered path uses the set
        /// Ctx.CacAffiliatesAddeds.
        /// </summary>
        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedDirectorAddedFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacAffiliatesAdded WHERE DirectorAddedId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacAffiliatesAdded>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacAffiliatesAddeds.Where(x => x.DirectorAddedId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Second column into tbCacAffiliatesAdded, FiledById. The unfiltered path runs on the
        /// shared Ctx, so callers must await one lookup before starting another on the same
        /// context, because EF6 rejects two concurrent asynchronous operations on one context.
        /// </summary>
        public virtual async Task<ICollection<CacAffiliatesAdded>> CacAffiliatesAddedFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacAffiliatesAdded WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacAffiliatesAdded>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacAffiliatesAddeds.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// tbCacAffiliatesRemoved is linked here only through FiledById; no method in this set
        /// looks up removed affiliates by director.
        /// </summary>
        public virtual async Task<ICollection<CacAffiliatesRemoved>> CacAffiliatesRemovedFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacAffiliatesRemoved WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacAffiliatesRemoved>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacAffiliatesRemoveds.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacBodMeeting rows this customer filed. SELECT * returns every column of
        /// tbCacBodMeeting, so a filter narrows rows but never columns.
        /// </summary>
        public virtual async Task<ICollection<CacBodMeeting>> CacBodMeetingFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacBodMeeting WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacBodMeeting>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacBodMeetings.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Matches AlternateId on tbCacBodMeetingAttendance and compares no other column, so
        /// attendance rows tied to the customer through other columns are not returned.
        /// </summary>
        public virtual async Task<ICollection<CacBodMeetingAttendance>> CacBodMeetingAttendanceAlternateFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacBodMeetingAttendance WHERE AlternateId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacBodMeetingAttendance>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacBodMeetingAttendances.Where(x => x.AlternateId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacCapitalAllotment rows where this customer is the ShareholderId;
        /// CacCapitalAllotmentFiledBys reads the same table through FiledById.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotmentShareholderFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCapitalAllotment WHERE ShareholderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCapitalAllotment>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCapitalAllotments.Where(x => x.ShareholderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Filing-side lookup on tbCacCapitalAllotment. On the unfiltered path a zero-row result is
        /// an empty collection, so callers test Count rather than null.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalAllotment>> CacCapitalAllotmentFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCapitalAllotment WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCapitalAllotment>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCapitalAllotments.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacCapitalChange rows keyed on FiledById. A filter of "1 = 0" takes the raw path yet
        /// yields no rows, because the filter is ANDed, never ORed, with the Id match.
        /// </summary>
        public virtual async Task<ICollection<CacCapitalChange>> CacCapitalChangeFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCapitalChange WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCapitalChange>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCapitalChanges.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// tbCacCompanyLien through FiledById. On the raw path Id is sent with DbType.String, an
        /// nvarchar parameter, so SQL Server compares FiledById against a string value; the EF path
        /// compares using the property type mapped on CacCompanyLien.
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLien>> CacCompanyLienFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCompanyLien WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCompanyLien>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCompanyLiens.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacCompanyLienHolders rows where this customer is the LienHolderId; the LINQ path uses
        /// Ctx.CacCompanyLienHolders.
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHoldersLienHolderFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCompanyLienHolders WHERE LienHolderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCompanyLienHolders>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCompanyLienHolders.Where(x => x.LienHolderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// FiledById lookup on tbCacCompanyLienHolders. Together with the LienHolderId lookup
        /// above, a customer that both holds and files a lien-holder row receives it from both
        /// methods.
        /// </summary>
        public virtual async Task<ICollection<CacCompanyLienHolders>> CacCompanyLienHoldersFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacCompanyLienHolders WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacCompanyLienHolders>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacCompanyLienHolders.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacShareholder rows where ShareholderId holds this Id.
        /// </summary>
        public virtual async Task<ICollection<CacShareholder>> CacShareholderShareholderFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacShareholder WHERE ShareholderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacShareholder>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacShareholders.Where(x => x.ShareholderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Filing-side partner to CacShareholderShareholderFKs on tbCacShareholder. A filter that
        /// names a column tbCacShareholder lacks makes SQL Server reject the statement when the
        /// command runs, so the error surfaces from the awaited call.
        /// </summary>
        public virtual async Task<ICollection<CacShareholder>> CacShareholderFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacShareholder WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacShareholder>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacShareholders.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CacShareholdersMeeting rows filed by this customer, keyed on FiledById.
        /// </summary>
        public virtual async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeetingFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacShareholdersMeeting WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacShareholdersMeeting>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacShareholdersMeetings.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Matches ProxyId on tbCacShareholdersMeetingAttendance. Only that column is compared, so
        /// attendance rows that link the customer through any other column are left out.
        /// </summary>
        public virtual async Task<ICollection<CacShareholdersMeetingAttendance>> CacShareholdersMeetingAttendanceProxyFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacShareholdersMeetingAttendance WHERE ProxyId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacShareholdersMeetingAttendance>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacShareholdersMeetingAttendances.Where(x => x.ProxyId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// tbCacSharesTransfer links to customers through three columns, each with its own method:
        /// DivestingShareholderId here, then InvestingShareholderId and FiledById below.
        /// </summary>
        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferDivestingShareholderFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacSharesTransfer WHERE DivestingShareholderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacSharesTransfer>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacSharesTransfers.Where(x => x.DivestingShareholderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Investing side of tbCacSharesTransfer. For a transfer with DivestingShareholderId "A"
        /// and InvestingShareholderId "B", customer A finds it through the divesting method and
        /// customer B through this one.
        /// </summary>
        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferInvestingShareholderFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacSharesTransfer WHERE InvestingShareholderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacSharesTransfer>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacSharesTransfers.Where(x => x.InvestingShareholderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// FiledById lookup on tbCacSharesTransfer. No method merges the three share-transfer
        /// lists, so a caller combining them must drop duplicates itself when one customer fills
        /// more than one role in a row.
        /// </summary>
        public virtual async Task<ICollection<CacSharesTransfer>> CacSharesTransferFiledBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCacSharesTransfer WHERE FiledById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CacSharesTransfer>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CacSharesTransfers.Where(x => x.FiledById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CaseApplicant rows whose ApplicantId equals this Id.
        /// </summary>
        public virtual async Task<ICollection<CaseApplicant>> CaseApplicantApplicantFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCaseApplicant WHERE ApplicantId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CaseApplicant>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CaseApplicants.Where(x => x.ApplicantId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CaseDefendant rows whose DefendantId equals this Id. Applicant and defendant links live
        /// in separate tables, so a customer's full set of case links needs both this method and
        /// CaseApplicantApplicantFKs.
        /// </summary>
        public virtual async Task<ICollection<CaseDefendant>> CaseDefendantDefendantFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCaseDefendant WHERE DefendantId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CaseDefendant>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CaseDefendants.Where(x => x.DefendantId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CaseInvitation rows matched on InvitedId.
        /// </summary>
        public virtual async Task<ICollection<CaseInvitation>> CaseInvitationInvitedFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCaseInvitation WHERE InvitedId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CaseInvitation>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CaseInvitations.Where(x => x.InvitedId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// ChangeOfName rows with this customer as ApplicantId; the method below reads
        /// tbChangeOfNameCorporate through a column of the same name.
        /// </summary>
        public virtual async Task<ICollection<ChangeOfName>> ChangeOfNameApplicants(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbChangeOfName WHERE ApplicantId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ChangeOfName>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ChangeOfNames.Where(x => x.ApplicantId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// ChangeOfNameCorporate rows keyed on ApplicantId, read from Ctx.ChangeOfNameCorporates
        /// when no filter is given.
        /// </summary>
        public virtual async Task<ICollection<ChangeOfNameCorporate>> ChangeOfNameCorporateApplicants(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbChangeOfNameCorporate WHERE ApplicantId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ChangeOfNameCorporate>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ChangeOfNameCorporates.Where(x => x.ApplicantId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CmsClient rows keyed on the plain CustomerId column, the same column name used by
        /// BillHeaderCustomerFKs and CorrespondenceContactsCustomerFKs on their own tables.
        /// </summary>
        public virtual async Task<ICollection<CmsClient>> CmsClientCustomerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCmsClient WHERE CustomerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CmsClient>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CmsClients.Where(x => x.CustomerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// ContractAward rows whose AwardedById is this Id; awardee links sit in a separate table
        /// read by ContractAwardeeAwardeeFKs.
        /// </summary>
        public virtual async Task<ICollection<ContractAward>> ContractAwardAwardedBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbContractAward WHERE AwardedById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ContractAward>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ContractAwards.Where(x => x.AwardedById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// ContractAwardee rows matched on AwardeeId.
        /// </summary>
        public virtual async Task<ICollection<ContractAwardee>> ContractAwardeeAwardeeFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbContractAwardee WHERE AwardeeId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ContractAwardee>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ContractAwardees.Where(x => x.AwardeeId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// First of three role lookups on tbContractParty, here on PartyId; the EF set for all
        /// three is Ctx.ContractParties.
        /// </summary>
        public virtual async Task<ICollection<ContractParty>> ContractPartyPartys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbContractParty WHERE PartyId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ContractParty>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ContractParties.Where(x => x.PartyId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// SignatoryId role on tbContractParty. A row whose PartyId, SignatoryId and WitnessId all
        /// equal this Id is returned by each of the three role methods.
        /// </summary>
        public virtual async Task<ICollection<ContractParty>> ContractPartySignatorys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbContractParty WHERE SignatoryId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ContractParty>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ContractParties.Where(x => x.SignatoryId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// WitnessId role on tbContractParty, built the same way as the party and signatory lookups
        /// above.
        /// </summary>
        public virtual async Task<ICollection<ContractParty>> ContractPartyWitnesss(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbContractParty WHERE WitnessId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<ContractParty>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.ContractParties.Where(x => x.WitnessId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CorporateLocation rows where LandlordId is this Id.
        /// </summary>
        public virtual async Task<ICollection<CorporateLocation>> CorporateLocationLandlordFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorporateLocation WHERE LandlordId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CorporateLocation>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CorporateLocations.Where(x => x.LandlordId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CorporateOfficers rows whose OfficerId equals this Id.
        /// </summary>
        public virtual async Task<ICollection<CorporateOfficers>> CorporateOfficersOfficers(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorporateOfficers WHERE OfficerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CorporateOfficers>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CorporateOfficers.Where(x => x.OfficerId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CorporateShareholders rows keyed on ShareholderId. This is a different table from
        /// tbCacShareholder, which CacShareholderShareholderFKs reads through a column of the same
        /// name.
        /// </summary>
        public virtual async Task<ICollection<CorporateShareholders>> CorporateShareholdersShareholders(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorporateShareholders WHERE ShareholderId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CorporateShareholders>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CorporateShareholders.Where(x => x.ShareholderId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Correspondence rows matched on SentById.
        /// </summary>
        public virtual async Task<ICollection<Correspondence>> CorrespondenceSentBys(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorrespondence WHERE SentById = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<Correspondence>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.Correspondences.Where(x => x.SentById == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// Correspondence rows matched on SentToId. A row whose SentById and SentToId both hold
        /// this Id shows up in both this method and CorrespondenceSentBys.
        /// </summary>
        public virtual async Task<ICollection<Correspondence>> CorrespondenceSentTos(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorrespondence WHERE SentToId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<Correspondence>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.Correspondences.Where(x => x.SentToId == Id).ToListAsync()  ;
            }
        }

        /// <summary>
        /// CorrespondenceContacts rows keyed on CustomerId. A new child lookup added beside these
        /// follows the same shape: the null-or-empty test, parameterized raw SQL with the filter in
        /// parentheses, and the EF fallback.
        /// </summary>
        public virtual async Task<ICollection<CorrespondenceContacts>> CorrespondenceContactsCustomerFKs(string sqlFilter = "")
        {
            if(!string.IsNullOrEmpty(sqlFilter))
            {
                var param = new List<SqlParameter> {
                    new SqlParameter { ParameterName = @"thisId", DbType = System.Data.DbType.String, Value = Id}
                };
                string sql = "SELECT * FROM [dbo].tbCorrespondenceContacts WHERE CustomerId = @thisId AND (" + sqlFilter + ")";
                return await this.GetFromSqlRawAsync<CorrespondenceContacts>(sql, param.ToArray());
            }
            else
            {
                return await Ctx.CorrespondenceContacts.Where(x => x.CustomerId == Id).ToListAsync()  ;
            }
        }


        #endregion
    }
}
