/*
 * Fetches a customer's child records for more record kinds. Each getter is limited to this
 * customer's EntryID and can be narrowed by an optional caller filter. Each getter runs the filter
 * through CRUD.IsFilterCondition and throws Exception("Invalid filter") when that fails. It then
 * prefixes "and " when the filter lacks it and passes the text to the DTO method for its record
 * type. Every getter except GetRestrictedIp sends a where clause on CID; GetRestrictedIp sends a
 * full SELECT on CustomerFK. Six Shipment getters with different names build the identical query,
 * so they return the same rows.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class Customer
    {
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<PropertyInsurance>> GetPropertyInsurance(string strWhere)
        {
            // This check comes first, so a rejected filter never reaches DTO.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            // Unlike the other customer getters, this one calls Trim with no null test. A null
            // strWhere therefore never produces results: it either fails the check above or throws
            // NullReferenceException here. Callers pass "" for no filter. A filter "Active = 1"
            // becomes "and Active = 1", while "AND Active = 1" is kept because the test lowercases
            // first.
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // EntryID is joined by string concatenation, which calls its ToString. With EntryID 7
            // and filter "Active = 1", DTO.PropertyInsurance receives " where CID=7 and Active =
            // 1" followed by a line break and the indentation spaces of the verbatim literal. With
            // an empty filter it receives " where CID=7 " and the same trailing whitespace, which
            // returns every row for the customer.
            var DataViewModels = await DTO.PropertyInsurance(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>   
        public async Task<ICollection<Software>> GetSoftware(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // Same CID where clause as GetPropertyInsurance, sent to DTO.Software; GetSchoolRating
            // and GetPublicEventPermit below repeat it for their own DTO methods.
            var DataViewModels = await DTO.Software(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>   
        public async Task<ICollection<SchoolRating>> GetSchoolRating(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.SchoolRating(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>   
        public async Task<ICollection<PublicEventPermit>> GetPublicEventPermit(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.PublicEventPermit(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<RestrictedIp>> GetRestrictedIp(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // This is the only getter here that gives DTO a full statement, and it keys on the
            // CustomerFK column instead of CID. With EntryID 7 and filter "Blocked = 1", the text
            // is "SELECT * FROM RestrictedIp WHERE CustomerFK=7 and Blocked = 1", plus the
            // trailing line break.
            var DataViewModels = await DTO.RestrictedIp("SELECT * FROM RestrictedIp WHERE CustomerFK=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<QualificationVerification>> GetQualificationVerification(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // Same CID where clause, sent to DTO.QualificationVerification.
            var DataViewModels = await DTO.QualificationVerification(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<PropertyOwnershipChange>> GetPropertyOwnershipChange(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // The three PropertyOwnershipChange getters share this CID where clause and differ
            // only in which DTO method they call.
            var DataViewModels = await DTO.PropertyOwnershipChange(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<PropertyOwnershipChangeTo>> GetPropertyOwnershipChangeTo(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.PropertyOwnershipChangeTo(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<PropertyOwnershipChangeFrom>> GetPropertyOwnershipChangeFrom(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.PropertyOwnershipChangeFrom(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        /// ระบบบริการสาธารณะ
        /// </summary>
        public async Task<ICollection<SmsPayment>> GetSmsPayment(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            // Same CID where clause, sent to DTO.SmsPayment.
            var DataViewModels = await DTO.SmsPayment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>
        /// Returns every Shipment row with this customer's CID, narrowed only by strWhere. Nothing
        /// here separates imports from exports; the getters below build the same text.
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipment(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        ///ListShipment สินค้าขาเข้า
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipmentImport(string strWhere)
        {
            // The query is identical to GetShipment's, so import rows are told apart only if the
            // caller's strWhere does it.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>   
        ///ListShipment สินค้าขาออก
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipmentExport(string strWhere)
        {
            // The query is identical to GetShipment's, so the same rows come back unless strWhere
            // narrows them.
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>
        /// Reads through DTO.ShipmentItems with the same CID where clause. The filter applies to
        /// the item rows, not to the Shipment rows they belong to.
        /// </summary>
        public async Task<ICollection<ShipmentItems>> GetShipmentItems(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.ShipmentItems(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>
        /// Builds the same query as GetShipment, so any pending condition has to come from
        /// strWhere.
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipmentImportPending(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>
        /// Builds the same query as GetShipment and returns the same rows for the same filter.
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipmentImportNoted(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }
        /// <summary>
        /// The last of the six identical Shipment queries: " where CID=" plus EntryID plus the
        /// prefixed filter.
        /// </summary>
        public async Task<ICollection<Shipment>> GetShipmentExportPending(string strWhere)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(strWhere)) throw new Exception("Invalid filter");
            if (strWhere.Trim() != "" && !strWhere.Trim().ToLower().StartsWith("and"))
            {
                strWhere = "and " + strWhere;
            }

            var DataViewModels = await DTO.Shipment(@" where CID=" + this.EntryID + " " + strWhere + @"
            ");
            return DataViewModels;
        }

    }
}
