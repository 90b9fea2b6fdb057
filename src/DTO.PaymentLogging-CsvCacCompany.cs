/*
 * Maps rows from a SqlDataReader into typed lists for payment logging, tax-transaction and
 * company-registry records, as part of the static partial class DTO. Each reader overload walks
 * the first result set row by row, reads each named column through a Utils.GetDB helper and
 * appends one object per row. For every record type except PaymentLogging there are two string
 * entry points: an async one that awaits Utils.V with the SQL text, and a synchronous _X one that
 * calls Utils.W. Both hand the resulting reader to the reader overload, which takes ownership of
 * it and disposes it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Only the reader overload exists for PaymentLogging here, so callers must supply and open
        /// the reader themselves. The using block disposes the reader whether the loop finishes or
        /// a column read throws. A null reader returns null rather than an empty list, while a
        /// reader with no rows returns an empty list, so callers must handle both. Each indexer
        /// lookup by name throws if the result set lacks that column, so the query must select
        /// every column listed; extra columns are ignored.
        /// </summary>
        public static
		List<PaymentLogging> PaymentLogging( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<PaymentLogging>(); while( rdr.Read() ){ var o=new PaymentLogging
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		WebGuid = Utils.GetDBString( rdr["WebGuid"],"" ),
		PaymentReference = Utils.GetDBString( rdr["PaymentReference"],"" ),
		TransactionDate = Utils.GetDBDateTime( rdr["TransactionDate"] ),
		TransactionStatus = Utils.GetDBBool( rdr["TransactionStatus"],false ),
		PaymentGatewayFK = Utils.GetDBInt32( rdr["PaymentGatewayFK"],0 ),
		PaymentMethodFK = Utils.GetDBInt32Null( rdr["PaymentMethodFK"] ),
		Notes = Utils.GetDBString( rdr["Notes"],"" ),
		ResponseCode = Utils.GetDBString( rdr["ResponseCode"],"" ),
		ResponseDescription = Utils.GetDBString( rdr["ResponseDescription"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// The async overload awaits Utils.V(sql) and passes its result straight to the reader
        /// overload below, so the list keeps the row order of the result set and a null from
        /// Utils.V becomes a null list.
        /// </summary>
        public static async Task<List<TaxTransCode>> TaxTransCode(string sql) =>
            TaxTransCode( await Utils.V(sql) );

        /// <summary>
        /// The _X suffix is needed because this synchronous version also takes a string, and C#
        /// cannot overload two methods that differ only in return type.
        /// </summary>
        public static
        List<TaxTransCode> TaxTransCode_X( string sql ) =>
            TaxTransCode( Utils.W(sql) );

        /// <summary>
        /// The null check sits inside using, which is allowed because using skips Dispose on a null
        /// reference. Only the current result set is read, since NextResult is never called.
        /// </summary>
        public static
		List<TaxTransCode> TaxTransCode( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<TaxTransCode>(); while( rdr.Read() ){ var o=new TaxTransCode
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		PayerFK = Utils.GetDBInt32( rdr["PayerFK"],0 ),
		PayeeFK = Utils.GetDBInt32( rdr["PayeeFK"],0 ),
		TaxCode = Utils.GetDBString( rdr["TaxCode"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Same async pattern: the sql goes to Utils.V and the awaited reader is mapped and
        /// disposed by the TaxTransDetails reader overload.
        /// </summary>
        public static async Task<List<TaxTransDetails>> TaxTransDetails(string sql) =>
            TaxTransDetails( await Utils.V(sql) );

        /// <summary>
        /// Synchronous counterpart: the reader returned by Utils.W is mapped on the calling thread.
        /// </summary>
        public static
        List<TaxTransDetails> TaxTransDetails_X( string sql ) =>
            TaxTransDetails( Utils.W(sql) );

        /// <summary>
        /// Each row yields one TaxTransDetails object in result-set order. If a row throws partway
        /// through, the reader is still disposed, the exception propagates and the rows already
        /// read are discarded with the list.
        /// </summary>
        public static
		List<TaxTransDetails> TaxTransDetails( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null) return null; var s=new List<TaxTransDetails>(); while( rdr.Read() ){ var o=new TaxTransDetails
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTransCodeFK = Utils.GetDBInt32( rdr["TaxTransCodeFK"],0 ),
		TaxTransTypeFK = Utils.GetDBInt32( rdr["TaxTransTypeFK"],0 ),
		IsPayerLiable = Utils.GetDBBool( rdr["IsPayerLiable"],false ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Awaits Utils.V with the given sql and maps the reader into TaxTransPayee objects.
        /// </summary>
        public static async Task<List<TaxTransPayee>> TaxTransPayee(string sql) =>
            TaxTransPayee( await Utils.V(sql) );

        /// <summary>
        /// Blocking variant that maps the reader returned by Utils.W(sql).
        /// </summary>
        public static
        List<TaxTransPayee> TaxTransPayee_X( string sql ) =>
            TaxTransPayee( Utils.W(sql) );

        /// <summary>
        /// Text columns such as DepartmentCode, RevenueCode and TaxTransRef are read with "" passed
        /// as the second argument, while audit columns like CreatedBy and UpdatedOn use the Null
        /// helpers, which take no second argument.
        /// </summary>
        public static
		List<TaxTransPayee> TaxTransPayee( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<TaxTransPayee>(); while( rdr.Read() ){ var o=new TaxTransPayee
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		CustomerFK = Utils.GetDBInt32( rdr["CustomerFK"],0 ),
		DepartmentCode = Utils.GetDBString( rdr["DepartmentCode"],"" ),
		RevenueCode = Utils.GetDBString( rdr["RevenueCode"],"" ),
		TaxTransRef = Utils.GetDBString( rdr["TaxTransRef"],"" ),
		Notes = Utils.GetDBString( rdr["Notes"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Async entry point: the awaited reader from Utils.V is mapped to TaxTransPayeeNuban
        /// objects.
        /// </summary>
        public static async Task<List<TaxTransPayeeNuban>> TaxTransPayeeNuban(string sql) =>
            TaxTransPayeeNuban( await Utils.V(sql) );

        /// <summary>
        /// Synchronous entry point: the reader from Utils.W(sql) is mapped and disposed in the same
        /// call.
        /// </summary>
        public static
        List<TaxTransPayeeNuban> TaxTransPayeeNuban_X( string sql ) =>
            TaxTransPayeeNuban( Utils.W(sql) );

        /// <summary>
        /// CbnCode is read here with GetDBInt32Null and no second argument, whereas the
        /// TaxTransTaxNuban mapper reads its CbnCode with GetDBInt32 and 0, so the two properties
        /// are read through different helpers. NUBAN is read as a decimal.
        /// </summary>
        public static
		List<TaxTransPayeeNuban> TaxTransPayeeNuban( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<TaxTransPayeeNuban>(); while( rdr.Read() ){ var o=new TaxTransPayeeNuban
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTransPayeeFK = Utils.GetDBInt32( rdr["TaxTransPayeeFK"],0 ),
		CbnCode = Utils.GetDBInt32Null( rdr["CbnCode"] ),
		NUBAN = Utils.GetDBDecimal( rdr["NUBAN"],0 ),
		Notes = Utils.GetDBString( rdr["Notes"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Awaits Utils.V(sql) and passes the reader on for mapping into TaxTransPayeeUrl objects.
        /// </summary>
        public static async Task<List<TaxTransPayeeUrl>> TaxTransPayeeUrl(string sql) =>
            TaxTransPayeeUrl( await Utils.V(sql) );

        /// <summary>
        /// Synchronous version using Utils.W(sql).
        /// </summary>
        public static
        List<TaxTransPayeeUrl> TaxTransPayeeUrl_X( string sql ) =>
            TaxTransPayeeUrl( Utils.W(sql) );

        /// <summary>
        /// NotifyUrlBefore and NotifyUrlAfter are copied as strings, with "" as the second argument
        /// to GetDBString, and nothing here checks their format.
        /// </summary>
        public static
		List<TaxTransPayeeUrl> TaxTransPayeeUrl( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<TaxTransPayeeUrl>(); while( rdr.Read() ){ var o=new TaxTransPayeeUrl
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTransPayeeFK = Utils.GetDBInt32( rdr["TaxTransPayeeFK"],0 ),
		NotifyUrlBefore = Utils.GetDBString( rdr["NotifyUrlBefore"],"" ),
		NotifyUrlAfter = Utils.GetDBString( rdr["NotifyUrlAfter"],"" ),
		Notes = Utils.GetDBString( rdr["Notes"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Async wrapper over the TaxTransTaxDetails reader mapper, fed by Utils.V(sql).
        /// </summary>
        public static async Task<List<TaxTransTaxDetails>> TaxTransTaxDetails(string sql) =>
            TaxTransTaxDetails( await Utils.V(sql) );

        /// <summary>
        /// Synchronous wrapper fed by Utils.W(sql).
        /// </summary>
        public static
        List<TaxTransTaxDetails> TaxTransTaxDetails_X( string sql ) =>
            TaxTransTaxDetails( Utils.W(sql) );

        /// <summary>
        /// Reads the same shape as TaxTransDetails, but links to TaxTransPayeeFK and
        /// TaxTransTaxTypeFK instead of TaxTransCodeFK and TaxTransTypeFK.
        /// </summary>
        public static
		List<TaxTransTaxDetails> TaxTransTaxDetails( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null) return null; var s=new List<TaxTransTaxDetails>(); while( rdr.Read() ){ var o=new TaxTransTaxDetails
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTransPayeeFK = Utils.GetDBInt32( rdr["TaxTransPayeeFK"],0 ),
		TaxTransTaxTypeFK = Utils.GetDBInt32( rdr["TaxTransTaxTypeFK"],0 ),
		IsPayerLiable = Utils.GetDBBool( rdr["IsPayerLiable"],false ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Awaits Utils.V(sql) and maps the result to TaxTransTaxNuban objects.
        /// </summary>
        public static async Task<List<TaxTransTaxNuban>> TaxTransTaxNuban(string sql) =>
            TaxTransTaxNuban( await Utils.V(sql) );

        /// <summary>
        /// Synchronous mapping of the reader returned by Utils.W(sql).
        /// </summary>
        public static
        List<TaxTransTaxNuban> TaxTransTaxNuban_X( string sql ) =>
            TaxTransTaxNuban( Utils.W(sql) );

        /// <summary>
        /// The column name here is "Nuban", not "NUBAN" as in the payee mapper. The indexer lookup
        /// falls back to a case-insensitive match, so either spelling in the query resolves.
        /// </summary>
        public static
		List<TaxTransTaxNuban> TaxTransTaxNuban( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null) return null; var s=new List<TaxTransTaxNuban>(); while( rdr.Read() ){ var o=new TaxTransTaxNuban
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTransTaxTypeFK = Utils.GetDBInt32( rdr["TaxTransTaxTypeFK"],0 ),
		TaxAuthorityFK = Utils.GetDBInt32( rdr["TaxAuthorityFK"],0 ),
		CbnCode = Utils.GetDBInt32( rdr["CbnCode"],0 ),
		Nuban = Utils.GetDBDecimal( rdr["Nuban"],0 ),
		Notes = Utils.GetDBString( rdr["Notes"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Async entry point for TaxTransTaxType rows, through Utils.V(sql).
        /// </summary>
        public static async Task<List<TaxTransTaxType>> TaxTransTaxType(string sql) =>
            TaxTransTaxType( await Utils.V(sql) );

        /// <summary>
        /// Synchronous entry point through Utils.W(sql).
        /// </summary>
        public static
        List<TaxTransTaxType> TaxTransTaxType_X( string sql ) =>
            TaxTransTaxType( Utils.W(sql) );

        /// <summary>
        /// Unlike most mappers in this file, this one does not read SysRef, so a query that omits
        /// SysRef still maps. The three invoicing flags are read independently, and nothing here
        /// enforces that only one is set.
        /// </summary>
        public static
		List<TaxTransTaxType> TaxTransTaxType( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null) return null; var s=new List<TaxTransTaxType>(); while( rdr.Read() ){ var o=new TaxTransTaxType
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		TaxTypeName = Utils.GetDBString( rdr["TaxTypeName"],"" ),
		TaxRate = Utils.GetDBDecimalNull( rdr["TaxRate"],0 ),
		IsMonthlyInvoiced = Utils.GetDBBool( rdr["IsMonthlyInvoiced"],false ),
		IsAnnualyInvoiced = Utils.GetDBBool( rdr["IsAnnualyInvoiced"],false ),
		IsTransactionBased = Utils.GetDBBool( rdr["IsTransactionBased"],false ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Awaits Utils.V(sql) and maps the reader into CsvCacAffiliates objects.
        /// </summary>
        public static async Task<List<CsvCacAffiliates>> CsvCacAffiliates(string sql) =>
            CsvCacAffiliates( await Utils.V(sql) );

        /// <summary>
        /// Synchronous variant over Utils.W(sql).
        /// </summary>
        public static
        List<CsvCacAffiliates> CsvCacAffiliates_X( string sql ) =>
            CsvCacAffiliates( Utils.W(sql) );

        /// <summary>
        /// CsvCacCompanyFK is read with the Null helper, while RcNo is read as a decimal with 0
        /// passed as the second argument.
        /// </summary>
        public static
		List<CsvCacAffiliates> CsvCacAffiliates( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null) return null; var s=new List<CsvCacAffiliates>(); while( rdr.Read() ){ var o=new CsvCacAffiliates
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		CsvCacCompanyFK = Utils.GetDBInt32Null( rdr["CsvCacCompanyFK"] ),
		RcNo = Utils.GetDBDecimal( rdr["RcNo"],0 ),
		DirectorName = Utils.GetDBString( rdr["DirectorName"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ),
		SysRef = Utils.GetDBString( rdr["SysRef"],"" ) }; s.Add( o ); } return s; } }

        /// <summary>
        /// Async entry point for CsvCacCompany rows via Utils.V(sql).
        /// </summary>
        public static async Task<List<CsvCacCompany>> CsvCacCompany(string sql) =>
            CsvCacCompany( await Utils.V(sql) );

        /// <summary>
        /// Synchronous entry point via Utils.W(sql).
        /// </summary>
        public static
        List<CsvCacCompany> CsvCacCompany_X( string sql ) =>
            CsvCacCompany( Utils.W(sql) );

        /// <summary>
        /// RegistrationDate goes through GetDBDateTime with no second argument, unlike the nullable
        /// CreatedOn and UpdatedOn. Like TaxTransTaxType, this mapper does not read SysRef.
        /// </summary>
        public static
		List<CsvCacCompany> CsvCacCompany( SqlDataReader rdr )
		{ using( rdr ){if(rdr==null)return null; var s=new List<CsvCacCompany>(); while( rdr.Read() ){ var o=new CsvCacCompany
		{ EntryID = Utils.GetDBInt32( rdr["EntryID"],0 ),
		CompanyName = Utils.GetDBString( rdr["CompanyName"],"" ),
		RcNo = Utils.GetDBDecimal( rdr["RcNo"],0 ),
		RegistrationDate = Utils.GetDBDateTime( rdr["RegistrationDate"] ),
		AddressLocation = Utils.GetDBString( rdr["AddressLocation"],"" ),
		AddressCity = Utils.GetDBString( rdr["AddressCity"],"" ),
		AddressState = Utils.GetDBString( rdr["AddressState"],"" ),
		CreatedBy = Utils.GetDBInt32Null( rdr["CreatedBy"] ),
		CreatedOn = Utils.GetDBDateTimeNull( rdr["CreatedOn"] ),
		UpdatedBy = Utils.GetDBInt32Null( rdr["UpdatedBy"] ),
		UpdatedOn = Utils.GetDBDateTimeNull( rdr["UpdatedOn"] ),
		IsDeleted = Utils.GetDBBool( rdr["IsDeleted"],false ),
		SysRowVersion = Utils.GetDBInt64( rdr["SysRowVersion"],0 ) }; s.Add( o ); } return s; } }
    }
}
