/*
 * Turns the rows of a SqlDataReader into lists of entity objects, one list type per table: billed
 * vehicle item schedules, desktop idle periods, user desktops, bill item taxes, bank transaction
 * downloads, goods issuances and their authorisations, and goods received note attachments and
 * attachment types. It also has entry points for Mru. Most types get three overloads that work
 * together. An async one gets a reader from Utils.W(sql) on a thread-pool task and then maps it, a
 * synchronous _X one does the same on the caller's thread, and a reader overload does the actual
 * row-to-object mapping. The reader overload owns the reader it is given and disposes it before
 * returning. Columns are looked up by the keys in TC, so each query must return every column its
 * mapper reads.
 */
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Collections.Generic;
using TC = ErpWeb.Services.BO.TableColumns;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
#region BilledVehicleItemSchedule
        /// <summary>
        /// Maps every remaining row of rdr into a BilledVehicleItemSchedule and returns them in
        /// reader order. A reader with no rows gives an empty list, but a null reader gives null,
        /// so callers have to handle both.
        /// </summary>
        public static List<BilledVehicleItemSchedule> BilledVehicleItemSchedule(SqlDataReader rdr) { 
            // The using block disposes the reader on every exit, including an exception thrown
            // partway through the loop. The reader therefore cannot be read again after this call
            // returns. A null reader is allowed by using and simply skips disposal.
            using(rdr){ if(rdr==null) return null;
                List<BilledVehicleItemSchedule> s = new List<BilledVehicleItemSchedule>();
                // Each pass of Read advances one row and the loop ends when it returns false. A
                // reader already moved past some rows yields only the rest; for example, after two
                // of five rows were read elsewhere, this returns three objects.
                while(rdr.Read()){ 
                    // A new object per row keeps every list entry independent, so changing one
                    // entry never affects another.
                    var ba=new BilledVehicleItemSchedule();
                    // The reader's indexer throws IndexOutOfRangeException if the result set lacks
                    // the column for a key. That exception aborts the whole mapping, and no
                    // partial list is returned.
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.BilledVehicleItemSchedule.EntryID], 0);
                    ba.BilledVehicleFK = Utils.GetDBInt32(rdr[TC.BilledVehicleItemSchedule.BilledVehicleFK], 0);
                    ba.BilledVehicleItemFK = Utils.GetDBInt32(rdr[TC.BilledVehicleItemSchedule.BilledVehicleItemFK], 0);
                    // Amount is read through the decimal Null helper with 0 as its second
                    // argument. PostingChartFK and the audit ids below use the Int32Null helper
                    // with no second argument.
                    ba.Amount = Utils.GetDBDecimalNull(rdr[TC.BilledVehicleItemSchedule.Amount], 0);
                    // BillYear is read with the Int16 helper while BillMonth uses Int32, so the
                    // two fields are filled through different integer widths.
                    ba.BillYear = Utils.GetDBInt16(rdr[TC.BilledVehicleItemSchedule.BillYear], 0);
                    ba.BillMonth = Utils.GetDBInt32(rdr[TC.BilledVehicleItemSchedule.BillMonth], 0);
                    ba.PostingChartFK = Utils.GetDBInt32Null(rdr[TC.BilledVehicleItemSchedule.PostingChartFK]);
                    ba.Notes = Utils.GetDBString(rdr[TC.BilledVehicleItemSchedule.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.BilledVehicleItemSchedule.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.BilledVehicleItemSchedule.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.BilledVehicleItemSchedule.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.BilledVehicleItemSchedule.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.BilledVehicleItemSchedule.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.BilledVehicleItemSchedule.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.BilledVehicleItemSchedule.SysRef], "");
                    s.Add(ba);
                }
                // The list is complete before the using block disposes the reader, so it stays
                // usable after the reader is closed.
                return s;
            }
        }

#endregion
        /// <summary>
        /// Runs Utils.W(sql) inside Task.Run so the calling thread is not held while that call
        /// returns, then maps the reader after the await. The row reads themselves run
        /// synchronously on the continuation, and an exception from Utils.W surfaces when the task
        /// is awaited.
        /// </summary>
        public async static Task<List<DesktopIdle>> DesktopIdle(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return DesktopIdle(rdr);
        }

        /// <summary>
        /// Synchronous twin of the async overload with the same result, but both Utils.W and the
        /// mapping run on the caller's thread. This avoids the Task.Run hop when the caller is
        /// already off the UI or request thread.
        /// </summary>
        public static List<DesktopIdle> DesktopIdle_X(string sql) {
            return DesktopIdle(Utils.W(sql));
        }

        /// <summary>
        /// Same contract as the schedule mapper: a null reader gives null, no rows give an empty
        /// list, and the reader is disposed on exit.
        /// </summary>
        public static List<DesktopIdle> DesktopIdle(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<DesktopIdle> s = new List<DesktopIdle>();
                while(rdr.Read()){ 
                    var ba=new DesktopIdle();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.DesktopIdle.EntryID], 0);
                    ba.UserDataDesktopFK = Utils.GetDBInt32(rdr[TC.DesktopIdle.UserDataDesktopFK], 0);
                    // IdleTimeStarted is read with the plain date helper, while IdleTimeStopped
                    // and the audit dates use the Null variant.
                    ba.IdleTimeStarted = Utils.GetDBDateTime(rdr[TC.DesktopIdle.IdleTimeStarted]);
                    ba.IdleTimeStopped = Utils.GetDBDateTimeNull(rdr[TC.DesktopIdle.IdleTimeStopped]);
                    ba.Notes = Utils.GetDBString(rdr[TC.DesktopIdle.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.DesktopIdle.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.DesktopIdle.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.DesktopIdle.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.DesktopIdle.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.DesktopIdle.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.DesktopIdle.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.DesktopIdle.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for UserDataDesktop rows; the reader returned by Utils.W goes straight to
        /// the reader overload below, which disposes it.
        /// </summary>
        public async static Task<List<UserDataDesktop>> UserDataDesktop(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return UserDataDesktop(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async UserDataDesktop overload.
        /// </summary>
        public static List<UserDataDesktop> UserDataDesktop_X(string sql) {
            return UserDataDesktop(Utils.W(sql));
        }

        /// <summary>
        /// Maps UserDataDesktop rows, with null in giving null out and the reader disposed when the
        /// block exits.
        /// </summary>
        public static List<UserDataDesktop> UserDataDesktop(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<UserDataDesktop> s = new List<UserDataDesktop>();
                while(rdr.Read()){ 
                    var ba=new UserDataDesktop();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.UserDataDesktop.EntryID], 0);
                    ba.UserDataFK = Utils.GetDBInt32(rdr[TC.UserDataDesktop.UserDataFK], 0);
                    // SystemID is read as a string with "" as its second argument, the same form
                    // used for Notes and SysRef.
                    ba.SystemID = Utils.GetDBString(rdr[TC.UserDataDesktop.SystemID], "");
                    ba.Notes = Utils.GetDBString(rdr[TC.UserDataDesktop.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.UserDataDesktop.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.UserDataDesktop.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.UserDataDesktop.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.UserDataDesktop.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.UserDataDesktop.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.UserDataDesktop.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.UserDataDesktop.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for BillItemTax rows, following the same Task.Run then map order as the
        /// other async overloads.
        /// </summary>
        public async static Task<List<BillItemTax>> BillItemTax(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return BillItemTax(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async BillItemTax overload.
        /// </summary>
        public static List<BillItemTax> BillItemTax_X(string sql) {
            return BillItemTax(Utils.W(sql));
        }

        /// <summary>
        /// Maps BillItemTax rows. Unlike most mappers in this class, it reads no Notes column, so a
        /// BillItemTax query does not have to return one.
        /// </summary>
        public static List<BillItemTax> BillItemTax(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<BillItemTax> s = new List<BillItemTax>();
                while(rdr.Read()){ 
                    var ba=new BillItemTax();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.BillItemTax.EntryID], 0);
                    ba.BillItemFK = Utils.GetDBInt32(rdr[TC.BillItemTax.BillItemFK], 0);
                    ba.TaxTypeFK = Utils.GetDBInt32(rdr[TC.BillItemTax.TaxTypeFK], 0);
                    // TaxRate goes through the decimal Null helper with 0, the same call form as
                    // the money amounts elsewhere in this class.
                    ba.TaxRate = Utils.GetDBDecimalNull(rdr[TC.BillItemTax.TaxRate], 0);
                    ba.PostingChartFK = Utils.GetDBInt32Null(rdr[TC.BillItemTax.PostingChartFK]);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.BillItemTax.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.BillItemTax.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.BillItemTax.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.BillItemTax.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.BillItemTax.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.BillItemTax.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.BillItemTax.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for BankTransactionDownload rows; the reader belongs to the mapper once it
        /// is passed on.
        /// </summary>
        public async static Task<List<BankTransactionDownload>> BankTransactionDownload(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return BankTransactionDownload(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async BankTransactionDownload overload.
        /// </summary>
        public static List<BankTransactionDownload> BankTransactionDownload_X(string sql) {
            return BankTransactionDownload(Utils.W(sql));
        }

        /// <summary>
        /// Maps BankTransactionDownload rows. It reads 21 columns per row, so the query must return
        /// all of them or the first missing one throws.
        /// </summary>
        public static List<BankTransactionDownload> BankTransactionDownload(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<BankTransactionDownload> s = new List<BankTransactionDownload>();
                while(rdr.Read()){ 
                    var ba=new BankTransactionDownload();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.BankTransactionDownload.EntryID], 0);
                    ba.CustomerBankAccountFK = Utils.GetDBInt32(rdr[TC.BankTransactionDownload.CustomerBankAccountFK], 0);
                    // TransDate uses the plain date helper, while ValueDate and DownloadDate use
                    // the Null variant.
                    ba.TransDate = Utils.GetDBDateTime(rdr[TC.BankTransactionDownload.TransDate]);
                    ba.ValueDate = Utils.GetDBDateTimeNull(rdr[TC.BankTransactionDownload.ValueDate]);
                    // All four money columns, the debit and credit amounts and balances, are read
                    // separately through the same decimal Null helper with 0. No value here is
                    // derived from another.
                    ba.DebitAmount = Utils.GetDBDecimalNull(rdr[TC.BankTransactionDownload.DebitAmount], 0);
                    ba.CreditAmount = Utils.GetDBDecimalNull(rdr[TC.BankTransactionDownload.CreditAmount], 0);
                    ba.DebitBalance = Utils.GetDBDecimalNull(rdr[TC.BankTransactionDownload.DebitBalance], 0);
                    ba.CreditBalance = Utils.GetDBDecimalNull(rdr[TC.BankTransactionDownload.CreditBalance], 0);
                    ba.BankNarration = Utils.GetDBString(rdr[TC.BankTransactionDownload.BankNarration], "");
                    ba.DownloadDate = Utils.GetDBDateTimeNull(rdr[TC.BankTransactionDownload.DownloadDate]);
                    ba.Notes = Utils.GetDBString(rdr[TC.BankTransactionDownload.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.BankTransactionDownload.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.BankTransactionDownload.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.BankTransactionDownload.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.BankTransactionDownload.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.BankTransactionDownload.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.BankTransactionDownload.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.BankTransactionDownload.SysRef], "");
                    // TransReference, BankUniqueID and TransPartyBankAccountFK are read after the
                    // audit columns. Their place in this list does not change which column each
                    // key reads.
                    ba.TransReference = Utils.GetDBString(rdr[TC.BankTransactionDownload.TransReference], "");
                    ba.BankUniqueID = Utils.GetDBString(rdr[TC.BankTransactionDownload.BankUniqueID], "");
                    ba.TransPartyBankAccountFK = Utils.GetDBInt32Null(rdr[TC.BankTransactionDownload.TransPartyBankAccountFK]);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for GoodsIssuance rows, following the same Task.Run then map order as the
        /// other async overloads.
        /// </summary>
        public async static Task<List<GoodsIssuance>> GoodsIssuance(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsIssuance(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async GoodsIssuance overload.
        /// </summary>
        public static List<GoodsIssuance> GoodsIssuance_X(string sql) {
            return GoodsIssuance(Utils.W(sql));
        }

        /// <summary>
        /// Maps GoodsIssuance rows. At 25 columns per row this is the widest mapper in the class,
        /// so its query has the most columns to keep in step with TC.
        /// </summary>
        public static List<GoodsIssuance> GoodsIssuance(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsIssuance> s = new List<GoodsIssuance>();
                while(rdr.Read()){ 
                    var ba=new GoodsIssuance();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.GoodsIssuance.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[TC.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.IssuanceDate = Utils.GetDBDateTime(rdr[TC.GoodsIssuance.IssuanceDate]);
                    // QuantityIssued is read with the Int32 helper and 0, the same call form as
                    // the foreign keys around it.
                    ba.QuantityIssued = Utils.GetDBInt32(rdr[TC.GoodsIssuance.QuantityIssued], 0);
                    // PercentMarkup, PercentDiscount and FixedPrice are each read as stored; this
                    // mapper computes no price from them.
                    ba.PercentMarkup = Utils.GetDBDecimalNull(rdr[TC.GoodsIssuance.PercentMarkup], 0);
                    ba.PercentDiscount = Utils.GetDBDecimalNull(rdr[TC.GoodsIssuance.PercentDiscount], 0);
                    ba.FixedPrice = Utils.GetDBDecimalNull(rdr[TC.GoodsIssuance.FixedPrice], 0);
                    ba.GoodsIssuanceAuthorisationFK = Utils.GetDBInt32(rdr[TC.GoodsIssuance.GoodsIssuanceAuthorisationFK], 0);
                    ba.IssuedTo = Utils.GetDBInt32(rdr[TC.GoodsIssuance.IssuedTo], 0);
                    ba.IssuedBy = Utils.GetDBInt32(rdr[TC.GoodsIssuance.IssuedBy], 0);
                    ba.ExpectedReturnDate = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuance.ExpectedReturnDate]);
                    // JobFK and the three posting-chart keys go through the Int32Null helper,
                    // unlike the Int32 reads with 0 used for GoodsReceivedNotesFK, IssuedTo and
                    // IssuedBy.
                    ba.JobFK = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.JobFK]);
                    ba.PostingChartCostFK = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.PostingChartCostFK]);
                    ba.PostingChartMarkupFK = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.PostingChartMarkupFK]);
                    ba.PostingChartDiscountFK = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.PostingChartDiscountFK]);
                    ba.Notes = Utils.GetDBString(rdr[TC.GoodsIssuance.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuance.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuance.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuance.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.GoodsIssuance.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.GoodsIssuance.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.GoodsIssuance.SysRef], "");
                    ba.IssuanceRef = Utils.GetDBString(rdr[TC.GoodsIssuance.IssuanceRef], "");
                    // IssuanceCount is the only Int16Null read in the class.
                    ba.IssuanceCount = Utils.GetDBInt16Null(rdr[TC.GoodsIssuance.IssuanceCount]);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for GoodsIssuanceAuthorisation rows, following the same Task.Run then map
        /// order as the other async overloads.
        /// </summary>
        public async static Task<List<GoodsIssuanceAuthorisation>> GoodsIssuanceAuthorisation(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsIssuanceAuthorisation(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async GoodsIssuanceAuthorisation overload.
        /// </summary>
        public static List<GoodsIssuanceAuthorisation> GoodsIssuanceAuthorisation_X(string sql) {
            return GoodsIssuanceAuthorisation(Utils.W(sql));
        }

        /// <summary>
        /// Maps GoodsIssuanceAuthorisation rows, reading 16 columns per row; a null reader gives
        /// null and an empty one gives an empty list.
        /// </summary>
        public static List<GoodsIssuanceAuthorisation> GoodsIssuanceAuthorisation(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsIssuanceAuthorisation> s = new List<GoodsIssuanceAuthorisation>();
                while(rdr.Read()){ 
                    var ba=new GoodsIssuanceAuthorisation();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.GoodsIssuance.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[TC.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.AuthorisationDate = Utils.GetDBDateTime(rdr[TC.GoodsIssuanceAuthorisation.AuthorisationDate]);
                    ba.ExpectedReturnDate = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuance.ExpectedReturnDate]);
                    ba.QuantityAuthorised = Utils.GetDBInt32(rdr[TC.GoodsIssuanceAuthorisation.QuantityAuthorised], 0);
                    ba.AuthorisedTo = Utils.GetDBInt32(rdr[TC.GoodsIssuanceAuthorisation.AuthorisedTo], 0);
                    // AuthorisedBy and ApprovedBy use the Int32Null helper, while AuthorisedTo
                    // above uses Int32 with 0.
                    ba.AuthorisedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuanceAuthorisation.AuthorisedBy]);
                    ba.ApprovedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuanceAuthorisation.ApprovedBy]);
                    ba.Notes = Utils.GetDBString(rdr[TC.GoodsIssuanceAuthorisation.Notes], "");
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuanceAuthorisation.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuanceAuthorisation.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsIssuanceAuthorisation.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsIssuanceAuthorisation.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.GoodsIssuanceAuthorisation.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.GoodsIssuanceAuthorisation.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.GoodsIssuanceAuthorisation.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for GoodsReceivedNotesAttachment rows; the reader is disposed by the mapper
        /// it is handed to.
        /// </summary>
        public async static Task<List<GoodsReceivedNotesAttachment>> GoodsReceivedNotesAttachment(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsReceivedNotesAttachment(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async GoodsReceivedNotesAttachment overload.
        /// </summary>
        public static List<GoodsReceivedNotesAttachment> GoodsReceivedNotesAttachment_X(string sql) {
            return GoodsReceivedNotesAttachment(Utils.W(sql));
        }

        /// <summary>
        /// Maps GoodsReceivedNotesAttachment rows. Only the attachment metadata columns are read,
        /// so the query does not need to return any file content column.
        /// </summary>
        public static List<GoodsReceivedNotesAttachment> GoodsReceivedNotesAttachment(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsReceivedNotesAttachment> s = new List<GoodsReceivedNotesAttachment>();
                while(rdr.Read()){ 
                    var ba=new GoodsReceivedNotesAttachment();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.GoodsReceivedNotesAttachment.EntryID], 0);
                    ba.GoodsReceivedNotesFK = Utils.GetDBInt32(rdr[TC.GoodsIssuance.GoodsReceivedNotesFK], 0);
                    ba.Filename = Utils.GetDBString(rdr[TC.GoodsReceivedNotesAttachment.Filename], "");
                    // FileSize and AttachmentType go through the Int32Null helper with no second
                    // argument.
                    ba.FileSize = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachment.FileSize]);
                    ba.MimeType = Utils.GetDBString(rdr[TC.GoodsReceivedNotesAttachment.MimeType], "");
                    ba.Notes = Utils.GetDBString(rdr[TC.GoodsReceivedNotesAttachment.Notes], "");
                    ba.AttachmentType = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachment.AttachmentType]);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachment.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsReceivedNotesAttachment.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachment.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsReceivedNotesAttachment.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.GoodsReceivedNotesAttachment.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.GoodsReceivedNotesAttachment.SysRowVersion], 0);
                    ba.SysRef = Utils.GetDBString(rdr[TC.GoodsReceivedNotesAttachment.SysRef], "");
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for GoodsReceivedNotesAttachmentType rows, following the same Task.Run then
        /// map order as the other async overloads.
        /// </summary>
        public async static Task<List<GoodsReceivedNotesAttachmentType>> GoodsReceivedNotesAttachmentType(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return GoodsReceivedNotesAttachmentType(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async GoodsReceivedNotesAttachmentType overload.
        /// </summary>
        public static List<GoodsReceivedNotesAttachmentType> GoodsReceivedNotesAttachmentType_X(string sql) {
            return GoodsReceivedNotesAttachmentType(Utils.W(sql));
        }

        /// <summary>
        /// Maps GoodsReceivedNotesAttachmentType rows. It stops at SysRowVersion and reads neither
        /// Notes nor SysRef, so those columns may be left out of its query.
        /// </summary>
        public static List<GoodsReceivedNotesAttachmentType> GoodsReceivedNotesAttachmentType(SqlDataReader rdr) {
            using(rdr){ if(rdr==null) return null;
                List<GoodsReceivedNotesAttachmentType> s = new List<GoodsReceivedNotesAttachmentType>();
                while(rdr.Read()){ 
                    var ba=new GoodsReceivedNotesAttachmentType();
                    ba.EntryID = Utils.GetDBInt32(rdr[TC.GoodsReceivedNotesAttachmentType.EntryID], 0);
                    ba.GoodsReceivedNotesAttachmentTypeName = Utils.GetDBString(rdr[TC.GoodsReceivedNotesAttachmentType.GoodsReceivedNotesAttachmentTypeName], "");
                    // IsRequired is read with the bool helper and false, the same call form used
                    // for IsDeleted.
                    ba.IsRequired = Utils.GetDBBool(rdr[TC.GoodsReceivedNotesAttachmentType.IsRequired], false);
                    ba.CreatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachmentType.CreatedBy]);
                    ba.CreatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsReceivedNotesAttachmentType.CreatedOn]);
                    ba.UpdatedBy = Utils.GetDBInt32Null(rdr[TC.GoodsReceivedNotesAttachmentType.UpdatedBy]);
                    ba.UpdatedOn = Utils.GetDBDateTimeNull(rdr[TC.GoodsReceivedNotesAttachmentType.UpdatedOn]);
                    ba.IsDeleted = Utils.GetDBBool(rdr[TC.GoodsReceivedNotesAttachmentType.IsDeleted], false);
                    ba.SysRowVersion = Utils.GetDBInt64(rdr[TC.GoodsReceivedNotesAttachmentType.SysRowVersion], 0);
                    s.Add(ba);
                }
                return s;
            }
        }
        /// <summary>
        /// Async entry for Mru: gets the reader from Utils.W(sql) on a thread-pool task, then hands
        /// it to the Mru overload that takes a SqlDataReader.
        /// </summary>
        public async static Task<List<Mru>> Mru(string sql) {
            SqlDataReader rdr = await Task.Run(() => Utils.W(sql));
            return Mru(rdr);
        }

        /// <summary>
        /// Blocking counterpart of the async Mru overload, passing the reader from Utils.W straight
        /// to that same reader overload.
        /// </summary>
        public static List<Mru> Mru_X(string sql) {
            return Mru(Utils.W(sql));
        }
    }
}
