using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TaxCodePayer.Mapped.cs
    [Table("tbTaxCodePayer", Schema = "dbo")]
    #endif
    public partial class TaxCodePayer
    {
        public TaxCodePayer()
        {

        }

        // ### Template Properties and Methods START ###

        #if REPEAT // built in TaxCodePayer.Mapped.cs
        private Customer _CustomerPayerFK;
        private TaxTransType _TaxTransTypeTaxTransTypeFK;
        private Employee _EmployeeReviewedBy;
        private Employee _EmployeeApprovedBy;
        #endif

        #if REPEAT // built in TaxCodePayer.Mapped.cs
        public string _ModelName { get { return "TaxCodePayer"; } }
        public string _TableName { get { return "tbTaxCodePayer"; } }
        public string _SelectSQL { get { return "SELECT * FROM dbo.tbTaxCodePayer "; } }
        #endif

        public async virtual System.Threading.Tasks.Task<ICollection<TaxCodePayee>> TaxCodePayeeTaxCodePayerFKs(string sqlFilter = "")
        {

            return await DTO.TaxCodePayee("SELECT * FROM dbo.tbTaxCodePayee WHERE TaxCodePayerFK = " + EntryID.ToString() + " " + sqlFilter);

        }


        [ForeignKey("PayerFK")]
        [InverseProperty("TaxCodePayerPayerFKs")]
        public virtual Customer CustomerPayerFK { 
            get
            {
                if (_CustomerPayerFK == null)
                {
                    _CustomerPayerFK = DTO.Customer("SELECT * FROM tbCustomer WHERE CustomerPK = " + PayerFK.ToString()).Result.FirstOrDefault();
                }

                return _CustomerPayerFK;
            }
        }

        [ForeignKey("TaxTransTypeFK")]
        [InverseProperty("TaxCodePayerTaxTransTypeFKs")]
        public virtual TaxTransType TaxTransTypeTaxTransTypeFK { 
            get
            {
                if (_TaxTransTypeTaxTransTypeFK == null)
                {
                    _TaxTransTypeTaxTransTypeFK = DTO.TaxTransType("SELECT * FROM tbTaxTransType WHERE TaxTransTypePK = " + TaxTransTypeFK.ToString()).Result.FirstOrDefault();
                }

                return _TaxTransTypeTaxTransTypeFK;
            }
        }

        [InverseProperty("TaxCodePayerReviewedBys")]
        [ForeignKey("ReviewedBy")]
        public virtual Employee EmployeeReviewedBy { 
            get
            {
                if (_EmployeeReviewedBy == null && ReviewedBy != null)
                {
                    _EmployeeReviewedBy = DTO.Employee("SELECT * FROM tbEmployee WHERE EmployeePK = " + ReviewedBy.ToString()).Result.FirstOrDefault();
                }

                return _EmployeeReviewedBy;
            }
        }

        [InverseProperty("TaxCodePayerApprovedBys")]
        [ForeignKey("ApprovedBy")]
        public virtual Employee EmployeeApprovedBy { 
            get
            {
                if (_EmployeeApprovedBy == null && ApprovedBy != null)
                {
                    _EmployeeApprovedBy = DTO.Employee("SELECT * FROM tbEmployee WHERE EmployeePK = " + ApprovedBy.ToString()).Result.FirstOrDefault();
                }

                return _EmployeeApprovedBy;
            }
        }

        // ### Template Properties and Methods END ###

        // ### Transaction Method START ###
        #if REPEAT // built in TaxCodePayer.Mapped.cs
        public static string SysDataSP { private get; set; } = "[sds_o_Sys_Data_R_104]";
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowFirst = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowLast = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {

            return "EXEC " + SysDataSP + " @CloudUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "', @ReportName = '" + "VendorViewPayment" + "', @UserFilter = '', @DocPK = '', @Search = " + Utils.valNull(search) + ", @RowNext = " + id.ToString(CultureInfo.InvariantCulture);
        }

        // ### Transaction Method END ###

    }
}
