using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models {
    public static partial class DTO {
        /// <summary>
        /// Builds one CmsHtml per row, keeping the row order the query returned. Duplicate rows are
        /// not merged. The reader is disposed when the method returns, so callers must not reuse
        /// it.
        /// </summary>
        public static List<CmsHtml> CmsHtml(SqlDataReader rdr) {
            // The using block accepts a null reader and simply skips disposal. That is why the
            // null test can sit inside it.
            using (rdr) {
                // A null reader gives null, while a reader with no rows gives an empty list.
                // Callers that need to tell "no query result" from "no rows" depend on this
                // difference.
                if (rdr == null) return null;
                List<CmsHtml> LS = new List<CmsHtml>();
                // Read() runs synchronously, even when the reader came from the async loader.
                while (rdr.Read()) {
                    
                    // Columns are looked up by name through the csCmsHtml constants, so column
                    // order in the SQL does not matter. A column left out of the select list makes
                    // the reader's indexer throw IndexOutOfRangeException on the first row.
                    // Non-nullable helpers replace database null with the given default: 0, "" or
                    // false. The *Null helpers keep null, so an absent foreign key stays
                    // distinguishable from key 0.
                    CmsHtml r = new CmsHtml()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csCmsHtml.EntryID], 0),
                        HtmlName = MyCode.Utils.GetDBString(rdr[csCmsHtml.HtmlName], ""),
                        CmsFileFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.CmsFileFK]),
                        CmsSiteFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.CmsSiteFK]),
                        CmsClientFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.CmsClientFK]),
                        ParentFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.ParentFK]),
                        HtmlContent = MyCode.Utils.GetDBString(rdr[csCmsHtml.HtmlContent], ""),
                        Notes = MyCode.Utils.GetDBString(rdr[csCmsHtml.Notes], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsHtml.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsHtml.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsHtml.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csCmsHtml.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csCmsHtml.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csCmsHtml.SysRef], ""),
                        StartDisplay = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsHtml.StartDisplay]),
                        StopDisplay = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsHtml.StopDisplay])
                    };
                    LS.Add(r);
                }

                // The list is handed to the caller without a copy, and nothing here keeps a
                // reference to it.
                return LS;
            }
        }

        /// <summary>
        /// The await covers only opening the reader. Mapping the rows happens on the continuation
        /// through the reader overload, which also disposes the reader.
        /// </summary>
        public static async Task<List<CmsSite>> CmsSite(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return CmsSite(rdr);
            
        }
        
        /// <summary>
        /// Synchronous counterpart of the async loader. The reader it obtains is passed straight on
        /// and disposed by the overload.
        /// </summary>
        public static List<CmsSite> CmsSite_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return CmsSite(z);
        }
        /// <summary>
        /// Maps each row to a CmsSite in query order. The reader is disposed on every exit path,
        /// including the null return.
        /// </summary>
        public static List<CmsSite> CmsSite(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<CmsSite> LS = new List<CmsSite>();
                while (rdr.Read()) {
                    
                    // CmsClientFK is read with a default of 0. A database null therefore becomes 0
                    // here, not null as in the CMS html and value records.
                    CmsSite r = new CmsSite()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csCmsSite.EntryID], 0),
                        CmsClientFK = MyCode.Utils.GetDBInt32(rdr[csCmsSite.CmsClientFK], 0),
                        SiteName = MyCode.Utils.GetDBString(rdr[csCmsSite.SiteName], ""),
                        RootUrl = MyCode.Utils.GetDBString(rdr[csCmsSite.RootUrl], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsSite.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsSite.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsSite.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsSite.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csCmsSite.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csCmsSite.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csCmsSite.SysRef], "")
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously, then maps synchronously through the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<CmsValue>> CmsValue(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return CmsValue(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path sharing the same mapping as the async loader.
        /// </summary>
        public static List<CmsValue> CmsValue_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return CmsValue(z);
        }
        /// <summary>
        /// Maps each row to a CmsValue in query order and disposes the reader when done.
        /// </summary>
        public static List<CmsValue> CmsValue(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null, while zero rows gives an empty list.
                if (rdr == null) return null;
                List<CmsValue> LS = new List<CmsValue>();
                while (rdr.Read()) {
                    
                    // The fields match CmsHtml except ParentFK, which is not read. A query shared
                    // between the two types must still supply every column read here.
                    CmsValue r = new CmsValue()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csCmsValue.EntryID], 0),
                        ValueName = MyCode.Utils.GetDBString(rdr[csCmsValue.ValueName], ""),
                        CmsFileFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsValue.CmsFileFK]),
                        CmsSiteFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsValue.CmsSiteFK]),
                        CmsClientFK = MyCode.Utils.GetDBInt32Null(rdr[csCmsValue.CmsClientFK]),
                        ValueContent = MyCode.Utils.GetDBString(rdr[csCmsValue.ValueContent], ""),
                        Notes = MyCode.Utils.GetDBString(rdr[csCmsValue.Notes], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsValue.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsValue.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csCmsValue.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsValue.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csCmsValue.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csCmsValue.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csCmsValue.SysRef], ""),
                        StartDisplay = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsValue.StartDisplay]),
                        StopDisplay = MyCode.Utils.GetDBDateTimeNull(rdr[csCmsValue.StopDisplay])
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<AddressLocationAmenity>> AddressLocationAmenity(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return AddressLocationAmenity(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<AddressLocationAmenity> AddressLocationAmenity_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return AddressLocationAmenity(z);
        }
        /// <summary>
        /// Maps each row to an AddressLocationAmenity in query order and disposes the reader.
        /// </summary>
        public static List<AddressLocationAmenity> AddressLocationAmenity(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<AddressLocationAmenity> LS = new List<AddressLocationAmenity>();
                while (rdr.Read()) {
                    
                    // DateInstalled goes through the non-nullable date helper, which is given no
                    // default. DateRemoved stays null while the amenity is still installed.
                    // Capacity and BillDetailsFK keep database null.
                    AddressLocationAmenity r = new AddressLocationAmenity()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenity.EntryID], 0),
                        AddressLocationFK = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenity.AddressLocationFK], 0),
                        AmenityFK = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenity.AmenityFK], 0),
                        Capacity = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenity.Capacity]),
                        OwnedBy = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenity.OwnedBy], 0),
                        DateInstalled = MyCode.Utils.GetDBDateTime(rdr[csAddressLocationAmenity.DateInstalled]),
                        DateRemoved = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenity.DateRemoved]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenity.BillDetailsFK]),
                        Notes = MyCode.Utils.GetDBString(rdr[csAddressLocationAmenity.Notes], ""),
                        SerialNo = MyCode.Utils.GetDBString(rdr[csAddressLocationAmenity.SerialNo], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenity.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenity.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenity.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenity.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csAddressLocationAmenity.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csAddressLocationAmenity.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csAddressLocationAmenity.SysRef], "")
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<AddressLocationAmenityMtce>> AddressLocationAmenityMtce(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return AddressLocationAmenityMtce(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<AddressLocationAmenityMtce> AddressLocationAmenityMtce_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return AddressLocationAmenityMtce(z);
        }
        /// <summary>
        /// Maps each row to an AddressLocationAmenityMtce in query order and disposes the reader.
        /// </summary>
        public static List<AddressLocationAmenityMtce> AddressLocationAmenityMtce(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<AddressLocationAmenityMtce> LS = new List<AddressLocationAmenityMtce>();
                while (rdr.Read()) {
                    
                    // MaintenanceCharge uses the nullable decimal helper, but it is passed a
                    // second argument of 0. How that argument treats database null is decided by
                    // the helper. PeriodStart and PeriodEnd are read independently, so either can
                    // be null without the other.
                    AddressLocationAmenityMtce r = new AddressLocationAmenityMtce()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenityMtce.EntryID], 0),
                        AddressLocationAmenityFK = MyCode.Utils.GetDBInt32(rdr[csAddressLocationAmenityMtce.AddressLocationAmenityFK], 0),
                        MaintenanceDate = MyCode.Utils.GetDBDateTime(rdr[csAddressLocationAmenityMtce.MaintenanceDate]),
                        MaintainedBy = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenityMtce.MaintainedBy]),
                        Notes = MyCode.Utils.GetDBString(rdr[csAddressLocationAmenityMtce.Notes], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenityMtce.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenityMtce.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenityMtce.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenityMtce.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csAddressLocationAmenityMtce.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csAddressLocationAmenityMtce.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csAddressLocationAmenityMtce.SysRef], ""),
                        MaintenanceCharge = MyCode.Utils.GetDBDecimalNull(rdr[csAddressLocationAmenityMtce.MaintenanceCharge], 0),
                        MaintenanceChargeIcePaymentFK = MyCode.Utils.GetDBInt32Null(rdr[csAddressLocationAmenityMtce.MaintenanceChargeIcePaymentFK]),
                        PeriodStart = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenityMtce.PeriodStart]),
                        PeriodEnd = MyCode.Utils.GetDBDateTimeNull(rdr[csAddressLocationAmenityMtce.PeriodEnd])
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppn>> DrivingLicenseAppn(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return DrivingLicenseAppn(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<DrivingLicenseAppn> DrivingLicenseAppn_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return DrivingLicenseAppn(z);
        }
        /// <summary>
        /// Maps each row to a DrivingLicenseAppn in query order and disposes the reader.
        /// </summary>
        public static List<DrivingLicenseAppn> DrivingLicenseAppn(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<DrivingLicenseAppn> LS = new List<DrivingLicenseAppn>();
                while (rdr.Read()) {
                    
                    // ApplicantFK falls back to 0 on database null. The optional links (class,
                    // school, bill, road type) and DateCompleted keep null.
                    DrivingLicenseAppn r = new DrivingLicenseAppn()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppn.EntryID], 0),
                        ApplicantFK = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppn.ApplicantFK], 0),
                        DateSubmitted = MyCode.Utils.GetDBDateTime(rdr[csDrivingLicenseAppn.DateSubmitted]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppn.DateCompleted]),
                        DrivingLicenseClassFK = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.DrivingLicenseClassFK]),
                        DrivingSchoolFK = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.DrivingSchoolFK]),
                        BillDetailsFK = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.BillDetailsFK]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppn.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppn.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csDrivingLicenseAppn.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csDrivingLicenseAppn.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppn.SysRef], ""),
                        RoadTypeFK = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppn.RoadTypeFK])
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppnAttachment>> DrivingLicenseAppnAttachment(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return DrivingLicenseAppnAttachment(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<DrivingLicenseAppnAttachment> DrivingLicenseAppnAttachment_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return DrivingLicenseAppnAttachment(z);
        }
        /// <summary>
        /// Maps each row to a DrivingLicenseAppnAttachment in query order and disposes the reader.
        /// </summary>
        public static List<DrivingLicenseAppnAttachment> DrivingLicenseAppnAttachment(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<DrivingLicenseAppnAttachment> LS = new List<DrivingLicenseAppnAttachment>();
                while (rdr.Read()) {
                    
                    // FileSize keeps null, so an unknown size stays distinct from a zero-byte
                    // file. Filename and MimeType become "" when null.
                    DrivingLicenseAppnAttachment r = new DrivingLicenseAppnAttachment()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnAttachment.EntryID], 0),
                        DrivingLicenseAppnFK = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnAttachment.DrivingLicenseAppnFK], 0),
                        Filename = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnAttachment.Filename], ""),
                        FileSize = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachment.FileSize]),
                        MimeType = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnAttachment.MimeType], ""),
                        Notes = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnAttachment.Notes], ""),
                        AttachmentType = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachment.AttachmentType]),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachment.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnAttachment.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachment.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnAttachment.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csDrivingLicenseAppnAttachment.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csDrivingLicenseAppnAttachment.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnAttachment.SysRef], "")
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppnAttachmentType>> DrivingLicenseAppnAttachmentType(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return DrivingLicenseAppnAttachmentType(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<DrivingLicenseAppnAttachmentType> DrivingLicenseAppnAttachmentType_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return DrivingLicenseAppnAttachmentType(z);
        }
        /// <summary>
        /// Maps each row to a DrivingLicenseAppnAttachmentType in query order and disposes the
        /// reader.
        /// </summary>
        public static List<DrivingLicenseAppnAttachmentType> DrivingLicenseAppnAttachmentType(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<DrivingLicenseAppnAttachmentType> LS = new List<DrivingLicenseAppnAttachmentType>();
                while (rdr.Read()) {
                    
                    // No SysRef column is read for this type, so a query for it need not select
                    // one. IsRequired becomes false when null.
                    DrivingLicenseAppnAttachmentType r = new DrivingLicenseAppnAttachmentType()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnAttachmentType.EntryID], 0),
                        DrivingLicenseAppnAttachmentTypeName = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnAttachmentType.DrivingLicenseAppnAttachmentTypeName], ""),
                        IsRequired = MyCode.Utils.GetDBBool(rdr[csDrivingLicenseAppnAttachmentType.IsRequired], false),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachmentType.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnAttachmentType.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnAttachmentType.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnAttachmentType.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csDrivingLicenseAppnAttachmentType.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csDrivingLicenseAppnAttachmentType.SysRowVersion], 0)
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        
        /// <summary>
        /// Opens the reader asynchronously; mapping and disposal happen in the reader overload.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppnProcessing>> DrivingLicenseAppnProcessing(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return DrivingLicenseAppnProcessing(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path to the same mapping.
        /// </summary>
        public static List<DrivingLicenseAppnProcessing> DrivingLicenseAppnProcessing_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return DrivingLicenseAppnProcessing(z);
        }
        /// <summary>
        /// Maps each row to a DrivingLicenseAppnProcessing in query order and disposes the reader.
        /// </summary>
        public static List<DrivingLicenseAppnProcessing> DrivingLicenseAppnProcessing(SqlDataReader rdr) {
            using (rdr) {
                // A null reader gives null rather than an empty list.
                if (rdr == null) return null;
                List<DrivingLicenseAppnProcessing> LS = new List<DrivingLicenseAppnProcessing>();
                while (rdr.Read()) {
                    
                    // ActionBy and the action key fall back to 0 on database null. DateCompleted
                    // stays null while the step is still open.
                    DrivingLicenseAppnProcessing r = new DrivingLicenseAppnProcessing()
                    {
                        EntryID = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnProcessing.EntryID], 0),
                        DrivingLicenseAppnFK = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnProcessing.DrivingLicenseAppnFK], 0),
                        DrivingLicenseAppnProcessingActionFK = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnProcessing.DrivingLicenseAppnProcessingActionFK], 0),
                        ActionBy = MyCode.Utils.GetDBInt32(rdr[csDrivingLicenseAppnProcessing.ActionBy], 0),
                        DateStarted = MyCode.Utils.GetDBDateTime(rdr[csDrivingLicenseAppnProcessing.DateStarted]),
                        DateCompleted = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnProcessing.DateCompleted]),
                        Notes = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnProcessing.Notes], ""),
                        CreatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnProcessing.CreatedBy]),
                        CreatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnProcessing.CreatedOn]),
                        UpdatedBy = MyCode.Utils.GetDBInt32Null(rdr[csDrivingLicenseAppnProcessing.UpdatedBy]),
                        UpdatedOn = MyCode.Utils.GetDBDateTimeNull(rdr[csDrivingLicenseAppnProcessing.UpdatedOn]),
                        IsDeleted = MyCode.Utils.GetDBBool(rdr[csDrivingLicenseAppnProcessing.IsDeleted], false),
                        SysRowVersion = MyCode.Utils.GetDBInt64(rdr[csDrivingLicenseAppnProcessing.SysRowVersion], 0),
                        SysRef = MyCode.Utils.GetDBString(rdr[csDrivingLicenseAppnProcessing.SysRef], "")
                    };
                    LS.Add(r);
                }

                return LS;
            }
        }
        /// <summary>
        /// Opens the reader asynchronously and passes it to the reader overload of the same name,
        /// which takes over disposal.
        /// </summary>
        #if REPEAT // built in DTO.CmsValue-Occupation.cs
        public static async Task<List<DrivingLicenseAppnProcessingAction>> DrivingLicenseAppnProcessingAction(string sql) {
            
            SqlDataReader rdr = await Utils.V(sql);
            return DrivingLicenseAppnProcessingAction(rdr);
            
        }
        #endif
        
        /// <summary>
        /// Synchronous path that hands its reader to the same reader overload.
        /// </summary>
        public static List<DrivingLicenseAppnProcessingAction> DrivingLicenseAppnProcessingAction_X(string sql) {
            SqlDataReader z = Utils.W(sql);
            return DrivingLicenseAppnProcessingAction(z);
        }
    }
}
