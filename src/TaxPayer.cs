using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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
    [Table("tbTaxPayer", Schema = "dbo")]
    public partial class TaxPayer
    {
        #region Properties

        /// <summary>
        /// Backing fields for the mapped columns, hidden from the debugger so that only the public
        /// properties show when inspecting a record.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int32 _CustomerFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _DateRegistered;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateDefunct;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TaxID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes;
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
        /// Holds the parent customer after the first read of CustomerCustomerFK, so that instance
        /// queries for it only once.
        /// </summary>
        private Customer _Customer_Customer_CustomerFK;

        /// <summary>
        /// Static, so one ordering value is shared by every TaxPayer instance and starts from
        /// SysOrderBy.
        /// </summary>
        private static string _OrderBy = SysOrderBy;
        // The default ordering column of the table.
        private const string SysOrderBy = "EntryID";


        #endregion Properties

        #region Parent


        /// <summary>
        /// These attributes bind the navigation to CustomerFK and pair it with the
        /// TaxPayerCustomerFKs collection on Customer.
        /// </summary>
        [ForeignKey("CustomerFK")]
        [InverseProperty("TaxPayerCustomerFKs")]
        public virtual Customer CustomerCustomerFK
        {
            get
            {
                // The lookup runs only while the cache is null and blocks on Result. After the
                // first load, changing CustomerFK still returns the customer cached from the
                // earlier key.
                return _Customer_Customer_CustomerFK == null ? 
                    (_Customer_Customer_CustomerFK = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + CustomerFK).Result.FirstOrDefault())
                    : _Customer_Customer_CustomerFK
                ;
            }
        }


        #endregion Parent

        #region Children

        /// <summary>
        /// Each child accessor creates a new controller and queries again on every call, with no
        /// caching as the parent has. sqlFilter is passed through unchanged.
        /// </summary>
        #if REPEAT // built in TaxPayer.Mapped.cs
        public virtual async Task<ICollection<BenefitInKind>> BenefitInKindTaxPayerFKs(string sqlFilter = "")
        {
            List<BenefitInKind> result = await new TaxPayerAPIController().GetChildren_BenefitInKinds(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<PayrollFiling>> PayrollFilingTaxPayerFKs(string sqlFilter = "")
        {
            List<PayrollFiling> result = await new TaxPayerAPIController().GetChildren_PayrollFilings(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<TaxAudit>> TaxAuditTaxPayerFKs(string sqlFilter = "")
        {
            List<TaxAudit> result = await new TaxPayerAPIController().GetChildren_TaxAudits(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<TaxFiling>> TaxFilingTaxPayerFKs(string sqlFilter = "")
        {
            List<TaxFiling> result = await new TaxPayerAPIController().GetChildren_TaxFilings(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<TaxNotice>> TaxNoticeTaxPayerFKs(string sqlFilter = "")
        {
            List<TaxNotice> result = await new TaxPayerAPIController().GetChildren_TaxNotices(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<TaxPayerCategory>> TaxPayerCategoryTaxPayerFKs(string sqlFilter = "")
        {
            List<TaxPayerCategory> result = await new TaxPayerAPIController().GetChildren_TaxPayerCategorys(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<TaxPayerIdentification>> TaxPayerIdentificationTaxPayerFKs(string sqlFilter = "")
        {
            List<TaxPayerIdentification> result = await new TaxPayerAPIController().GetChildren_TaxPayerIdentifications(this, sqlFilter);

            return result;
        }
        public virtual async Task<ICollection<VatFiling>> VatFilingTaxPayerFKs(string sqlFilter = "")
        {
            List<VatFiling> result = await new TaxPayerAPIController().GetChildren_VatFilings(this, sqlFilter);

            return result;
        }
        #endif

        #endregion Children

        #region Static WebRequests

        /// <summary>
        /// Builds the request text for a paged listing. pageNo starts at 1. The numbers use the
        /// invariant culture so no local digit grouping gets in. With pageNo 3 and pageSize 25 the
        /// text ends in ", pageNo: 3, pageSize: 25".
        /// </summary>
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
        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext produce identical text. The direction is not
        /// in the string, so the endpoint the caller sends it to must supply it.
        /// </summary>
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

    }

    public partial class TaxPayer_Search
    {
        
        /// <summary>
        /// Each searchable column has a _1 and a _2 field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CustomerFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateRegistered_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateRegistered_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateDefunct_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateDefunct_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TaxID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _TaxID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;

        private string _OrderBy = SysOrderBy;
        // The default ordering column of the table.
        private const string SysOrderBy = "EntryID";

        public TaxPayer_Search()
        {
            
        }

        /// <summary>
        /// Every key is written even when its filter is unset. A null Nullable gives "" from
        /// ToString, so valNull receives an empty string for those ids. This request uses the key
        /// SprocName, while ALL and the row requests use SqlProcName.
        /// </summary>
        public string Search()
        {
            return
                "{ SprocName: '" + SysDataSP + "'" + 
                ", UserName: '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
                + ", SessionID: '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

                + ", EntryID_1: " + Utils.valNull(EntryID_1.ToString(), true)
                + ", EntryID_2: " + Utils.valNull(EntryID_2.ToString(), true)
                + ", CustomerFK_1: " + Utils.valNull(CustomerFK_1.ToString(), true)
                + ", CustomerFK_2: " + Utils.valNull(CustomerFK_2.ToString(), true)
                + ", DateRegistered_1: " + Utils.valNull(Utils.ToDateString(DateRegistered_1))
                + ", DateRegistered_2: " + Utils.valNull(Utils.ToDateString(DateRegistered_2))
                + ", DateDefunct_1: " + Utils.valNull(Utils.ToDateString(DateDefunct_1))
                + ", DateDefunct_2: " + Utils.valNull(Utils.ToDateString(DateDefunct_2))
                + ", TaxID_1: " + Utils.valNull(TaxID_1,false)
                + ", Notes_1: " + Utils.valNull(Notes_1,false) + "}";
        }
    }

}
