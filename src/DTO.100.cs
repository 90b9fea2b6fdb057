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
        public static async Task<List<CustomerTurnover>> CustomerTurnover(string sql) => await Task.Run(() =>
        {
            // data_reader may hand back null, which the reader overload turns into a null list
            // instead of throwing.
            var adr = App.data_reader(sql);
            return CustomerTurnover(adr);
        }); 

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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						CustomerFK = rdr[nameof(adr.CustomerFK)].GetDBInt32(0),
						pYear = rdr[nameof(adr.pYear)].GetDBInt16Null(),
						AnnualTurnOver = rdr[nameof(adr.AnnualTurnOver)].GetDBDecimal(0),
						ActivityFK = rdr[nameof(adr.ActivityFK)].GetDBInt32Null(),
						Notes = rdr[nameof(adr.Notes)].GetDBString(""),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *Formq
        public static async Task<List<Formq>> Formq(string sql) => await Task.Run(() =>
        {
            var adr = App.data_reader(sql);
            return Formq(adr);
        }); 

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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						ApplicantFK = rdr[nameof(adr.ApplicantFK)].GetDBInt32(0),
						ApplicationDate = rdr[nameof(adr.ApplicationDate)].GetDBDateTime(),
						ImportValue = rdr[nameof(adr.ImportValue)].GetDBDecimal(0),
						CurrencyFK = rdr[nameof(adr.CurrencyFK)].GetDBInt32Null(),
						ApplicantBankAccountFK = rdr[nameof(adr.ApplicantBankAccountFK)].GetDBInt32(0),
						SupplierFK = rdr[nameof(adr.SupplierFK)].GetDBInt32(0),
						SupplierBankAccountFK = rdr[nameof(adr.SupplierBankAccountFK)].GetDBInt32(0),
						SupplierInvoiceRef = rdr[nameof(adr.SupplierInvoiceRef)].GetDBString(""),
						OriginPortFK = rdr[nameof(adr.OriginPortFK)].GetDBInt32(0),
						ShipmentDate = rdr[nameof(adr.ShipmentDate)].GetDBDateTimeNull(),
						ArrivalDate = rdr[nameof(adr.ArrivalDate)].GetDBDateTimeNull(),
						CarriageModeFK = rdr[nameof(adr.CarriageModeFK)].GetDBInt32Null(),
						BillDetailsFK = rdr[nameof(adr.BillDetailsFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
                    };

                    lst_adr.Add(adr);
                }
                return lst_adr;
            }
        }
        #endregion
        #region *FormqAttachment
        #if REPEAT // built in DTO.258.cs
        public static async Task<List<FormqAttachment>> FormqAttachment(string sql) => await Task.Run(() =>
        {
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(adr.FormqFK)].GetDBInt32(0),
						Filename = rdr[nameof(adr.Filename)].GetDBString(""),
						FileSize = rdr[nameof(adr.FileSize)].GetDBInt32Null(),
						MimeType = rdr[nameof(adr.MimeType)].GetDBString(""),
						Notes = rdr[nameof(adr.Notes)].GetDBString(""),
						AttachmentType = rdr[nameof(adr.AttachmentType)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqAttachmentTypeName = rdr[nameof(adr.FormqAttachmentTypeName)].GetDBString(""),
						IsRequired = rdr[nameof(adr.IsRequired)].GetDBBool(false),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0)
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(adr.FormqFK)].GetDBInt32(0),
						DestinationPortFK = rdr[nameof(adr.DestinationPortFK)].GetDBInt32(0),
						ClearanceDate = rdr[nameof(adr.ClearanceDate)].GetDBDateTimeNull(),
						CarrierFK = rdr[nameof(adr.CarrierFK)].GetDBInt32Null(),
						ClearingAgentFK = rdr[nameof(adr.ClearingAgentFK)].GetDBInt32Null(),
						DutyAssessed = rdr[nameof(adr.DutyAssessed)].GetDBDecimal(0),
						DateAssessed = rdr[nameof(adr.DateAssessed)].GetDBDateTimeNull(),
						ExpectedPaymentDate = rdr[nameof(adr.ExpectedPaymentDate)].GetDBDateTimeNull(),
						Notes = rdr[nameof(adr.Notes)].GetDBString(""),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqDutyAssessmentFK = rdr[nameof(adr.FormqDutyAssessmentFK)].GetDBInt32(0),
						AmountPaid = rdr[nameof(adr.AmountPaid)].GetDBDecimal(0),
						DatePaid = rdr[nameof(adr.DatePaid)].GetDBDateTime(),
						PayerBankAccountFK = rdr[nameof(adr.PayerBankAccountFK)].GetDBInt32(0),
						PayeeBankAccountFK = rdr[nameof(adr.PayeeBankAccountFK)].GetDBInt32(0),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(adr.FormqFK)].GetDBInt32(0),
						ItemDescription = rdr[nameof(adr.ItemDescription)].GetDBString(""),
						Quantity = rdr[nameof(adr.Quantity)].GetDBInt32(0),
						UnitsOfMeasureFK = rdr[nameof(adr.UnitsOfMeasureFK)].GetDBInt32Null(),
						UnitCost = rdr[nameof(adr.UnitCost)].GetDBDecimalNull(0),
						IsDiscount = rdr[nameof(adr.IsDiscount)].GetDBBool(false),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						FormqFK = rdr[nameof(adr.FormqFK)].GetDBInt32(0),
						TransferDate = rdr[nameof(adr.TransferDate)].GetDBDateTime(),
						Amount = rdr[nameof(adr.Amount)].GetDBDecimal(0),
						TransferRef = rdr[nameof(adr.TransferRef)].GetDBString(""),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						AttendanceTypeName = rdr[nameof(adr.AttendanceTypeName)].GetDBString(""),
						RankFK = rdr[nameof(adr.RankFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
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
						EntryID = rdr[nameof(adr.EntryID)].GetDBInt32(0),
						EmployeeFK = rdr[nameof(adr.EmployeeFK)].GetDBInt32(0),
						AttendanceTypeFK = rdr[nameof(adr.AttendanceTypeFK)].GetDBInt32Null(),
						StartDate = rdr[nameof(adr.StartDate)].GetDBDateTime(),
						EndDate = rdr[nameof(adr.EndDate)].GetDBDateTimeNull(),
						AddressLocationFK = rdr[nameof(adr.AddressLocationFK)].GetDBInt32Null(),
						CreatedBy = rdr[nameof(adr.CreatedBy)].GetDBInt32Null(),
						CreatedOn = rdr[nameof(adr.CreatedOn)].GetDBDateTimeNull(),
						UpdatedBy = rdr[nameof(adr.UpdatedBy)].GetDBInt32Null(),
						UpdatedOn = rdr[nameof(adr.UpdatedOn)].GetDBDateTimeNull(),
						IsDeleted = rdr[nameof(adr.IsDeleted)].GetDBBool(false),
						SysRowVersion = rdr[nameof(adr.SysRowVersion)].GetDBInt64(0),
						SysRef = rdr[nameof(adr.SysRef)].GetDBString("")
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
            var adr = App.data_reader(sql);
            return EmployeeAttendanceDetails(adr);
        }); 

        public static List<EmployeeAttendanceDetails> EmployeeAttendanceDetails_X(string sql) => EmployeeAttendanceDetails(sql.W());
        #endregion
        #endregion
    }
}
