using System.Linq;
using System;
using System.Linq.Expressions;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxPayerCategory", Schema = "dbo")]
    public partial class TaxPayerCategory
    {
        #region Properties

        /// <summary>
        /// Backing fields for the mapped columns, hidden from the debugger.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _CustomerTaxAuthorityFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _TaxCategoryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Boolean _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _SysRef;

        /// <summary>
        /// Caches the parent tax authority after its first lookup.
        /// </summary>
        #if REPEAT // built in TaxPayerCategory.Mapped.cs
        private CustomerTaxAuthority _CustomerTaxAuthorityCustomerTaxAuthorityFK;
        #endif

        /// <summary>
        /// Caches the parent tax category after its first lookup.
        /// </summary>
        private TaxCategory _TaxCategory_TaxCategory_TaxCategoryFK;

        /// <summary>
        /// Static, so all instances share one ordering value taken from SysOrderBy.
        /// </summary>
        private static string _OrderBy = SysOrderBy;
        // The default ordering column of the table.
        private const string SysOrderBy = "EntryID";


        #endregion Properties

        #region Parent


        [ForeignKey("CustomerTaxAuthorityFK")]
        [InverseProperty("TaxPayerCategoryCustomerTaxAuthorityFKs")]
        public virtual CustomerTaxAuthority CustomerTaxAuthorityCustomerTaxAuthorityFK
        {
            get
            {
                // A key of 0 or below returns null without querying. A key of 1 or more queries
                // once, and the result is cached. A key changed after loading still returns the
                // cached parent.
                return CustomerTaxAuthorityFK >= 1 ? _CustomerTaxAuthorityCustomerTaxAuthorityFK ?? (_CustomerTaxAuthorityCustomerTaxAuthorityFK = DTO.CustomerTaxAuthority_X("SELECT * FROM tbCustomerTaxAuthority WHERE EntryID = " + CustomerTaxAuthorityFK.ToString()).FirstOrDefault()) : null;
            }
        }

        #if REPEAT // built in TaxPayerCategory.Mapped.cs
        [ForeignKey("TaxCategoryFK")]
        [InverseProperty("TaxPayerCategoryTaxCategoryFKs")]
        public virtual TaxCategory TaxCategoryTaxCategoryFK
        {
            get
            {
                // Same rule as the tax authority: only keys of 1 or more are looked up, and the
                // first result is kept.
                return TaxCategoryFK >= 1 ? _TaxCategory_TaxCategory_TaxCategoryFK ?? (_TaxCategory_TaxCategory_TaxCategoryFK = DTO.TaxCategory_X("SELECT * FROM tbTaxCategory WHERE EntryID = " + TaxCategoryFK.ToString()).FirstOrDefault()) : null;
            }
        }
        #endif


        #endregion Parent

        #region Static Properties
        /// <summary>
        /// Fixed metadata for this model. _SelectSQL reads from the view vTaxPayerCategory rather
        /// than the table named in _TableName.
        /// </summary>
        public string _ModelName
        {
            get
            {
            	return "TaxPayerCategory";
            }
        }
        public string _TableName
        {
            get
            {
            	return "tbTaxPayerCategory";
            }
        }
        public string _SelectSQL
        {
            get
            {
            	return "SELECT * FROM vTaxPayerCategory ";
            }
        }
        #endregion Static Properties
        #region Static WebRequests

        public static string ALL(
            string search = ""
            ,int pageNo = 1 //1-index based. 
            ,int pageSize = 25 //The number of records to be returned.
        )
        {
            return "{ SqlProcName: '" + SysDataSP + "'"
                   + ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                   + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                   + ", Search: " + Utils.valNull(search)
                
                   + ", pageNo: " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                   + ", pageSize: " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(
            int id,
            string search = "")
        {
            return "{ SqlProcName: '" + SysDataSP + "'"
                   + ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                   + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                   + ", Search: " + Utils.valNull(search)

                   + ", Id: " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(
            int id,
            string search = "")
        {
            return "{ SqlProcName: '" + SysDataSP + "'"
                   + ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                   + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                   + ", Search: " + Utils.valNull(search)

                   + ", Id: " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(
            int id,
            string search = "")
        {
            return "{ SqlProcName: '" + SysDataSP + "'"
                   + ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                   + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                   + ", Search: " + Utils.valNull(search)

                   + ", Id: " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(
            int id,
            string search = "")
        {
            return "{ SqlProcName: '" + SysDataSP + "'"
                   + ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                   + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                   + ", Search: " + Utils.valNull(search)

                   + ", Id: " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion Static WebRequests

        #region Utils

        /// <summary>
        /// Drops the script prefix and every '&amp;', leaving "viewModel = {EntryID: 5;...};" in a
        /// form meant for reading.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("var ", "")
                .Replace("viewModel.", "")
                .Replace("&", "")
            ;
        }
        /// <summary>
        /// Rewrites the script form into object notation. "EntryID: 5;" becomes "EntryID: 5,", and
        /// with withParents true each parent's own text is nested under its key. The order of the
        /// replacements matters: " = '" must be handled before " = " so the quote stays attached.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)                
                .Replace("var ", "")
                .Replace("viewModel.", "")
                .Replace(" = '", ": '")
                .Replace(" = ", ": ")
                .Replace(";", ",")
            ;
        }
        /// <summary>
        /// An EntryID below 1 is written as '' so a new record shows no id. A key below 1 is left
        /// out entirely. With withParents, the key holds the parent's full text and ends with
        /// '&amp;' instead of ';', and that read triggers the parent lookup. With EntryID 5,
        /// CustomerTaxAuthorityFK 2 and TaxCategoryFK 0, the text starts "var viewModel = {EntryID:
        /// 5;CustomerTaxAuthorityFK: 2;CreatedBy: ".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                   "var viewModel = {"
                   + "EntryID: " + (EntryID < 1 ? "''" : EntryID.ToString()) + ";"
                   + (CustomerTaxAuthorityFK < 1 ? "" : (withParents ? "CustomerTaxAuthorityFK: " + CustomerTaxAuthorityCustomerTaxAuthorityFK.ToStringUrlParameters(withParents) + "&" : "CustomerTaxAuthorityFK: " + CustomerTaxAuthorityFK.ToString() + ";"))
                   + (TaxCategoryFK < 1 ? "" : (withParents ? "TaxCategoryFK: " + TaxCategoryTaxCategoryFK.ToStringUrlParameters(withParents) + "&" : "TaxCategoryFK: " + TaxCategoryFK.ToString() + ";"))
                   + "CreatedBy: " + (CreatedBy == null ? "" : CreatedBy.ToString()) + ";"
                   + "CreatedOn: " + (CreatedOn == null ? "" : CreatedOn.ToString()) + ";"
                   + "UpdatedBy: " + (UpdatedBy == null ? "" : UpdatedBy.ToString()) + ";"
                   + "UpdatedOn: " + (UpdatedOn == null ? "" : UpdatedOn.ToString()) + ";"
                   + "IsDeleted: " + IsDeleted + ";"
                   + "SysRowVersion: " + SysRowVersion + "&"
                   + "SysRef: " + (String.IsNullOrEmpty(SysRef) ? "" : SysRef) + "" + ";"
                   + "};";

        }
        /// <summary>
        /// Always uses the form without parents, so no parent lookup happens. It strips the wrapper
        /// and '&amp;', giving "EntryID: 5;CustomerTaxAuthorityFK: 2;...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("var viewModel = {", "")
                .Replace("};", "")
                .Replace("&", "");
        }



        #endregion Utils

    }

    public partial class TaxPayerCategory_Search
    {
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerTaxAuthorityFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerTaxAuthorityFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _TaxCategoryFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _TaxCategoryFK_2;

        private string _OrderBy = SysOrderBy;
        // The default ordering column of the table.
        private const string SysOrderBy = "EntryID";

        public TaxPayerCategory_Search()
        {
            
        }

        /// <summary>
        /// Unlike TaxPayer_Search, an unset filter is left out entirely rather than sent empty, so
        /// the server receives only the bounds actually given.
        /// </summary>
        #if REPEAT // built in TaxPayerCategory_Search.cs
        public string Search()
        {
            return
                "{ SprocName: '" + SysDataSP + "'" + 
                ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + (!EntryID_1.HasValue ? "" : ", EntryID_1: " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", EntryID_2: " + Utils.valNull(EntryID_2.ToString(), true))
                + (!CustomerTaxAuthorityFK_1.HasValue ? "" : ", CustomerTaxAuthorityFK_1: " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))
                + (!CustomerTaxAuthorityFK_2.HasValue ? "" : ", CustomerTaxAuthorityFK_2: " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true))
                + (!TaxCategoryFK_1.HasValue ? "" : ", TaxCategoryFK_1: " + Utils.valNull(TaxCategoryFK_1.ToString(), true))
                + (!TaxCategoryFK_2.HasValue ? "" : ", TaxCategoryFK_2: " + Utils.valNull(TaxCategoryFK_2.ToString(), true)) + "}";
        }
        #endif
    }

}
