using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // 任意1 - NoncorporateDrivingLicenseAttachment
    public static partial class DTO {      
        /// <summary>
        /// Async loader: awaits the reader from the query and hands it to the reader overload,
        /// which owns and disposes it.
        /// </summary>
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachment>> NoncorporateDrivingLicenseAttachment(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return NoncorporateDrivingLicenseAttachment(rdr);
        }
        #endif

        /// <summary>
        /// Synchronous counterpart of the async loader; it takes its reader from Utils.W and maps
        /// it through the same reader overload, so both paths produce the same records.
        /// </summary>
        public static List<NoncorporateDrivingLicenseAttachment> NoncorporateDrivingLicenseAttachment_X(string sql) {
            return NoncorporateDrivingLicenseAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps every row of the reader into a record, using defaults (0, "" or false) for
        /// non-nullable columns and null for nullable ones.
        /// </summary>
        public static List<NoncorporateDrivingLicenseAttachment> NoncorporateDrivingLicenseAttachment(SqlDataReader rdr) {
            // The using block disposes the reader even when this method returns null or a column
            // read throws, so callers must not reuse the reader after passing it in.
            using (rdr) { 
                // Disposing a null reader at the end of the using block is allowed by C#, so this
                // check can sit inside the block; a null reader yields a null list, not an empty
                // one.
                if (rdr == null)
                    return null;     

                // A query that returns no rows gives an empty list, which lets callers tell "no
                // rows" apart from the null returned for a missing reader.
                var entries = new List<NoncorporateDrivingLicenseAttachment>();     
                
                // Only the first result set is read; any further result sets from the same query
                // are ignored.
                while (rdr.Read()) {
                    // Each column is read by name, so the query must select every column listed
                    // here; a missing column makes the indexer throw and aborts the whole load.
                    var entry = new NoncorporateDrivingLicenseAttachment {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
NoncorporateDrivingLicenseFK = Utils.GetDBInt32(rdr["NoncorporateDrivingLicenseFK"], 0),
Filename = Utils.GetDBString(rdr["Filename"], ""),
FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType = Utils.GetDBString(rdr["MimeType"], ""),
Notes = Utils.GetDBString(rdr["Notes"], ""),
AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - NoncorporateDrivingLicenseAttachmentType
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<NoncorporateDrivingLicenseAttachmentType>> NoncorporateDrivingLicenseAttachmentType(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return NoncorporateDrivingLicenseAttachmentType(rdr);
        }
        #endif

        public static List<NoncorporateDrivingLicenseAttachmentType> NoncorporateDrivingLicenseAttachmentType_X(string sql) {
            return NoncorporateDrivingLicenseAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Same ownership rule as the other reader overloads: this method disposes the reader it is
        /// given.
        /// </summary>
        public static List<NoncorporateDrivingLicenseAttachmentType> NoncorporateDrivingLicenseAttachmentType(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<NoncorporateDrivingLicenseAttachmentType>();     
                
                while (rdr.Read()) {
                    // The query must select all nine columns read here, including IsRequired, or
                    // the indexer throws.
                    var entry = new NoncorporateDrivingLicenseAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
NoncorporateDrivingLicenseAttachmentTypeName = Utils.GetDBString(rdr["NoncorporateDrivingLicenseAttachmentTypeName"], ""),
IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - NoncorporatePassport
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<NoncorporatePassport>> NoncorporatePassport(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return NoncorporatePassport(rdr);
        }
        #endif

        public static List<NoncorporatePassport> NoncorporatePassport_X(string sql) {
            return NoncorporatePassport(Utils.W(sql));
        }

        /// <summary>
        /// The reader is disposed here whether mapping succeeds or not; null in gives null out, no
        /// rows gives an empty list.
        /// </summary>
        public static List<NoncorporatePassport> NoncorporatePassport(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<NoncorporatePassport>();     
                
                while (rdr.Read()) {
                    // DateIssued and ExpiryDate are read without a default, unlike the nullable
                    // dates below, so the query is expected to return values for them.
                    var entry = new NoncorporatePassport {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
NoncorporateFK = Utils.GetDBInt32(rdr["NoncorporateFK"], 0),
AddressCountryFK = Utils.GetDBInt32(rdr["AddressCountryFK"], 0),
PassportNumber = Utils.GetDBString(rdr["PassportNumber"], ""),
DateIssued = Utils.GetDBDateTime(rdr["DateIssued"]),
ExpiryDate = Utils.GetDBDateTime(rdr["ExpiryDate"]),
DateCancelled = Utils.GetDBDateTimeNull(rdr["DateCancelled"]),
DateVerified = Utils.GetDBDateTimeNull(rdr["DateVerified"]),
VerifiedBy = Utils.GetDBInt32Null(rdr["VerifiedBy"]),
Notes = Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - NoncorporatePassportAttachment
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<NoncorporatePassportAttachment>> NoncorporatePassportAttachment(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return NoncorporatePassportAttachment(rdr);
        }
        #endif

        public static List<NoncorporatePassportAttachment> NoncorporatePassportAttachment_X(string sql) {
            return NoncorporatePassportAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Same mapping as the driving licence attachment, with NoncorporatePassportFK as the
        /// parent key.
        /// </summary>
        public static List<NoncorporatePassportAttachment> NoncorporatePassportAttachment(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<NoncorporatePassportAttachment>();     
                
                while (rdr.Read()) {
                    var entry = new NoncorporatePassportAttachment {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
NoncorporatePassportFK = Utils.GetDBInt32(rdr["NoncorporatePassportFK"], 0),
Filename = Utils.GetDBString(rdr["Filename"], ""),
FileSize = Utils.GetDBInt32Null(rdr["FileSize"]),
MimeType = Utils.GetDBString(rdr["MimeType"], ""),
Notes = Utils.GetDBString(rdr["Notes"], ""),
AttachmentType = Utils.GetDBInt32Null(rdr["AttachmentType"]),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - NoncorporatePassportAttachmentType
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<NoncorporatePassportAttachmentType>> NoncorporatePassportAttachmentType(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return NoncorporatePassportAttachmentType(rdr);
        }
        #endif

        public static List<NoncorporatePassportAttachmentType> NoncorporatePassportAttachmentType_X(string sql) {
            return NoncorporatePassportAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Disposes the reader it is given; null in gives null out.
        /// </summary>
        public static List<NoncorporatePassportAttachmentType> NoncorporatePassportAttachmentType(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<NoncorporatePassportAttachmentType>();     
                
                while (rdr.Read()) {
                    var entry = new NoncorporatePassportAttachmentType {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
NoncorporatePassportAttachmentTypeName = Utils.GetDBString(rdr["NoncorporatePassportAttachmentTypeName"], ""),
IsRequired = Utils.GetDBBool(rdr["IsRequired"], false),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0)

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - PrepaidParkingRecharge
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<PrepaidParkingRecharge>> PrepaidParkingRecharge(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return PrepaidParkingRecharge(rdr);
        }
        #endif

        public static List<PrepaidParkingRecharge> PrepaidParkingRecharge_X(string sql) {
            return PrepaidParkingRecharge(Utils.W(sql));
        }

        /// <summary>
        /// Maps recharge rows; the reader is disposed on every exit path.
        /// </summary>
        public static List<PrepaidParkingRecharge> PrepaidParkingRecharge(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<PrepaidParkingRecharge>();     
                
                while (rdr.Read()) {
                    // RechargeAmount falls back to 0 when the column is NULL, so a zero amount
                    // cannot be told apart from a missing one.
                    var entry = new PrepaidParkingRecharge {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
PrepaidParkingFK = Utils.GetDBInt32(rdr["PrepaidParkingFK"], 0),
RechargeAmount = Utils.GetDBDecimal(rdr["RechargeAmount"], 0),
BillDetailsFK = Utils.GetDBInt32(rdr["BillDetailsFK"], 0),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - VatCollection
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<VatCollection>> VatCollection(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return VatCollection(rdr);
        }
        #endif

        public static List<VatCollection> VatCollection_X(string sql) {
            return VatCollection(Utils.W(sql));
        }

        /// <summary>
        /// Maps VAT collection rows; null in gives null out, no rows gives an empty list.
        /// </summary>
        public static List<VatCollection> VatCollection(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<VatCollection>();     
                
                while (rdr.Read()) {
                    // TransactionAmount is read as a nullable decimal but is also passed a default
                    // of 0; VatRemittanceFK stays null for a collection that is not linked to a
                    // remittance.
                    var entry = new VatCollection {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
CollectedBy = Utils.GetDBInt32(rdr["CollectedBy"], 0),
CollectedFrom = Utils.GetDBInt32(rdr["CollectedFrom"], 0),
DateCollected = Utils.GetDBDateTime(rdr["DateCollected"]),
TransCount = Utils.GetDBInt32Null(rdr["TransCount"]),
CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
VatAmount = Utils.GetDBDecimal(rdr["VatAmount"], 0),
PrincipalAmount = Utils.GetDBDecimal(rdr["PrincipalAmount"], 0),
TransactionAmount = Utils.GetDBDecimalNull(rdr["TransactionAmount"], 0),
TransactionSourceFK = Utils.GetDBInt32(rdr["TransactionSourceFK"], 0),
VatRemittanceFK = Utils.GetDBInt32Null(rdr["VatRemittanceFK"]),
Notes = Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - VatRemittance
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<VatRemittance>> VatRemittance(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return VatRemittance(rdr);
        }
        #endif

        public static List<VatRemittance> VatRemittance_X(string sql) {
            return VatRemittance(Utils.W(sql));
        }

        /// <summary>
        /// Maps VAT remittance rows and disposes the reader when done.
        /// </summary>
        public static List<VatRemittance> VatRemittance(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<VatRemittance>();     
                
                while (rdr.Read()) {
                    // VatFilingFK comes last and is nullable, so a remittance not tied to a filing
                    // keeps null rather than 0.
                    var entry = new VatRemittance {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
RemittanceRef = Utils.GetDBString(rdr["RemittanceRef"], ""),
VatAmountRemitted = Utils.GetDBDecimal(rdr["VatAmountRemitted"], 0),
DateRemitted = Utils.GetDBDateTime(rdr["DateRemitted"]),
CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
RemittedToFirsAccountFK = Utils.GetDBInt32(rdr["RemittedToFirsAccountFK"], 0),
Notes = Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], ""),
VatFilingFK = Utils.GetDBInt32Null(rdr["VatFilingFK"])

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - WhtCollection
    public static partial class DTO {      
        #if REPEAT // built in DTO.ChatBotIntro-WhtCollection.cs
        public async static System.Threading.Tasks.Task<List<WhtCollection>> WhtCollection(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return WhtCollection(rdr);
        }
        #endif

        public static List<WhtCollection> WhtCollection_X(string sql) {
            return WhtCollection(Utils.W(sql));
        }

        /// <summary>
        /// Maps withholding-tax collection rows; the reader is disposed on every exit path.
        /// </summary>
        public static List<WhtCollection> WhtCollection(SqlDataReader rdr) {
            using (rdr) { 
                if (rdr == null)
                    return null;     

                var entries = new List<WhtCollection>();     
                
                while (rdr.Read()) {
                    // Same shape as the VAT collection, with WhtAmount and WhtRemittanceFK in
                    // place of the VAT columns.
                    var entry = new WhtCollection {
                        EntryID = Utils.GetDBInt32(rdr["EntryID"], 0),
CollectedBy = Utils.GetDBInt32(rdr["CollectedBy"], 0),
CollectedFrom = Utils.GetDBInt32(rdr["CollectedFrom"], 0),
DateCollected = Utils.GetDBDateTime(rdr["DateCollected"]),
TransCount = Utils.GetDBInt32Null(rdr["TransCount"]),
CurrencyFK = Utils.GetDBInt32Null(rdr["CurrencyFK"]),
WhtAmount = Utils.GetDBDecimal(rdr["WhtAmount"], 0),
PrincipalAmount = Utils.GetDBDecimal(rdr["PrincipalAmount"], 0),
TransactionAmount = Utils.GetDBDecimalNull(rdr["TransactionAmount"], 0),
TransactionSourceFK = Utils.GetDBInt32(rdr["TransactionSourceFK"], 0),
WhtRemittanceFK = Utils.GetDBInt32Null(rdr["WhtRemittanceFK"]),
Notes = Utils.GetDBString(rdr["Notes"], ""),
CreatedBy = Utils.GetDBInt32Null(rdr["CreatedBy"]),
CreatedOn = Utils.GetDBDateTimeNull(rdr["CreatedOn"]),
UpdatedBy = Utils.GetDBInt32Null(rdr["UpdatedBy"]),
UpdatedOn = Utils.GetDBDateTimeNull(rdr["UpdatedOn"]),
IsDeleted = Utils.GetDBBool(rdr["IsDeleted"], false),
SysRowVersion = Utils.GetDBInt64(rdr["SysRowVersion"], 0),
SysRef = Utils.GetDBString(rdr["SysRef"], "")

                    };        

                    entries.Add(entry);
                }                

                return entries;
            }                        
        }
    } 

    // 任意1 - WhtRemittance
    public static partial class DTO {      
        /// <summary>
        /// Async loader for withholding-tax remittances; the reader overload it calls is declared
        /// in another part of this partial class.
        /// </summary>
        public async static System.Threading.Tasks.Task<List<WhtRemittance>> WhtRemittance(string sql) {
            SqlDataReader rdr = await Utils.V(sql);

            return WhtRemittance(rdr);
        }

        /// <summary>
        /// Synchronous counterpart that maps the reader from Utils.W through the same reader
        /// overload.
        /// </summary>
        public static List<WhtRemittance> WhtRemittance_X(string sql) {
            return WhtRemittance(Utils.W(sql));
        }
    }
}
