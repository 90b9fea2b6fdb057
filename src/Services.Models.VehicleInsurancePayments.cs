using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    //##############################################################################
    // POCOs (Plain Old CLR Object) are first class citizens in EF code first
    // For simplicty scenarios, we would like to 'send' a single class between the
    // browser and server.  So we add EF attributes on our POCOs

    // 1. C# naming convention for POCOs is singular
    // 2. Add EF Attributes  - http://msdn.microsoft.com/en-us/data/jj591583.aspx
    [Table( "tbVehicleInsurancePayments", Schema = "dbo" )]
    public partial class VehicleInsurancePayments 
    {
//##############################################################################
// Reflection on this Model

        //a reference back to the relevant model name
        private static string _ModelName = global::A.OTWB.B(664389);

        //##############################################################################
        // Fields

        private int _EntryID;
        private int _VehicleInsuranceFK;
        private DateTime _TransDate;
        private DateTime? _ValueDate;
        private int _BankAccountFK;
        private decimal _Amount;
        private string _PaymentRef;
        private string _ReceiptRef;
        private int? _CurrencyFK;
        private int? _PaidBy;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private Int64 _SysRowVersion;
        private string _SysRef;
        private VehicleInsurance _VehicleInsuranceVehicleInsuranceFK;
        private BankAccount _BankAccountBankAccountFK;
        private Currency _CurrencyCurrencyFK;
        private Customer _CustomerPaidBy;

        //##############################################################################
        // POCO Definition

        //Entry ID
        public virtual int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        //Vehicle Insurance
        public virtual int VehicleInsuranceFK { get { return _VehicleInsuranceFK; } set { _VehicleInsuranceFK = value; } }
        [ForeignKey( "VehicleInsuranceFK" )]
        [InverseProperty( "VehicleInsurancePaymentsVehicleInsuranceFKs" )]
        public virtual VehicleInsurance VehicleInsuranceVehicleInsuranceFK
        {
            get { return _VehicleInsuranceVehicleInsuranceFK ?? ( _VehicleInsuranceVehicleInsuranceFK = DTO.VehicleInsurance( global::A.OTWB.B(664278) + VehicleInsuranceFK.ToString() ).Result[0] ); } 
            set { _VehicleInsuranceVehicleInsuranceFK = value; } 
        }
          
        //Transaction Date
        public virtual DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }

        //Value Date
        public virtual DateTime? ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }

        //Bank Account
        public virtual int BankAccountFK { get { return _BankAccountFK; } set { _BankAccountFK = value; } }
        [ForeignKey( "BankAccountFK" )]
        [InverseProperty( "VehicleInsurancePaymentsBankAccountFKs" )]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ?? ( _BankAccountBankAccountFK = DTO.BankAccount( global::A.OTWB.B(28819) + BankAccountFK.ToString() ).Result[0] ); } 
            set { _BankAccountBankAccountFK = value; } 
        }
          
        //Amount
        public virtual decimal Amount { get { return _Amount; } set { _Amount = value; } }

        //Payment Ref.
        public virtual string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = value; } }

        //Receipt Ref.
        public virtual string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = value; } }

        //Currency
        public virtual int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        [ForeignKey( "CurrencyFK" )]
        [InverseProperty( "VehicleInsurancePaymentsCurrencyFKs" )]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return _CurrencyCurrencyFK ?? ( _CurrencyCurrencyFK = DTO.Currency( global::A.OTWB.B(290396) + CurrencyFK.ToString() ).Result[0] ); } 
            set { _CurrencyCurrencyFK = value; } 
        }
          
        //Paid By Customer
        public virtual int? PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        [ForeignKey( "PaidBy" )]
        [InverseProperty( "VehicleInsurancePaymentsPaidBys" )]
        public virtual Customer CustomerPaidBy
        {
            get { return _CustomerPaidBy ?? ( _CustomerPaidBy = DTO.Customer( global::A.OTWB.B(290491) + PaidBy.ToString() ).Result[0] ); } 
            set { _CustomerPaidBy = value; } 
        }
          
        //Record Created By
        public virtual int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        //Record Created On
        public virtual DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        //Record Updated By
        public virtual int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        //Record Updated On
        public virtual DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        //IsDeleted
        public virtual bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        //##############################################################################
        // System Table Entries
        public virtual Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public virtual string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        //##############################################################################
        // System SP Stubs

        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16452) + pageNo.ToString( CultureInfo.InvariantCulture ) + global::A.OTWB.B(16477) + pageSize.ToString( CultureInfo.InvariantCulture ); }

        public static string RowFirst( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16506) + id.ToString( CultureInfo.InvariantCulture ); }

        public static string RowLast( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16535) + id.ToString( CultureInfo.InvariantCulture ); }

        public static string RowPrevious( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16562) + id.ToString( CultureInfo.InvariantCulture ); }

        public static string RowNext( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16597) + id.ToString( CultureInfo.InvariantCulture ); }
    }

    public partial class VehicleInsurancePayments_Search
    {
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VehicleInsuranceFK_1 { get; set; }
        public int? VehicleInsuranceFK_2 { get; set; }
        public DateTime? TransDate_1 { get; set; }
        public DateTime? TransDate_2 { get; set; }
        public DateTime? ValueDate_1 { get; set; }
        public DateTime? ValueDate_2 { get; set; }
        public int? BankAccountFK_1 { get; set; }
        public int? BankAccountFK_2 { get; set; }
        public decimal? Amount_1 { get; set; }
        public decimal? Amount_2 { get; set; }
        public string PaymentRef_1 { get; set; }
        public string PaymentRef_2 { get; set; }
        public string ReceiptRef_1 { get; set; }
        public string ReceiptRef_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? PaidBy_1 { get; set; }
        public int? PaidBy_2 { get; set; }

        private string search = global::A.OTWB.B(664389);
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16669) + MyCode.Utils.valNull( EntryID_1.ToString(), true ) + global::A.OTWB.B(16700) + MyCode.Utils.valNull( EntryID_2.ToString(), true ) + global::A.OTWB.B(664450) + MyCode.Utils.valNull( VehicleInsuranceFK_1.ToString(), true ) + global::A.OTWB.B(664503) + MyCode.Utils.valNull( VehicleInsuranceFK_2.ToString(), true ) + global::A.OTWB.B(184220) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( TransDate_1 ) ) + global::A.OTWB.B(184255) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( TransDate_2 ) ) + global::A.OTWB.B(228187) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( ValueDate_1 ) ) + global::A.OTWB.B(228222) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( ValueDate_2 ) ) + global::A.OTWB.B(29000) + MyCode.Utils.valNull( BankAccountFK_1.ToString(), true ) + global::A.OTWB.B(29043) + MyCode.Utils.valNull( BankAccountFK_2.ToString(), true ) + global::A.OTWB.B(26928) + MyCode.Utils.valNull( Amount_1.ToString(), true ) + global::A.OTWB.B(26957) + MyCode.Utils.valNull( Amount_2.ToString(), true ) + global::A.OTWB.B(26891) + MyCode.Utils.valNull( PaymentRef_1, false ) + global::A.OTWB.B(281426) + MyCode.Utils.valNull( ReceiptRef_1, false ) + global::A.OTWB.B(190519) + MyCode.Utils.valNull( CurrencyFK_1.ToString(), true ) + global::A.OTWB.B(190556) + MyCode.Utils.valNull( CurrencyFK_2.ToString(), true ) + global::A.OTWB.B(290645) + MyCode.Utils.valNull( PaidBy_1.ToString(), true ) + global::A.OTWB.B(290674) + MyCode.Utils.valNull( PaidBy_2.ToString(), true );
        }
    }
}
