using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using A = ErpWeb.Services.BO.TableColumns;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
#region BilledVehicleItemSchedule
        /// <summary>
        /// Maps every row of the reader into a record and disposes the reader when done, so a
        /// caller cannot read from it afterwards. Returns null only when the reader itself is null;
        /// a query that returns no rows gives an empty list.
        /// </summary>
        public static List<BilledVehicleItemSchedule> BilledVehicleItemSchedule(SqlDataReader rdr) { 
            // A using block accepts a null resource and simply skips Dispose, so the null check
            // can sit inside it without error.
            using(rdr){ if(rdr==null) return null;
                List<BilledVehicleItemSchedule> s = new List<BilledVehicleItemSchedule>();
                while(rdr.Read()){ 
                    var ba=new BilledVehicleItemSchedule();
                    // Columns are looked up by name, so the order of columns in the SELECT does
                    // not matter. Every named column must be present in the result, because the
                    // SqlDataReader indexer throws IndexOutOfRangeException for an unknown name.
                    ba.EntryID = Utils.GetDBInt32(rdr[A.BilledVehicleItemSchedule.EntryID], 0);
                    ba.BilledVehicleFK = Utils.GetDBInt32(rdr[A.BilledVehicleItemSchedule.BilledVehicleFK], 0);
                    ba.BilledVehicleItemFK = Utils.GetDBInt32(rdr[A.BilledVehicleItemSchedule.BilledVehicleItemFK], 0);
                    ba.Amount = Utils.GetDBDecimalNull(rdr[A.BilledVehicleItemSchedule.Amount], 0);
                    // The year is read as a 16-bit value while the month is read as a 32-bit
                    // value. A change to either column type must match the helper used here.
                    ba.BillYear = Utils.GetDBInt16(rdr[A.BilledVehicleItemSchedule.BillYear], 0);
                    ba.BillMonth = Utils.GetDBInt32(rdr[A.BilledVehicleItemSchedule.BillMonth], 0);
                    // Foreign keys that may be absent use the nullable helpers. Required keys use
                    // the non-nullable helpers with 0 as the default passed in.
                    ba.PostingChartFK = Utils.GetDBInt32Null(rdr[A.BilledVehicleItemSchedule.PostingChartFK]);
                    ba.Notes = Utils.GetDBString(rdr[A.BilledVehicleItemSchedule.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.BilledVehicleItemSchedule.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.BilledVehicleItemSchedule.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.BilledVehicleItemSchedule.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.BilledVehicleItemSchedule.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.BilledVehicleItemSchedule.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.BilledVehicleItemSchedule.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.BilledVehicleItemSchedule.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }

#endregion
        /// <summary>
        /// Runs the blocking call to Utils.W on a thread-pool thread so the awaiting request thread
        /// is not held while the query runs. The rows are still mapped synchronously after the
        /// await resumes.
        /// </summary>
        public async static Task<List<DesktopIdle>> DesktopIdle(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return DesktopIdle(rdr);
        }

        /// <summary>
        /// Synchronous twin of the async method. It blocks the calling thread for the whole query
        /// and mapping.
        /// </summary>
        public static List<DesktopIdle> DesktopIdle_X(string sql) {
            return DesktopIdle(Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the other reader overloads: null reader gives null, no rows give an
        /// empty list, and the reader is always disposed on return.
        /// </summary>
        public static List<DesktopIdle> DesktopIdle(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<DesktopIdle> s = new List<DesktopIdle>();
                while(rdr.Read()){ 
                    var ba=new DesktopIdle();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.DesktopIdle.EntryID], 0);
                    ba.UserDataDesktopFK = Utils.GetDBInt32(rdr[A.DesktopIdle.UserDataDesktopFK], 0);
                    // The start time uses the non-nullable date helper, while the stop time may be
                    // null.
                    ba.IdleTimeStarted = Utils.GetDBDateTime(rdr[A.DesktopIdle.IdleTimeStarted]);
                    ba.IdleTimeStopped = Utils.GetDBDateTimeNull(rdr[A.DesktopIdle.IdleTimeStopped]);
                    ba.Notes = Utils.GetDBString(rdr[A.DesktopIdle.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.DesktopIdle.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.DesktopIdle.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.DesktopIdle.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.DesktopIdle.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.DesktopIdle.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.DesktopIdle.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.DesktopIdle.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Same pattern as DesktopIdle: Utils.W is offloaded to the thread pool, then the reader
        /// overload below does the mapping.
        /// </summary>
        public async static Task<List<UserDataDesktop>> UserDataDesktop(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return UserDataDesktop(rdr);
        }

        public static List<UserDataDesktop> UserDataDesktop_X(string sql) {
            return UserDataDesktop(Utils.W(sql));
        }

        /// <summary>
        /// Maps desktop rows. The reader is consumed and disposed here, so it must not be shared
        /// with another mapper.
        /// </summary>
        public static List<UserDataDesktop> UserDataDesktop(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<UserDataDesktop> s = new List<UserDataDesktop>();
                while(rdr.Read()){ 
                    var ba=new UserDataDesktop();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.UserDataDesktop.EntryID], 0);
                    ba.UserDataFK = Utils.GetDBInt32(rdr[A.UserDataDesktop.UserDataFK], 0);
                    ba.SystemID = Utils.GetDBString(rdr[A.UserDataDesktop.SystemID], "");
                    ba.Notes = Utils.GetDBString(rdr[A.UserDataDesktop.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.UserDataDesktop.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.UserDataDesktop.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.UserDataDesktop.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.UserDataDesktop.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.UserDataDesktop.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.UserDataDesktop.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.UserDataDesktop.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the query to the thread pool, then maps the rows through the reader overload.
        /// </summary>
        public async static Task<List<BillItemTax>> BillItemTax(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return BillItemTax(rdr);
        }

        public static List<BillItemTax> BillItemTax_X(string sql) {
            return BillItemTax(Utils.W(sql));
        }

        /// <summary>
        /// Maps tax rows for bill items. TaxRate goes through the nullable decimal helper with 0 as
        /// its default argument.
        /// </summary>
        public static List<BillItemTax> BillItemTax(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<BillItemTax> s = new List<BillItemTax>();
                while(rdr.Read()){ 
                    var ba=new BillItemTax();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.BillItemTax.EntryID], 0);
                    ba.BillItemFK = Utils.GetDBInt32(rdr[A.BillItemTax.BillItemFK], 0);
                    ba.TaxTypeFK = Utils.GetDBInt32(rdr[A.BillItemTax.TaxTypeFK], 0);
                    ba.TaxRate = Utils.GetDBDecimalNull(rdr[A.BillItemTax.TaxRate], 0);
                    ba.PostingChartFK = Utils.GetDBInt32Null(rdr[A.BillItemTax.PostingChartFK]);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.BillItemTax.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.BillItemTax.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.BillItemTax.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.BillItemTax.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.BillItemTax.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.BillItemTax.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.BillItemTax.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the bank transaction query, then maps it through the reader overload.
        /// </summary>
        public async static Task<List<BankTransactionDownload>> BankTransactionDownload(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return BankTransactionDownload(rdr);
        }

        public static List<BankTransactionDownload> BankTransactionDownload_X(string sql) {
            return BankTransactionDownload(Utils.W(sql));
        }

        /// <summary>
        /// Maps downloaded bank rows. The debit and credit amounts and balances each go through the
        /// nullable decimal helper with 0 as the default argument.
        /// </summary>
        public static List<BankTransactionDownload> BankTransactionDownload(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<BankTransactionDownload> s = new List<BankTransactionDownload>();
                while(rdr.Read()){ 
                    var ba=new BankTransactionDownload();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.BankTransactionDownload.EntryID], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[A.BankTransactionDownload.CustomerBankAccountFK], 0);
                    // TransDate uses the non-nullable date helper, while ValueDate and
                    // DownloadDate may be null.
                    ba.TransDate = Utils.GetDBDateTime(rdr[A.BankTransactionDownload.TransDate]);
                    ba.ValueDate = Utils.GetDBDateTimeNull(rdr[A.BankTransactionDownload.ValueDate]);
                    ba.DebitAmount = Utils.GetDBDecimalNull(rdr[A.BankTransactionDownload.DebitAmount], 0);
                    ba.CreditAmount = Utils.GetDBDecimalNull(rdr[A.BankTransactionDownload.CreditAmount], 0);
                    ba.DebitBalance = Utils.GetDBDecimalNull(rdr[A.BankTransactionDownload.DebitBalance], 0);
                    ba.CreditBalance = Utils.GetDBDecimalNull(rdr[A.BankTransactionDownload.CreditBalance], 0);
                    ba.BankNarration = Utils.GetDBString(rdr[A.BankTransactionDownload.BankNarration], "");
                    ba.DownloadDate = Utils.GetDBDateTimeNull(rdr[A.BankTransactionDownload.DownloadDate]);
                    ba.Notes = Utils.GetDBString(rdr[A.BankTransactionDownload.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.BankTransactionDownload.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.BankTransactionDownload.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.BankTransactionDownload.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.BankTransactionDownload.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.BankTransactionDownload.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.BankTransactionDownload.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.BankTransactionDownload.SysRef], "");
                    // These last three columns are read after SysRef. Since lookup is by name,
                    // their position in the query does not matter.
                    ba.TransReference = Utils.GetDBString(rdr[A.BankTransactionDownload.TransReference], "");
                    ba.BankUniqueID = Utils.GetDBString(rdr[A.BankTransactionDownload.BankUniqueID], "");
                    ba.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[A.BankTransactionDownload.TransPartyBankAccountFK]);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the goods issuance query, then maps it through the reader overload.
        /// </summary>
        public async static Task<List<GoodsIssuance>> GoodsIssuance(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsIssuance(rdr);
        }

        public static List<GoodsIssuance> GoodsIssuance_X(string sql) {
            return GoodsIssuance(Utils.W(sql));
        }

        /// <summary>
        /// Maps goods issuance rows, including pricing fields and the three separate posting chart
        /// keys for cost, markup and discount.
        /// </summary>
        public static List<GoodsIssuance> GoodsIssuance(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsIssuance> s = new List<GoodsIssuance>();
                while(rdr.Read()){ 
                    var ba=new GoodsIssuance();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.GoodsIssuance.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[A.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.IssuanceDate = Utils.GetDBDateTime(rdr[A.GoodsIssuance.IssuanceDate]);
                    // The quantity is a 32-bit integer with 0 as the default argument, while
                    // IssuanceCount further down is a nullable 16-bit value.
                    ba.QuantityIssued = Utils.GetDBInt32(rdr[A.GoodsIssuance.QuantityIssued], 0);
                    ba.PercentMarkup = Utils.GetDBDecimalNull(rdr[A.GoodsIssuance.PercentMarkup], 0);
                    ba.PercentDiscount = Utils.GetDBDecimalNull(rdr[A.GoodsIssuance.PercentDiscount], 0);
                    ba.FixedPrice = Utils.GetDBDecimalNull(rdr[A.GoodsIssuance.FixedPrice], 0);
                    // The authorisation key, IssuedTo and IssuedBy use the non-nullable integer
                    // helper. JobFK and the posting chart keys may be null.
                    ba.GoodsIssuanceAuthorisationFK = Utils.GetDBInt32(rdr[A.GoodsIssuance.GoodsIssuanceAuthorisationFK], 0);
                    ba.IssuedTo = Utils.GetDBInt32(rdr[A.GoodsIssuance.IssuedTo], 0);
                    ba.IssuedBy = Utils.GetDBInt32(rdr[A.GoodsIssuance.IssuedBy], 0);
                    ba.ExpectedReturnDate = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuance.ExpectedReturnDate]);
                    ba.JobFK = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.JobFK]);
                    ba.PostingChartCostFK = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.PostingChartCostFK]);
                    ba.PostingChartMarkupFK = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.PostingChartMarkupFK]);
                    ba.PostingChartDiscountFK = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.PostingChartDiscountFK]);
                    ba.Notes = Utils.GetDBString(rdr[A.GoodsIssuance.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuance.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuance.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuance.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.GoodsIssuance.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.GoodsIssuance.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.GoodsIssuance.SysRef], "");
                    ba.IssuanceRef = Utils.GetDBString(rdr[A.GoodsIssuance.IssuanceRef], "");
                    ba.IssuanceCount = Utils.GetDBInt16Null(rdr[A.GoodsIssuance.IssuanceCount]);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the authorisation query, then maps it through the reader overload.
        /// </summary>
        public async static Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsIssuanceAuthorisation(rdr);
        }

        public static List<GoodsIssuanceAuthorisation> GoodsIssuanceAuthorisation_X(string sql) {
            return GoodsIssuanceAuthorisation(Utils.W(sql));
        }

        /// <summary>
        /// Maps authorisation rows. AuthorisedTo is non-nullable, while AuthorisedBy and ApprovedBy
        /// may be null.
        /// </summary>
        public static List<GoodsIssuanceAuthorisation> GoodsIssuanceAuthorisation(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsIssuanceAuthorisation> s = new List<GoodsIssuanceAuthorisation>();
                while(rdr.Read()){ 
                    var ba=new GoodsIssuanceAuthorisation();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.GoodsIssuance.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[A.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.AuthorisationDate = Utils.GetDBDateTime(rdr[A.GoodsIssuanceAuthorisation.AuthorisationDate]);
                    ba.ExpectedReturnDate = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuance.ExpectedReturnDate]);
                    ba.QuantityAuthorised = Utils.GetDBInt32(rdr[A.GoodsIssuanceAuthorisation.QuantityAuthorised], 0);
                    ba.AuthorisedTo = Utils.GetDBInt32(rdr[A.GoodsIssuanceAuthorisation.AuthorisedTo], 0);
                    ba.AuthorisedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuanceAuthorisation.AuthorisedBy]);
                    ba.ApprovedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuanceAuthorisation.ApprovedBy]);
                    ba.Notes = Utils.GetDBString(rdr[A.GoodsIssuanceAuthorisation.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuanceAuthorisation.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuanceAuthorisation.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.GoodsIssuanceAuthorisation.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsIssuanceAuthorisation.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.GoodsIssuanceAuthorisation.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.GoodsIssuanceAuthorisation.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.GoodsIssuanceAuthorisation.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the attachment query, then maps it through the reader overload.
        /// </summary>
        public async static Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachment(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsReceivedNotesAttachment(rdr);
        }

        public static List<GoodsReceivedNotesAttachment> GoodsReceivedNotesAttachment_X(string sql) {
            return GoodsReceivedNotesAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment rows. FileSize and AttachmentType may be null, and Filename and MimeType
        /// pass an empty string as their default argument.
        /// </summary>
        public static List<GoodsReceivedNotesAttachment> GoodsReceivedNotesAttachment(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsReceivedNotesAttachment> s = new List<GoodsReceivedNotesAttachment>();
                while(rdr.Read()){ 
                    var ba=new GoodsReceivedNotesAttachment();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.GoodsReceivedNotesAttachment.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[A.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.Filename = Utils.GetDBString(rdr[A.GoodsReceivedNotesAttachment.Filename], "");
                    ba.FileSize = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachment.FileSize]);
                    ba.MimeType = Utils.GetDBString(rdr[A.GoodsReceivedNotesAttachment.MimeType], "");
                    ba.Notes = Utils.GetDBString(rdr[A.GoodsReceivedNotesAttachment.Notes], "");
                    ba.AttachmentType = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachment.AttachmentType]);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachment.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsReceivedNotesAttachment.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachment.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsReceivedNotesAttachment.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.GoodsReceivedNotesAttachment.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.GoodsReceivedNotesAttachment.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[A.GoodsReceivedNotesAttachment.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the attachment type query, then maps it through the reader overload.
        /// </summary>
        public async static Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsReceivedNotesAttachmentType(rdr);
        }

        public static List<GoodsReceivedNotesAttachmentType> GoodsReceivedNotesAttachmentType_X(string sql) {
            return GoodsReceivedNotesAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps attachment type rows. This record has no SysRef column, unlike the other mappers.
        /// </summary>
        public static List<GoodsReceivedNotesAttachmentType> GoodsReceivedNotesAttachmentType(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsReceivedNotesAttachmentType> s = new List<GoodsReceivedNotesAttachmentType>();
                while(rdr.Read()){ 
                    var ba=new GoodsReceivedNotesAttachmentType();
                    ba.EntryID = Utils.GetDBInt32(rdr[A.GoodsReceivedNotesAttachmentType.EntryID], 0);
                    ba.GoodsReceivedNotesAttachmentTypeName = Utils.GetDBString(rdr[A.GoodsReceivedNotesAttachmentType.GoodsReceivedNotesAttachmentTypeName], "");
                    // IsRequired passes false as its default argument, the same as IsDeleted.
                    ba.IsRequired = Utils.GetDBBool(rdr[A.GoodsReceivedNotesAttachmentType.IsRequired], false);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachmentType.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsReceivedNotesAttachmentType.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[A.GoodsReceivedNotesAttachmentType.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[A.GoodsReceivedNotesAttachmentType.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[A.GoodsReceivedNotesAttachmentType.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[A.GoodsReceivedNotesAttachmentType.SysRowVersion], 0);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Offloads the query to the thread pool and passes the reader to the Mru reader overload.
        /// </summary>
        public async static Task<List<Mru>> Mru(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return Mru(rdr);
        }

        /// <summary>
        /// Synchronous twin of the async Mru method.
        /// </summary>
        public static List<Mru> Mru_X(string sql) {
            return Mru(Utils.W(sql));
        }
    }
}
