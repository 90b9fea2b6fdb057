using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// Maps every row of the reader to an AllatiaCorporateAddress. The reader is disposed when the
        /// method ends, so callers must not use it afterwards. A null reader gives null, while a
        /// reader with no rows gives an empty list, and callers need to handle both.
        /// </summary>
        public static List<AllatiaCorporateAddress> AllatiaCorporateAddress(SqlDataReader rdr)
        {
            // A using block on a null reference is legal in C# and disposes nothing, so the null
            // check inside still runs.
            using (rdr)
            {
                if (rdr == null) return null;
                List<AllatiaCorporateAddress> L = new List<AllatiaCorporateAddress>();
                while (rdr.Read())
                {
                    AllatiaCorporateAddress row = new AllatiaCorporateAddress();
                    // Column names come from ErpIO.Str by numeric key. The same key is used for
                    // the same column in every mapper below, so changing a key here should also be
                    // done in the sibling methods.
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountCorporateId = Utils.GetDBInt32(rdr[ErpIO.Str(72785)], 0);
                    row.AllatiaAccountCorporateFK = Utils.GetDBInt32(rdr[ErpIO.Str(72828)], 0);
                    // Key 72871 is read only here. Besides this field, each kind differs from the
                    // others only in its id, foreign-key and detail columns.
                    row.CorporateAddress = Utils.GetDBString(rdr[ErpIO.Str(72871)], "");
                
                    // The audit and row-version block is the same in every mapper, with the same
                    // keys and defaults. Keep them in step when the shared columns change.
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    // IsDeleted is read but not filtered on, so deleted rows stay in the list
                    // unless the query excludes them.
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    // SysRowVersion is read as a 64-bit value, so the column must fit in Int64.
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    // Rows are added in reader order, so any ordering comes only from the SQL.
                    L.Add(row);
                }
                return L;
            }
        }
        /// <summary>
        /// Async loader. It awaits Server.OpenReader and then maps on the continuation. The reader
        /// is disposed by the mapping overload.
        /// </summary>
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<AllatiaCorporateEmail>> AllatiaCorporateEmail(string sql)
        {
            
            // Because the inner mapper returns null for a null reader, this task can complete with
            // null rather than an empty list.
            return AllatiaCorporateEmail(await Server.OpenReader(sql)); 
        }
        #endif
        /// <summary>
        /// Synchronous counterpart of the async loader, with the same mapping. It gets its reader
        /// from Utils.W instead of Server.OpenReader.
        /// </summary>
        public static List<AllatiaCorporateEmail> AllatiaCorporateEmail_X(string sql)
        {
            
            return AllatiaCorporateEmail(Utils.W(sql)); 
        }
        /// <summary>
        /// Same contract as the corporate address mapper: null in gives null out, no rows gives an
        /// empty list, and the reader is always disposed here.
        /// </summary>
        public static List<AllatiaCorporateEmail> AllatiaCorporateEmail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<AllatiaCorporateEmail> L = new List<AllatiaCorporateEmail>();
                while (rdr.Read())
                {
                    AllatiaCorporateEmail row = new AllatiaCorporateEmail();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountCorporateId = Utils.GetDBInt32(rdr[ErpIO.Str(72785)], 0);
                    row.AllatiaAccountCorporateFK = Utils.GetDBInt32(rdr[ErpIO.Str(72828)], 0);
                    // Key 72904 is the e-mail column. The other columns share their keys with the
                    // address mapper.
                    row.CorporateEmail = Utils.GetDBString(rdr[ErpIO.Str(72904)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<AllatiaCorporatePhone>> AllatiaCorporatePhone(string sql)
        {
            
            return AllatiaCorporatePhone(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<AllatiaCorporatePhone> AllatiaCorporatePhone_X(string sql)
        {
            
            return AllatiaCorporatePhone(Utils.W(sql)); 
        }
        /// <summary>
        /// Maps phone rows under the same null, empty-list and disposal rules as the other mappers.
        /// </summary>
        public static List<AllatiaCorporatePhone> AllatiaCorporatePhone(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<AllatiaCorporatePhone> L = new List<AllatiaCorporatePhone>();
                while (rdr.Read())
                {
                    AllatiaCorporatePhone row = new AllatiaCorporatePhone();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountCorporateId = Utils.GetDBInt32(rdr[ErpIO.Str(72785)], 0);
                    row.AllatiaAccountCorporateFK = Utils.GetDBInt32(rdr[ErpIO.Str(72828)], 0);
                    // The phone number is read with the decimal reader rather than as a string,
                    // and 0 is passed as the default.
                    row.CorporatePhone = Utils.GetDBDecimalNull(rdr[ErpIO.Str(72933)], 0);
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<AllatiaSignatoryAddress>> AllatiaSignatoryAddress(string sql)
        {
            
            return AllatiaSignatoryAddress(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<AllatiaSignatoryAddress> AllatiaSignatoryAddress_X(string sql)
        {
            
            return AllatiaSignatoryAddress(Utils.W(sql)); 
        }
        /// <summary>
        /// Signatory mappers mirror the corporate ones. Only the account id and foreign-key keys
        /// (72962 and 73005) and the detail column key differ.
        /// </summary>
        public static List<AllatiaSignatoryAddress> AllatiaSignatoryAddress(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<AllatiaSignatoryAddress> L = new List<AllatiaSignatoryAddress>();
                while (rdr.Read())
                {
                    AllatiaSignatoryAddress row = new AllatiaSignatoryAddress();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountSignatoryId = Utils.GetDBInt32(rdr[ErpIO.Str(72962)], 0);
                    row.AllatiaAccountSignatoryFK = Utils.GetDBInt32(rdr[ErpIO.Str(73005)], 0);
                    // Key 70648 is read only for signatory addresses.
                    row.SignatoryAddress = Utils.GetDBString(rdr[ErpIO.Str(70648)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<AllatiaSignatoryEmail>> AllatiaSignatoryEmail(string sql)
        {
            
            return AllatiaSignatoryEmail(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<AllatiaSignatoryEmail> AllatiaSignatoryEmail_X(string sql)
        {
            
            return AllatiaSignatoryEmail(Utils.W(sql)); 
        }
        public static List<AllatiaSignatoryEmail> AllatiaSignatoryEmail(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<AllatiaSignatoryEmail> L = new List<AllatiaSignatoryEmail>();
                while (rdr.Read())
                {
                    AllatiaSignatoryEmail row = new AllatiaSignatoryEmail();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountSignatoryId = Utils.GetDBInt32(rdr[ErpIO.Str(72962)], 0);
                    row.AllatiaAccountSignatoryFK = Utils.GetDBInt32(rdr[ErpIO.Str(73005)], 0);
                    // Key 70590 is the signatory e-mail column.
                    row.SignatoryEmail = Utils.GetDBString(rdr[ErpIO.Str(70590)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<AllatiaSignatoryPhone>> AllatiaSignatoryPhone(string sql)
        {
            
            return AllatiaSignatoryPhone(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<AllatiaSignatoryPhone> AllatiaSignatoryPhone_X(string sql)
        {
            
            return AllatiaSignatoryPhone(Utils.W(sql)); 
        }
        public static List<AllatiaSignatoryPhone> AllatiaSignatoryPhone(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<AllatiaSignatoryPhone> L = new List<AllatiaSignatoryPhone>();
                while (rdr.Read())
                {
                    AllatiaSignatoryPhone row = new AllatiaSignatoryPhone();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.Id = Utils.GetDBInt32(rdr[ErpIO.Str(72488)], 0);
                    row.AllatiaAccountSignatoryId = Utils.GetDBInt32(rdr[ErpIO.Str(72962)], 0);
                    row.AllatiaAccountSignatoryFK = Utils.GetDBInt32(rdr[ErpIO.Str(73005)], 0);
                    // The signatory phone is read as a decimal, like the corporate phone, with 0
                    // passed as the default.
                    row.SignatoryPhone = Utils.GetDBDecimalNull(rdr[ErpIO.Str(70619)], 0);
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<TaxTransBills>> TaxTransBills(string sql)
        {
            
            return TaxTransBills(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<TaxTransBills> TaxTransBills_X(string sql)
        {
            
            return TaxTransBills(Utils.W(sql)); 
        }
        /// <summary>
        /// Maps bill rows. Bills carry invoice data instead of account links but keep the shared
        /// audit block.
        /// </summary>
        public static List<TaxTransBills> TaxTransBills(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<TaxTransBills> L = new List<TaxTransBills>();
                while (rdr.Read())
                {
                    TaxTransBills row = new TaxTransBills();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.TaxTransPayeeFK = Utils.GetDBInt32(rdr[ErpIO.Str(71946)], 0);
                    row.CustomerEmailFK = Utils.GetDBInt32(rdr[ErpIO.Str(33314)], 0);
                    // The invoice date uses the nullable reader, so rows without a date still map.
                    row.InvoiceDate = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(73048)]);
                    // The amount uses the nullable decimal reader with 0 as the default.
                    row.InvoiceAmount = Utils.GetDBDecimalNull(rdr[ErpIO.Str(73071)], 0);
                    row.InvoiceRef = Utils.GetDBString(rdr[ErpIO.Str(73098)], "");
                    row.Notes = Utils.GetDBString(rdr[ErpIO.Str(29674)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<TaxTransBillsPayments>> TaxTransBillsPayments(string sql)
        {
            
            return TaxTransBillsPayments(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<TaxTransBillsPayments> TaxTransBillsPayments_X(string sql)
        {
            
            return TaxTransBillsPayments(Utils.W(sql)); 
        }
        /// <summary>
        /// Maps payments made against bills. TaxTransBillsFK (key 73119) links each payment back to
        /// its bill.
        /// </summary>
        public static List<TaxTransBillsPayments> TaxTransBillsPayments(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<TaxTransBillsPayments> L = new List<TaxTransBillsPayments>();
                while (rdr.Read())
                {
                    TaxTransBillsPayments row = new TaxTransBillsPayments();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.TaxTransBillsFK = Utils.GetDBInt32(rdr[ErpIO.Str(73119)], 0);
                    // Payer and payee account numbers are read as decimals here. The deposit
                    // mapper reads key 72388 as text, so the two types differ for the same column.
                    row.PayerNuban = Utils.GetDBDecimalNull(rdr[ErpIO.Str(72388)], 0);
                    row.PayeeNuban = Utils.GetDBDecimalNull(rdr[ErpIO.Str(72409)], 0);
                    row.AmountPaid = Utils.GetDBDecimalNull(rdr[ErpIO.Str(73150)], 0);
                    row.DatePaid = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(45920)]);
                    row.PmtRef = Utils.GetDBString(rdr[ErpIO.Str(73171)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<TaxTransDeductions>> TaxTransDeductions(string sql)
        {
            
            return TaxTransDeductions(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<TaxTransDeductions> TaxTransDeductions_X(string sql)
        {
            
            return TaxTransDeductions(Utils.W(sql)); 
        }
        /// <summary>
        /// Maps deductions. Each one links to a deposit (key 73184), tax details (key 73219) and a
        /// tax account (key 73260).
        /// </summary>
        public static List<TaxTransDeductions> TaxTransDeductions(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                List<TaxTransDeductions> L = new List<TaxTransDeductions>();
                while (rdr.Read())
                {
                    TaxTransDeductions row = new TaxTransDeductions();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.TaxTransDepositFK = Utils.GetDBInt32(rdr[ErpIO.Str(73184)], 0);
                    row.TaxTransTaxDetailsFK = Utils.GetDBInt32(rdr[ErpIO.Str(73219)], 0);
                    // TaxAmount is read with the non-nullable decimal reader, unlike the nullable
                    // amounts on bills and payments.
                    row.TaxAmount = Utils.GetDBDecimal(rdr[ErpIO.Str(63777)], 0);
                    row.TaxTransTaxNubanFK = Utils.GetDBInt32(rdr[ErpIO.Str(73260)], 0);
                    row.DatePosted = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(73297)]);
                    // BankUniqueTransRef uses key 73318, the same key the deposit mapper uses for
                    // its own BankUniqueTransRef.
                    row.BankUniqueTransRef = Utils.GetDBString(rdr[ErpIO.Str(73318)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<TaxTransDeposit>> TaxTransDeposit(string sql)
        {
            
            return TaxTransDeposit(await Server.OpenReader(sql)); 
        }
        #endif
        public static List<TaxTransDeposit> TaxTransDeposit_X(string sql)
        {
            
            return TaxTransDeposit(Utils.W(sql)); 
        }
        /// <summary>
        /// Maps deposits received under the shared null, empty-list and disposal rules.
        /// </summary>
        public static List<TaxTransDeposit> TaxTransDeposit(SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) { return null; }
                List<TaxTransDeposit> L = new List<TaxTransDeposit>();
                while (rdr.Read())
                {
                    TaxTransDeposit row = new TaxTransDeposit();
                    row.EntryID = Utils.GetDBInt32(rdr[ErpIO.Str(29234)], 0);
                    row.TaxTransPayeeNubanFK = Utils.GetDBInt32(rdr[ErpIO.Str(73355)], 0);
                    row.BankUniqueTransRef = Utils.GetDBString(rdr[ErpIO.Str(73318)], "");
                    // AmountReceived uses the non-nullable decimal reader.
                    row.AmountReceived = Utils.GetDBDecimal(rdr[ErpIO.Str(73396)], 0);
                    // DateReceived is read with the non-nullable date reader and no default
                    // argument, unlike the other dates in this file.
                    row.DateReceived = Utils.GetDBDateTime(rdr[ErpIO.Str(73425)]);
                    // PayerNuban is read as a string here, while the payments mapper reads the
                    // same key as a decimal.
                    row.PayerNuban = Utils.GetDBString(rdr[ErpIO.Str(72388)], "");
                
                    row.CreatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29451)]);
                    row.CreatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29470)]);
                    row.UpdatedBy = Utils.GetDBInt32Null(rdr[ErpIO.Str(29489)]);
                    row.UpdatedOn = Utils.GetDBDateTimeNull(rdr[ErpIO.Str(29508)]);
                    row.IsDeleted = Utils.GetDBBool(rdr[ErpIO.Str(29527)], false);
                    row.SysRowVersion = Utils.GetDBInt64(rdr[ErpIO.Str(29546)], 0);
                    row.SysRef = Utils.GetDBString(rdr[ErpIO.Str(29573)], "");
                
                    L.Add(row);
                }
                return L;
            }
        }
        /// <summary>
        /// Async loader for EngineType. It follows the same pattern as the loaders above and hands
        /// the awaited reader to the overload that takes a SqlDataReader.
        /// </summary>
        #if REPEAT // built in DTO.Vessel-TaxTransDeposit.cs
        public static async Task<List<EngineType>> EngineType(string sql)
        {
            
            return EngineType(await Server.OpenReader(sql)); 
        }
        #endif
        /// <summary>
        /// Synchronous EngineType loader that reads through Utils.W.
        /// </summary>
        public static List<EngineType> EngineType_X(string sql)
        {
            
            return EngineType(Utils.W(sql)); 
        }

    }

}
