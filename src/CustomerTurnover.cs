/*
 * Represents one customer turnover row mapped to dbo.tbCustomerTurnover, with lazy lookups of its
 * parent Customer and LicensedActivityType records. It renders the row as URL-style, escaped and
 * JSON-safe strings, and it builds argument strings for a stored procedure that lists rows, pages
 * through them or moves between them. The procedure name comes from SysDataSP. On CustomerTurnover
 * that is a static value shared by every instance. CustomerTurnover_Search keeps its own
 * per-instance copy and uses it to send paired filter values in a fixed argument order.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbCustomerTurnover", Schema = "dbo")]
    public partial class CustomerTurnover
    {

        public CustomerTurnover() { }


        /// <summary>
        /// Static, so a value assigned through SysDataSP applies to every CustomerTurnover built
        /// afterwards in the same process.
        /// </summary>
        private static string SysDataSQLConnection = "DefaultConnection";

        public string _ModelName
        { get { return "CustomerTurnover"; } }

        public string _TableName
        { get { return "tbCustomerTurnover"; } }


/// <summary>
/// The text ends at WHERE, so a caller must append a condition before running it; the extra
/// pPresince column comes from dbo.udfTurnoverAnnualOnID, called with each row's CustomerFK and
/// pYear.
/// </summary>
public string _SelectSQL
 { get { return "SELECT *,dbo.udfTurnoverAnnualOnID(CustomerFK,pYear) as pPresince FROM tbCustomerTurnover item WHERE"; } }



        public override string ToString()
        {

            // Built without parents, then each & becomes <amp>, each = becomes <equal> and ? is
            // dropped, so "?EntryID=5&" turns into "EntryID<equal>5<amp>".
            return ToStringUrlParameters().Replace("&", "<amp>").Replace("=", "<equal>").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {

            // Defaults to including parent records, and also tokenises double quotes, backslashes
            // and CRLF pairs; unlike ToString it keeps the leading ?.
            return ToStringUrlParameters(withParents).Replace("&", "<amp>").Replace("=", "<equal>").Replace("\"", "<dblqt>").Replace(@"\", "<slash>").Replace("\r\n", "<crlf>");
        }


        public String ToStringUrlParameters(Boolean withParents = false)
        {

            // Every field is written as name=value&, with an empty value when it counts as unset:
            // EntryID or CustomerFK below 1, AnnualTurnOver equal to 0, or a null or empty value.
            // With EntryID 0 and CustomerFK 7 and no parents, the string starts
            // "?EntryID=&CustomerFK=7&". IsDeleted and SysRowVersion are always written. With
            // withParents, the parent's own parameter string is nested between extra & characters
            // in place of the key.
            return "?"
                + "EntryID=" + ((EntryID < 1) ? "&" : EntryID.ToString() + "&")
                + "CustomerFK=" + ((CustomerFK < 1) ? "&" : (withParents) ? "&" + CustomerCustomerFK.ToStringUrlParameters(withParents) + "&" : CustomerFK + "&")
                + "pYear=" + ((pYear == null) ? "&" : pYear + "&")
                + "AnnualTurnOver=" + ((AnnualTurnOver == 0) ? "&" : AnnualTurnOver + "&")
                + "ActivityFK=" + ((ActivityFK == null) ? "&" : (withParents) ? "&" + LicensedActivityTypeActivityFK.ToStringUrlParameters(withParents) + "&" : ActivityFK + "&")
                + "Notes=" + ((String.IsNullOrEmpty(Notes)) ? "&" : Notes + "&")
                + "CreatedBy=" + ((CreatedBy == null) ? "&" : CreatedBy + "&")
                + "CreatedOn=" + ((CreatedOn == null) ? "&" : CreatedOn + "&")
                + "UpdatedBy=" + ((UpdatedBy == null) ? "&" : UpdatedBy + "&")
                + "UpdatedOn=" + ((UpdatedOn == null) ? "&" : UpdatedOn + "&")
                + "IsDeleted=" + IsDeleted + "&"
                + "SysRowVersion=" + SysRowVersion + "&"
                + "SysRef=" + ((String.IsNullOrEmpty(SysRef)) ? "&" : SysRef + "&")
                + "End=0";
        }




        public String ToStringUrl()
        {
            // Produces the parent-free parameter string with the ?, the trailing End=0 and every &
            // removed, so field pairs follow each other with no separator.
            return ToStringUrlParameters(false).Replace("?", "").Replace("End=0", "").Replace("&", "");
        }

        public int EntryID { get; set; }

        public int CustomerFK { get; set; }

        public short? pYear { get; set; }

        public decimal AnnualTurnOver { get; set; }

        public int? ActivityFK { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }



        /// <summary>
        /// Lookup Field of Customer
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("CustomerTurnoverCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // A CustomerFK below 1 returns null without querying. Once found, the record is
                // kept in the backing field for the life of this object. A null result is not
                // stored, so a missing row is queried again on every read.
                if (this.CustomerFK >= 1)
                    return _CustomerCustomerFK ?? (_CustomerCustomerFK = DTO.Customer_X("SELECT * FROM tbCustomer WHERE EntryID=" + CustomerFK).FirstOrDefault());

                else
                    return null;
            }
        }
        /// <summary>
        /// Cache for CustomerCustomerFK; it is filled only by the getter above.
        /// </summary>
        private Customer _CustomerCustomerFK;


        /// <summary>
        /// Lookup Field of LicensedActivityType
        /// </summary>
        [ForeignKey("ActivityFK")]
        [InverseProperty("CustomerTurnoverActivityFKs")]
        public virtual LicensedActivityType LicensedActivityTypeActivityFK
        {
            get
            {
                // The only guard here is a null check, unlike the CustomerFK lookup, which also
                // needs a value of at least 1. Caching works the same way: a found record is kept,
                // and a null result is looked up again.
                if (null != this.ActivityFK)
                    return _LicensedActivityTypeActivityFK ?? (_LicensedActivityTypeActivityFK = DTO.LicensedActivityType_X("SELECT * FROM tbLicensedActivityType WHERE EntryID=" + ActivityFK).FirstOrDefault());

                else
                    return null;
            }
        }
        private LicensedActivityType _LicensedActivityTypeActivityFK;


        /// <summary>
        /// The name of the Storeprocedure that handles the Read functions
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so only this class reads the name; the setter writes the
            // shared static field.
            private get { return SysDataSQLConnection; }
            set { SysDataSQLConnection = value; }
        }

        #region DAO Methods

        /// <summary>
        /// This will give the SP what it needs to get the SQL data that is linked to a URI
        /// </summary>
        /// <param name="pageNo">Starting at 1</param>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The result has the form "[name] 0,user,'session',search,1,pageNo,pageSize". The user
            // ID and session ID come from the session, with the literal null as the fallback, and
            // the session ID is quoted unless it is null. Page numbers use the invariant culture,
            // so the digits never depend on the server locale.
            return "[" + SysDataSP + "]"
            + " " + 0
            + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + "," + MyCode.Utils.valNull(search)
            + "," + "1"
            + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
            + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// This will give the SP what it needs to get a single Row SQL data that is linked to a URI
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same leading arguments as ALL, but the fixed code is 5 and the last argument is the
            // row id instead of the two paging values.
            return "[" + SysDataSP + "]"
                + " " + 0
                + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + "," + MyCode.Utils.valNull(search)
                + "," + 5
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This will give the SP what it needs to get a single Row SQL data that is linked to a URI
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Same layout as RowFirst; only the fixed code differs (8).
            return "[" + SysDataSP + "]"
                + " " + 0
                + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + "," + MyCode.Utils.valNull(search)
                + "," + 8
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This will give the SP what it needs to get a single Row SQL data that is linked to a URI
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Same layout as RowFirst, with code 9.
            return "[" + SysDataSP + "]"
                + " " + 0
                + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + "," + MyCode.Utils.valNull(search)
                + "," + 9
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// This will give the SP what it needs to get a single Row SQL data that is linked to a URI
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Same layout as RowFirst, with code 10.
            return "[" + SysDataSP + "]"
                + " " + 0
                + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + "," + MyCode.Utils.valNull(search)
                + "," + 10
                + "," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }



        #endregion

        /// <summary>
        /// These three properties do not appear in any of the string builders above.
        /// </summary>
        public string CustomerID { get; set; }
        public DateTime Date { get; set; }
        public int Turnover { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerTurnover_Search
    {
        public CustomerTurnover_Search() { }


        /// <summary>
        /// Per instance here, unlike the static field on CustomerTurnover; the class-level Bind
        /// attribute keeps MVC model binding from filling SysDataSP from request values.
        /// </summary>
        private string SysDataSQLConnection = "DefaultConnection";
        public string SysDataSP
        {
            private get { return SysDataSQLConnection; }
            set { SysDataSQLConnection = value; }
        }

        /// <summary>
        /// Each filter field has a _1 and a _2 value, and Search sends the two side by side.
        /// </summary>
        public int? EntryID_1 { get; set; }

        public int? CustomerFK_1 { get; set; }

        public short? pYear_1 { get; set; }

        public decimal? AnnualTurnOver_1 { get; set; }

        public int? ActivityFK_1 { get; set; }

        public string Notes_1 { get; set; }

        public int? EntryID_2 { get; set; }

        public int? CustomerFK_2 { get; set; }

        public short? pYear_2 { get; set; }

        public decimal? AnnualTurnOver_2 { get; set; }

        public int? ActivityFK_2 { get; set; }

        public string Notes_2 { get; set; }


        public string Search()
        {
            // The order is fixed: EntryID pair, CustomerFK pair, pYear pair, AnnualTurnOver pair,
            // ActivityFK pair, then Notes_1, and it must match the procedure's parameter list. An
            // unset nullable sends the literal null; a set value goes through valNull with true,
            // while Notes_1 uses false. Decimals use the invariant culture, so 1234.5 is sent as
            // "1234.5" on every server.
            return "[" + SysDataSP + "]"
                + " " + 0
                + "," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
                + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
                + "," + ((!EntryID_1.HasValue) ? "null" : MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + "," + ((!EntryID_2.HasValue) ? "null" : MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + "," + ((!CustomerFK_1.HasValue) ? "null" : MyCode.Utils.valNull(CustomerFK_1.ToString(), true))
                + "," + ((!CustomerFK_2.HasValue) ? "null" : MyCode.Utils.valNull(CustomerFK_2.ToString(), true))
                + "," + ((!pYear_1.HasValue) ? "null" : MyCode.Utils.valNull(pYear_1.ToString(), true))
                + "," + ((!pYear_2.HasValue) ? "null" : MyCode.Utils.valNull(pYear_2.ToString(), true))
                + "," + ((!AnnualTurnOver_1.HasValue) ? "null" : MyCode.Utils.valNull(AnnualTurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "," + ((!AnnualTurnOver_2.HasValue) ? "null" : MyCode.Utils.valNull(AnnualTurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + "," + ((!ActivityFK_1.HasValue) ? "null" : MyCode.Utils.valNull(ActivityFK_1.ToString(), true))
                + "," + ((!ActivityFK_2.HasValue) ? "null" : MyCode.Utils.valNull(ActivityFK_2.ToString(), true))
                + "," + ((null == Notes_1) ? "null" : MyCode.Utils.valNull(Notes_1, false));
        }


    }
}
