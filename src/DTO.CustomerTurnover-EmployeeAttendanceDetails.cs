using ErpWeb.Services.MyCode;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region *Objects
        #region *CustomerTurnover
        /// <summary>
        /// The reader is opened inside Task.Run, so the caller's thread does not block on the
        /// query; the reader is then consumed and disposed by the SqlDataReader overload on that
        /// same pool thread.
        /// </summary>
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<CustomerTurnover>> CustomerTurnover(string sql) => await Task.Run(() =>
        {
            // Utils.W may hand back null, which the reader overload turns into a null list
            // instead of throwing.
            var adr = Utils.W(sql);
            return CustomerTurnover(adr);
        }); 
        #endif

        /// <summary>
        /// The _X form runs synchronously, passing sql through W and handing the resulting reader
        /// straight to the reader overload, which owns and disposes it.
        /// </summary>
        public static List<CustomerTurnover> CustomerTurnover_X(string sql) => CustomerTurnover(sql.W());

        public static List<CustomerTurnover> CustomerTurnover(System.Data.SqlClient.SqlDataReader rdr)
        {
            // The using block disposes the reader even when a column lookup or conversion throws
            // part way through the rows, so the caller must not reuse the reader after passing it
            // in. Disposing null inside using is allowed by the language, which is why the null
            // check can sit inside the block.
            using (rdr)
            {
                // A null reader yields null rather than an empty list, so callers must tell "no
                // reader" apart from "query returned zero rows", which gives an empty list.
                if (rdr == null) return null;
                var lst_adr = new List<CustomerTurnover>();
                while (rdr.Read())
                {
                    // Each column is looked up by the property's own name through nameof, so the
                    // SELECT must return a column with exactly that name; renaming a property
                    // without aliasing the column makes the lookup fail for every row.
                    var adr = new CustomerTurnover
                    { 
						EntryID = rdr[nameof(Models.CustomerTurnover.EntryID)].GetDBInt32(0),
						CustomerFK = rdr[nameof(Models.CustomerTurnover.CustomerFK)].GetDBInt32(0),
						pYear = Utils.GetDBInt16Null(rdr[nameof(Models.CustomerTurnover.pYear)]),
						AnnualTurnOver = rdr[nameof(Models.CustomerTurnover.AnnualTurnOver)].GetDBDecimal(0),
						ActivityFK = rdr[nameof(Models.CustomerTurnover.ActivityFK)].GetDBInt32Null(),
						Notes = rdr[nameof(Models.CustomerTurnover.Notes)].GetDBString(""),
						CreatedBy = rdr[nameof(Models.CustomerTurnover.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.CustomerTurnover.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.CustomerTurnover.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.CustomerTurnover.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.CustomerTurnover.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.CustomerTurnover.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.CustomerTurnover.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *Formq
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<Formq>> Formq(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return Formq(adr);
        }); 
        #endif

        public static List<Formq> Formq_X(string sql) => Formq(sql.W());

        /// <summary>
        /// Same rules as the other loaders: columns are matched by property name, a null reader
        /// returns null, zero rows return an empty list, and the reader is disposed on every path.
        /// </summary>
        public static List<Formq> Formq(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<Formq>();
                while (rdr.Read())
                {
                    var adr = new Formq
                    { 
						EntryID = rdr[nameof(Models.Formq.EntryID)].GetDBInt32(0),
						ApplicantFK = rdr[nameof(Models.Formq.ApplicantFK)].GetDBInt32(0),
						ApplicationDate = rdr[nameof(Models.Formq.ApplicationDate)].GetDBDateTime(),
						ImportValue = rdr[nameof(Models.Formq.ImportValue)].GetDBDecimal(0),
						CurrencyFK = rdr[nameof(Models.Formq.CurrencyFK)].GetDBInt32Null(),
						ApplicantBankAccountFK = rdr[nameof(Models.Formq.ApplicantBankAccountFK)].GetDBInt32(0),
						SupplierFK = rdr[nameof(Models.Formq.SupplierFK)].GetDBInt32(0),
						SupplierBankAccountFK = rdr[nameof(Models.Formq.SupplierBankAccountFK)].GetDBInt32(0),
						SupplierInvoiceRef = rdr[nameof(Models.Formq.SupplierInvoiceRef)].GetDBString(""),
						OriginPortFK = rdr[nameof(Models.Formq.OriginPortFK)].GetDBInt32(0),
						ShipmentDate = rdr[nameof(Models.Formq.ShipmentDate)].GetDBDateTimeNull(),
						ArrivalDate = rdr[nameof(Models.Formq.ArrivalDate)].GetDBDateTimeNull(),
						CarriageModeFK = rdr[nameof(Models.Formq.CarriageModeFK)].GetDBInt32Null(),
						BillDetailsFK = rdr[nameof(Models.Formq.BillDetailsFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(Models.Formq.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.Formq.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.Formq.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.Formq.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.Formq.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.Formq.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.Formq.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqAttachment
        #if REPEAT // built in DTO.Cadre-FormqAttachment.cs
        public static async Task<List<FormqAttachment>> FormqAttachment(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqAttachment(adr);
        }); 
        #endif

        public static List<FormqAttachment> FormqAttachment_X(string sql) => FormqAttachment(sql.W());

        public static List<FormqAttachment> FormqAttachment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqAttachment>();
                while (rdr.Read())
                {
                    var adr = new FormqAttachment
                    { 
						EntryID = rdr[nameof(Models.FormqAttachment.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(Models.FormqAttachment.FormqFK)].GetDBInt32(0),
						Filename = rdr[nameof(Models.FormqAttachment.Filename)].GetDBString(""),
						FileSize = rdr[nameof(Models.FormqAttachment.FileSize)].GetDBInt32Null(),
						MimeType = rdr[nameof(Models.FormqAttachment.MimeType)].GetDBString(""),
						Notes = rdr[nameof(Models.FormqAttachment.Notes)].GetDBString(""),
						AttachmentType = rdr[nameof(Models.FormqAttachment.AttachmentType)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(Models.FormqAttachment.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqAttachment.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqAttachment.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqAttachment.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqAttachment.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqAttachment.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.FormqAttachment.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqAttachmentType
        public static async Task<List<FormqAttachmentType>> FormqAttachmentType(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqAttachmentType(adr);
        }); 

        public static List<FormqAttachmentType> FormqAttachmentType_X(string sql) => FormqAttachmentType(sql.W());

        public static List<FormqAttachmentType> FormqAttachmentType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqAttachmentType>();
                while (rdr.Read())
                {
                    // This type carries no SysRef, so its query need not select one; adding the
                    // property here would require the column in every query that feeds this
                    // loader.
                    var adr = new FormqAttachmentType
                    { 
						EntryID = rdr[nameof(Models.FormqAttachmentType.EntryID)].GetDBInt32(0),
						FormqAttachmentTypeName = rdr[nameof(Models.FormqAttachmentType.FormqAttachmentTypeName)].GetDBString(""),
						IsRequired = rdr[nameof(Models.FormqAttachmentType.IsRequired)].GetDBBool(false),
						CreatedBy = rdr[nameof(Models.FormqAttachmentType.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqAttachmentType.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqAttachmentType.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqAttachmentType.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqAttachmentType.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqAttachmentType.SysRowVersion)].GetDBInt64(0)
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqDutyAssessment
        public static async Task<List<FormqDutyAssessment>> FormqDutyAssessment(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqDutyAssessment(adr);
        }); 

        public static List<FormqDutyAssessment> FormqDutyAssessment_X(string sql) => FormqDutyAssessment(sql.W());

        public static List<FormqDutyAssessment> FormqDutyAssessment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqDutyAssessment>();
                while (rdr.Read())
                {
                    var adr = new FormqDutyAssessment
                    { 
						EntryID = rdr[nameof(Models.FormqDutyAssessment.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(Models.FormqDutyAssessment.FormqFK)].GetDBInt32(0),
						DestinationPortFK = rdr[nameof(Models.FormqDutyAssessment.DestinationPortFK)].GetDBInt32(0),
						ClearanceDate = rdr[nameof(Models.FormqDutyAssessment.ClearanceDate)].GetDBDateTimeNull(),
						CarrierFK = rdr[nameof(Models.FormqDutyAssessment.CarrierFK)].GetDBInt32Null(),
						ClearingAgentFK = rdr[nameof(Models.FormqDutyAssessment.ClearingAgentFK)].GetDBInt32Null(),
						DutyAssessed = rdr[nameof(Models.FormqDutyAssessment.DutyAssessed)].GetDBDecimal(0),
						DateAssessed = rdr[nameof(Models.FormqDutyAssessment.DateAssessed)].GetDBDateTimeNull(),
						ExpectedPaymentDate = rdr[nameof(Models.FormqDutyAssessment.ExpectedPaymentDate)].GetDBDateTimeNull(),
						Notes = rdr[nameof(Models.FormqDutyAssessment.Notes)].GetDBString(""),
						CreatedBy = rdr[nameof(Models.FormqDutyAssessment.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqDutyAssessment.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqDutyAssessment.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqDutyAssessment.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqDutyAssessment.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqDutyAssessment.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.FormqDutyAssessment.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqDutyPayment
        public static async Task<List<FormqDutyPayment>> FormqDutyPayment(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqDutyPayment(adr);
        }); 

        public static List<FormqDutyPayment> FormqDutyPayment_X(string sql) => FormqDutyPayment(sql.W());

        public static List<FormqDutyPayment> FormqDutyPayment(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqDutyPayment>();
                while (rdr.Read())
                {
                    var adr = new FormqDutyPayment
                    { 
						EntryID = rdr[nameof(Models.FormqDutyPayment.EntryID)].GetDBInt32(0),
						FormqDutyAssessmentFK = rdr[nameof(Models.FormqDutyPayment.FormqDutyAssessmentFK)].GetDBInt32(0),
						AmountPaid = rdr[nameof(Models.FormqDutyPayment.AmountPaid)].GetDBDecimal(0),
						DatePaid = rdr[nameof(Models.FormqDutyPayment.DatePaid)].GetDBDateTime(),
						PayerBankAccountFK = rdr[nameof(Models.FormqDutyPayment.PayerBankAccountFK)].GetDBInt32(0),
						PayeeBankAccountFK = rdr[nameof(Models.FormqDutyPayment.PayeeBankAccountFK)].GetDBInt32(0),
						CreatedBy = rdr[nameof(Models.FormqDutyPayment.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqDutyPayment.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqDutyPayment.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqDutyPayment.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqDutyPayment.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqDutyPayment.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.FormqDutyPayment.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqItems
        public static async Task<List<FormqItems>> FormqItems(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqItems(adr);
        }); 

        public static List<FormqItems> FormqItems_X(string sql) => FormqItems(sql.W());

        public static List<FormqItems> FormqItems(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqItems>();
                while (rdr.Read())
                {
                    var adr = new FormqItems
                    { 
						EntryID = rdr[nameof(Models.FormqItems.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(Models.FormqItems.FormqFK)].GetDBInt32(0),
						ItemDescription = rdr[nameof(Models.FormqItems.ItemDescription)].GetDBString(""),
						Quantity = rdr[nameof(Models.FormqItems.Quantity)].GetDBInt32(0),
						UnitsOfMeasureFK = rdr[nameof(Models.FormqItems.UnitsOfMeasureFK)].GetDBInt32Null(),
						UnitCost = Utils.GetDBDecimalNull(rdr[nameof(Models.FormqItems.UnitCost)], 0),
						IsDiscount = rdr[nameof(Models.FormqItems.IsDiscount)].GetDBBool(false),
						CreatedBy = rdr[nameof(Models.FormqItems.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqItems.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqItems.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqItems.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqItems.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqItems.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.FormqItems.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqWireTransfer
        public static async Task<List<FormqWireTransfer>> FormqWireTransfer(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return FormqWireTransfer(adr);
        }); 

        public static List<FormqWireTransfer> FormqWireTransfer_X(string sql) => FormqWireTransfer(sql.W());

        public static List<FormqWireTransfer> FormqWireTransfer(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<FormqWireTransfer>();
                while (rdr.Read())
                {
                    var adr = new FormqWireTransfer
                    { 
						EntryID = rdr[nameof(Models.FormqWireTransfer.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(Models.FormqWireTransfer.FormqFK)].GetDBInt32(0),
						TransferDate = rdr[nameof(Models.FormqWireTransfer.TransferDate)].GetDBDateTime(),
						Amount = rdr[nameof(Models.FormqWireTransfer.Amount)].GetDBDecimal(0),
						TransferRef = rdr[nameof(Models.FormqWireTransfer.TransferRef)].GetDBString(""),
						CreatedBy = rdr[nameof(Models.FormqWireTransfer.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.FormqWireTransfer.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.FormqWireTransfer.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.FormqWireTransfer.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.FormqWireTransfer.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.FormqWireTransfer.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.FormqWireTransfer.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *AttendanceType
        public static async Task<List<AttendanceType>> AttendanceType(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return AttendanceType(adr);
        }); 

        public static List<AttendanceType> AttendanceType_X(string sql) => AttendanceType(sql.W());

        public static List<AttendanceType> AttendanceType(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<AttendanceType>();
                while (rdr.Read())
                {
                    var adr = new AttendanceType
                    { 
						EntryID = rdr[nameof(Models.AttendanceType.EntryID)].GetDBInt32(0),
						AttendanceTypeName = rdr[nameof(Models.AttendanceType.AttendanceTypeName)].GetDBString(""),
						RankFK = rdr[nameof(Models.AttendanceType.RankFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(Models.AttendanceType.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.AttendanceType.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.AttendanceType.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.AttendanceType.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.AttendanceType.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.AttendanceType.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.AttendanceType.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *EmployeeAttendance
        public static async Task<List<EmployeeAttendance>> EmployeeAttendance(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return EmployeeAttendance(adr);
        }); 

        public static List<EmployeeAttendance> EmployeeAttendance_X(string sql) => EmployeeAttendance(sql.W());

        public static List<EmployeeAttendance> EmployeeAttendance(System.Data.SqlClient.SqlDataReader rdr)
        {
            using (rdr)
            {
                if (rdr == null) return null;
                var lst_adr = new List<EmployeeAttendance>();
                while (rdr.Read())
                {
                    var adr = new EmployeeAttendance
                    { 
						EntryID = rdr[nameof(Models.EmployeeAttendance.EntryID)].GetDBInt32(0),
						EmployeeFK = rdr[nameof(Models.EmployeeAttendance.EmployeeFK)].GetDBInt32(0),
						AttendanceTypeFK = rdr[nameof(Models.EmployeeAttendance.AttendanceTypeFK)].GetDBInt32Null(),
						StartDate = rdr[nameof(Models.EmployeeAttendance.StartDate)].GetDBDateTime(),
						EndDate = rdr[nameof(Models.EmployeeAttendance.EndDate)].GetDBDateTimeNull(),
						AddressLocationFK = rdr[nameof(Models.EmployeeAttendance.AddressLocationFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(Models.EmployeeAttendance.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(Models.EmployeeAttendance.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(Models.EmployeeAttendance.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(Models.EmployeeAttendance.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(Models.EmployeeAttendance.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(Models.EmployeeAttendance.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(Models.EmployeeAttendance.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *EmployeeAttendanceDetails
        /// <summary>
        /// Only the async and _X entry points are defined here; both delegate to the reader
        /// overload of the same name.
        /// </summary>
        public static async Task<List<EmployeeAttendanceDetails>> EmployeeAttendanceDetails(string sql) => await Task.Run(() =>
        {
            var adr = Utils.W(sql);
            return EmployeeAttendanceDetails(adr);
        }); 

        public static List<EmployeeAttendanceDetails> EmployeeAttendanceDetails_X(string sql) => EmployeeAttendanceDetails(sql.W());
        #endregion
        #endregion
    }
}
