using System.Linq;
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
    #if REPEAT // built in VehicleInsurancePayments.cs
    [Table( "tbVehicleInsurancePayments", Schema = "dbo" )]
    #endif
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
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        #endif

        //Vehicle Insurance
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int VehicleInsuranceFK { get { return _VehicleInsuranceFK; } set { _VehicleInsuranceFK = value; } }
        #endif
        [ForeignKey( "VehicleInsuranceFK" )]
        [InverseProperty( "VehicleInsurancePaymentsVehicleInsuranceFKs" )]
        public virtual VehicleInsurance VehicleInsuranceVehicleInsuranceFK
        {
            get { return _VehicleInsuranceVehicleInsuranceFK ?? ( _VehicleInsuranceVehicleInsuranceFK = DTO.VehicleInsurance( global::A.OTWB.B(664278) + VehicleInsuranceFK.ToString() ).Result.FirstOrDefault() ); } 
            set { _VehicleInsuranceVehicleInsuranceFK = value; } 
        }
          
        //Transaction Date
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual DateTime TransDate { get { return _TransDate; } set { _TransDate = value; } }
        #endif

        //Value Date
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual DateTime? ValueDate { get { return _ValueDate; } set { _ValueDate = value; } }
        #endif

        //Bank Account
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int BankAccountFK { get { return _BankAccountFK; } set { _BankAccountFK = value; } }
        #endif
        [ForeignKey( "BankAccountFK" )]
        [InverseProperty( "VehicleInsurancePaymentsBankAccountFKs" )]
        public virtual BankAccount BankAccountBankAccountFK
        {
            get { return _BankAccountBankAccountFK ?? ( _BankAccountBankAccountFK = DTO.BankAccount( global::A.OTWB.B(28819) + BankAccountFK.ToString() ).Result.FirstOrDefault() ); } 
            set { _BankAccountBankAccountFK = value; } 
        }
          
        //Amount
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual decimal Amount { get { return _Amount; } set { _Amount = value; } }
        #endif

        //Payment Ref.
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual string PaymentRef { get { return _PaymentRef; } set { _PaymentRef = value; } }
        #endif

        //Receipt Ref.
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual string ReceiptRef { get { return _ReceiptRef; } set { _ReceiptRef = value; } }
        #endif

        //Currency
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int? CurrencyFK { get { return _CurrencyFK; } set { _CurrencyFK = value; } }
        #endif
        [ForeignKey( "CurrencyFK" )]
        [InverseProperty( "VehicleInsurancePaymentsCurrencyFKs" )]
        public virtual Currency CurrencyCurrencyFK
        {
            get { return _CurrencyCurrencyFK ?? ( _CurrencyCurrencyFK = DTO.Currency( global::A.OTWB.B(290396) + CurrencyFK.ToString() ).Result.FirstOrDefault() ); } 
            set { _CurrencyCurrencyFK = value; } 
        }
          
        //Paid By Customer
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int? PaidBy { get { return _PaidBy; } set { _PaidBy = value; } }
        #endif
        [ForeignKey( "PaidBy" )]
        [InverseProperty( "VehicleInsurancePaymentsPaidBys" )]
        public virtual Customer CustomerPaidBy
        {
            get { return _CustomerPaidBy ?? ( _CustomerPaidBy = DTO.Customer( global::A.OTWB.B(290491) + PaidBy.ToString() ).Result.FirstOrDefault() ); } 
            set { _CustomerPaidBy = value; } 
        }
          
        //Record Created By
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        #endif

        //Record Created On
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        #endif

        //Record Updated By
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        #endif

        //Record Updated On
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        #endif

        //IsDeleted
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        #endif

        //##############################################################################
        // System Table Entries
        #if REPEAT // built in VehicleInsurancePayments.cs
        public virtual Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public virtual string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        #endif

        //##############################################################################
        // System SP Stubs

        #if REPEAT // built in VehicleInsurancePayments.cs
        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16452) + pageNo.ToString( CultureInfo.InvariantCulture ) + global::A.OTWB.B(16477) + pageSize.ToString( CultureInfo.InvariantCulture ); }
        #endif

        #if REPEAT // built in VehicleInsurancePayments.cs
        public static string RowFirst( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16506) + id.ToString( CultureInfo.InvariantCulture ); }
        #endif

        #if REPEAT // built in VehicleInsurancePayments.cs
        public static string RowLast( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16535) + id.ToString( CultureInfo.InvariantCulture ); }
        #endif

        #if REPEAT // built in VehicleInsurancePayments.cs
        public static string RowPrevious( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16562) + id.ToString( CultureInfo.InvariantCulture ); }
        #endif

        #if REPEAT // built in VehicleInsurancePayments.cs
        public static string RowNext( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16597) + id.ToString( CultureInfo.InvariantCulture ); }
        #endif
    }

    public partial class VehicleInsurancePayments_Search
    {
        #if REPEAT // built in VehicleInsurancePayments_Search.cs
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
        #endif

        private string search = global::A.OTWB.B(664389);
        #if REPEAT // built in VehicleInsurancePayments_Search.cs
        public string Search()
        {
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16669) + MyCode.Utils.valNull( EntryID_1.ToString(), true ) + global::A.OTWB.B(16700) + MyCode.Utils.valNull( EntryID_2.ToString(), true ) + global::A.OTWB.B(664450) + MyCode.Utils.valNull( VehicleInsuranceFK_1.ToString(), true ) + global::A.OTWB.B(664503) + MyCode.Utils.valNull( VehicleInsuranceFK_2.ToString(), true ) + global::A.OTWB.B(184220) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( TransDate_1 ) ) + global::A.OTWB.B(184255) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( TransDate_2 ) ) + global::A.OTWB.B(228187) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( ValueDate_1 ) ) + global::A.OTWB.B(228222) + MyCode.Utils.valNull( MyCode.Utils.ToDateString( ValueDate_2 ) ) + global::A.OTWB.B(29000) + MyCode.Utils.valNull( BankAccountFK_1.ToString(), true ) + global::A.OTWB.B(29043) + MyCode.Utils.valNull( BankAccountFK_2.ToString(), true ) + global::A.OTWB.B(26928) + MyCode.Utils.valNull( Amount_1.ToString(), true ) + global::A.OTWB.B(26957) + MyCode.Utils.valNull( Amount_2.ToString(), true ) + global::A.OTWB.B(26891) + MyCode.Utils.valNull( PaymentRef_1, false ) + global::A.OTWB.B(281426) + MyCode.Utils.valNull( ReceiptRef_1, false ) + global::A.OTWB.B(190519) + MyCode.Utils.valNull( CurrencyFK_1.ToString(), true ) + global::A.OTWB.B(190556) + MyCode.Utils.valNull( CurrencyFK_2.ToString(), true ) + global::A.OTWB.B(290645) + MyCode.Utils.valNull( PaidBy_1.ToString(), true ) + global::A.OTWB.B(290674) + MyCode.Utils.valNull( PaidBy_2.ToString(), true );
        }
        #endif
    }
}
