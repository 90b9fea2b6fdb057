using System.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /**
    {
        "entry-name": "ParkingLocation", 
        "entry-type": "entity", 
        "entry-title": "Parking Location", 
        "entry-flags": "", 
        "schema-owner": "acp", 
        "schema-data": "data", 
        "schema-app": "acp", 
        "data-origin": "FlatFile", 
        "table-name": "tbParkingLocation", 
        "table-single": "Parking Location", 
        "table-plural": "Parking Locations",
        "table-actions": ""
    }
    **/

    #if REPEAT // built in ParkingLocation.Mapped.cs
    [Table("tbParkingLocation", Schema="dbo")]
    #endif
    public partial class ParkingLocation
    {

        /**
        {
            "_FieldName": "EntryID", 
            "_FieldTitle": "Entry ID", 
            "_FieldSequence": "1", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "True", 
            "_FieldPrimaryKey": "True", 
            "_FieldForeignKey": "", 
            "_InputOrder": "1", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public int EntryID { get; set; }
        #endif

        /**
        {
            "_FieldName": "AddressLocationFK", 
            "_FieldTitle": "Address", 
            "_FieldSequence": "2", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "True", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "AddressLocation", 
            "_InputOrder": "0", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public int AddressLocationFK { get; set; }
        #endif

        /**
        {
            "_FieldName": "ParkingCapacity", 
            "_FieldTitle": "Parking No.", 
            "_FieldSequence": "3", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "True", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "3", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public int ParkingCapacity { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsToiletAvailable", 
            "_FieldTitle": "Toilets", 
            "_FieldSequence": "4", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "4", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public bool IsToiletAvailable { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsRestaurantAvailable", 
            "_FieldTitle": "Resturants", 
            "_FieldSequence": "5", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "5", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public bool IsRestaurantAvailable { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsShoppingAvailable", 
            "_FieldTitle": "Shopping", 
            "_FieldSequence": "6", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "6", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public bool IsShoppingAvailable { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsFuelStation", 
            "_FieldTitle": "Fuel Station", 
            "_FieldSequence": "7", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "7", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public bool IsFuelStation { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingDate", 
            "_FieldTitle": "Closing Date", 
            "_FieldSequence": "8", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "8", 
            "_InputType": "DatePicker", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": "{\"Format\":\"date\"}"
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public DateTime? ClosingDate { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingTime", 
            "_FieldTitle": "Closing Time", 
            "_FieldSequence": "9", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "9", 
            "_InputType": "DatePicker", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": "{\"Format\":\"time\"}"
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public DateTime? ClosingTime { get; set; }
        #endif

        /**
        {
            "_FieldName": "CreatedBy", 
            "_FieldTitle": "Created By", 
            "_FieldSequence": "10", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "SysUser", 
            "_InputOrder": "10", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public int? CreatedBy { get; set; }
        #endif

        /**
        {
            "_FieldName": "CreatedOn", 
            "_FieldTitle": "Created On", 
            "_FieldSequence": "11", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "11", 
            "_InputType": "DatePicker", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": "{\"Format\":\"datetime\"}"
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public DateTime? CreatedOn { get; set; }
        #endif

        /**
        {
            "_FieldName": "UpdatedBy", 
            "_FieldTitle": "Updated By", 
            "_FieldSequence": "12", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "SysUser", 
            "_InputOrder": "12", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public int? UpdatedBy { get; set; }
        #endif

        /**
        {
            "_FieldName": "UpdatedOn", 
            "_FieldTitle": "Updated On", 
            "_FieldSequence": "13", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "13", 
            "_InputType": "DatePicker", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": "{\"Format\":\"datetime\"}"
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public DateTime? UpdatedOn { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsDeleted", 
            "_FieldTitle": "Deleted", 
            "_FieldSequence": "14", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "14", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public bool IsDeleted { get; set; }
        #endif

        /**
        {
            "_FieldName": "SysRowVersion", 
            "_FieldTitle": "Row Version", 
            "_FieldSequence": "15", 
            "_FieldDataType": "Timestamp", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "15", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "RowVersion", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        [JsonIgnore]
        public long SysRowVersion { get; set; }
        #endif

        /**
        {
            "_FieldName": "SysRef", 
            "_FieldTitle": "Reference", 
            "_FieldSequence": "16", 
            "_FieldDataType": "String", 
            "_FieldLength": "1000", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "0", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "Search", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public string SysRef { get; set; }
        #endif

        /**
        {
            "_FieldName": "AddressLocationAddressLocationFK", 
            "_FieldTitle": "Address Location", 
            "_FieldSequence": "0", 
            "_FieldDataType": "Entity", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "AddressLocation", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        private AddressLocation _addressLocationAddressLocationFK;

        [InverseProperty("ParkingLocationAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                if (AddressLocationFK < 1)
                {
                    return null;
                }
                if (_addressLocationAddressLocationFK == null)
                {
                    _addressLocationAddressLocationFK = DTO.AddressLocation_X(A.OTWB.B(243587) + AddressLocationFK.ToString()).FirstOrDefault();
                }
                return _addressLocationAddressLocationFK;
            }
        }

        private static string path = A.OTWB.B(522713);

        public string _ModelName
        {
            get { return A.OTWB.B(100967); }
        }

        public string _TableName
        {
            get { return A.OTWB.B(522195); }
        }

        public string _SelectSQL
        {
            get { return A.OTWB.B(522230); }
        }

        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(6461), "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace(A.OTWB.B(10112), A.OTWB.B(4394))
                .Replace(A.OTWB.B(15062), A.OTWB.B(8419))
                .Replace(A.OTWB.B(3788), A.OTWB.B(11900))
                .Replace(A.OTWB.B(15067), A.OTWB.B(3604))
                .Replace(A.OTWB.B(15074), A.OTWB.B(15079));
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return A.OTWB.B(8419) +
                (EntryID < 1 ? A.OTWB.B(15109) : A.OTWB.B(15084) + EntryID.ToString() + A.OTWB.B(6461)) +
                (AddressLocationFK < 1 ? "" : (withParents
                    ? A.OTWB.B(243542) + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + A.OTWB.B(3607)
                    : A.OTWB.B(243497) + AddressLocationFK.ToString() + A.OTWB.B(6461))) +
                (ParkingCapacity < 1 ? A.OTWB.B(522344) : A.OTWB.B(522303) + ParkingCapacity.ToString() + A.OTWB.B(6461)) +
                A.OTWB.B(522387) + IsToiletAvailable.ToString() +
                A.OTWB.B(522432) + IsRestaurantAvailable.ToString() +
                A.OTWB.B(522487) + IsShoppingAvailable.ToString() +
                A.OTWB.B(522538) + IsFuelStation.ToString() +
                A.OTWB.B(6461) +
                (!ClosingDate.HasValue ? A.OTWB.B(522610) : A.OTWB.B(522577) + ClosingDate.ToString() + A.OTWB.B(6461)) +
                (!ClosingTime.HasValue ? A.OTWB.B(522678) : A.OTWB.B(522645) + ClosingTime.ToString() + A.OTWB.B(6461)) +
                (!CreatedBy.HasValue ? A.OTWB.B(15897) : A.OTWB.B(15868) + CreatedBy.ToString() + A.OTWB.B(6461)) +
                (!CreatedOn.HasValue ? A.OTWB.B(15957) : A.OTWB.B(15928) + CreatedOn.ToString() + A.OTWB.B(6461)) +
                (!UpdatedBy.HasValue ? A.OTWB.B(16017) : A.OTWB.B(15988) + UpdatedBy.ToString() + A.OTWB.B(6461)) +
                (!UpdatedOn.HasValue ? A.OTWB.B(16077) : A.OTWB.B(16048) + UpdatedOn.ToString() + A.OTWB.B(6461)) +
                A.OTWB.B(16108) + IsDeleted.ToString() +
                A.OTWB.B(16137) + SysRowVersion.ToString() +
                A.OTWB.B(6461) +
                (string.IsNullOrEmpty(SysRef) ? A.OTWB.B(16199) : A.OTWB.B(16176) + SysRef + A.OTWB.B(6461)) +
                A.OTWB.B(16224);
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace(A.OTWB.B(8419), "")
                .Replace(A.OTWB.B(16224), "")
                .Replace(A.OTWB.B(6461), "");
        }

        /**
        {
            "_FieldName": "ParkingAttendantParkingLocationFKs", 
            "_FieldTitle": "Parking Attendants", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingAttendant", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingAttendant>> ParkingAttendantParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingAttendant_X(ParkingAttendant.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "ParkingLocationAttachmentParkingLocationFKs", 
            "_FieldTitle": "Parking Location Attachments", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingLocationAttachment", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingLocationAttachment>> ParkingLocationAttachmentParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingLocationAttachment_X(ParkingLocationAttachment.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "ParkingLocationOwnerParkingLocationFKs", 
            "_FieldTitle": "Parking Location Owners", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingLocationOwner", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingLocationOwner>> ParkingLocationOwnerParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingLocationOwner_X(ParkingLocationOwner.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "ParkingLocationSplitParkingLocationFKs", 
            "_FieldTitle": "Parking Location Splits", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingLocationSplit", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingLocationSplit>> ParkingLocationSplitParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingLocationSplit_X(ParkingLocationSplit.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "ParkingReservationParkingLocationFKs", 
            "_FieldTitle": "Parking Reservations", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingReservation", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingReservation>> ParkingReservationParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingReservation_X(ParkingReservation.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "ParkingZoneCoverageParkingLocationFKs", 
            "_FieldTitle": "Parking Zone Coverages", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "ParkingZoneCoverage", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<ParkingZoneCoverage>> ParkingZoneCoverageParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.ParkingZoneCoverage_X(ParkingZoneCoverage.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "VehicleParkingParkingLocationFKs", 
            "_FieldTitle": "Vehicle Parkings", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "VehicleParking", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<VehicleParking>> VehicleParkingParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.VehicleParking_X(VehicleParking.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        /**
        {
            "_FieldName": "VehicleParkingRateParkingLocationFKs", 
            "_FieldTitle": "Vehicle Parking Rates", 
            "_FieldSequence": "0", 
            "_FieldDataType": "EntityList", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "VehicleParkingRate", 
            "_InputOrder": "0", 
            "_InputType": "NA", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation.Mapped.cs
        public virtual async Task<ICollection<VehicleParkingRate>> VehicleParkingRateParkingLocationFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            return await DTO.VehicleParkingRate_X(VehicleParkingRate.SQLPart + " AND ParkingLocationFK = " + EntryID.ToString() + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter));
        }
        #endif

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
                        @Search = "+Utils.valNull(search) + @", 
                        @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + @", 
                        @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
                        @Search = '"+Utils.valNull(search) + A.OTWB.B(16506) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
                        @Search = '"+Utils.valNull(search) + A.OTWB.B(16535) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
                        @Search = '"+Utils.valNull(search) + A.OTWB.B(16562) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        
        public static string RowNext(int id, string search = "")
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @", 
                        @Search = '"+Utils.valNull(search) + A.OTWB.B(16597) + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    
    }

    public partial class ParkingLocation_Search
    {

        /**
        {
            "_FieldName": "EntryID_1", 
            "_FieldTitle": "Entry ID", 
            "_FieldSequence": "1", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "1", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? EntryID_1 { get; set; }
        #endif

        /**
        {
            "_FieldName": "EntryID_2", 
            "_FieldTitle": "To", 
            "_FieldSequence": "2", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "1", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? EntryID_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "AddressLocationFK_1", 
            "_FieldTitle": "Address Location", 
            "_FieldSequence": "3", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "AddressLocation", 
            "_InputOrder": "2", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? AddressLocationFK_1 { get; set; }
        #endif

        /**
        {
            "_FieldName": "AddressLocationFK_2", 
            "_FieldTitle": "To", 
            "_FieldSequence": "4", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "AddressLocation", 
            "_InputOrder": "2", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? AddressLocationFK_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ParkingCapacity_1", 
            "_FieldTitle": "Parking No.", 
            "_FieldSequence": "5", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "3", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? ParkingCapacity_1 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ParkingCapacity_2", 
            "_FieldTitle": "To", 
            "_FieldSequence": "6", 
            "_FieldDataType": "Int", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "3", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public int? ParkingCapacity_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsToiletAvailable_1", 
            "_FieldTitle": "Toilets", 
            "_FieldSequence": "7", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "4", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsToiletAvailable_1 { get; set; }
        #endif

        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsToiletAvailable_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsRestaurantAvailable_1", 
            "_FieldTitle": "Resturants", 
            "_FieldSequence": "9", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "6", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsRestaurantAvailable_1 { get; set; }
        #endif

        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsRestaurantAvailable_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsShoppingAvailable_1", 
            "_FieldTitle": "Shopping", 
            "_FieldSequence": "11", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "8", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsShoppingAvailable_1 { get; set; }
        #endif

        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsShoppingAvailable_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "IsFuelStation_1", 
            "_FieldTitle": "Fuel Station", 
            "_FieldSequence": "13", 
            "_FieldDataType": "Bit", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "10", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsFuelStation_1 { get; set; }
        #endif

        #if REPEAT // built in ParkingLocation_Search.cs
        public bool? IsFuelStation_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingDate_1", 
            "_FieldTitle": "Closing Date", 
            "_FieldSequence": "15", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "12", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public DateTime? ClosingDate_1 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingDate_2", 
            "_FieldTitle": "To", 
            "_FieldSequence": "16", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "12", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public DateTime? ClosingDate_2 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingTime_1", 
            "_FieldTitle": "Closing Time", 
            "_FieldSequence": "17", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "13", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public DateTime? ClosingTime_1 { get; set; }
        #endif

        /**
        {
            "_FieldName": "ClosingTime_2", 
            "_FieldTitle": "To", 
            "_FieldSequence": "18", 
            "_FieldDataType": "DateTime", 
            "_FieldLength": "0", 
            "_FieldDecimals": "0", 
            "_FieldMandatory": "", 
            "_FieldPrimaryKey": "", 
            "_FieldForeignKey": "", 
            "_InputOrder": "13", 
            "_InputType": "", 
            "_InputSearch": "", 
            "_DataRole": "", 
            "_Properties": ""
        }
        **/
        #if REPEAT // built in ParkingLocation_Search.cs
        public DateTime? ClosingTime_2 { get; set; }
        #endif

        string path=A.OTWB.B(522713);

        public ParkingLocation_Search()
        {

        }

        public string Search()
        {
            return @"EXEC " + SysDataSP + A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID) + @", 
                        @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @"" +
                        (!EntryID_1.HasValue ? "" :  @", 
                        @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
                        (!EntryID_2.HasValue ? "" :  @", 
                        @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
                        (!AddressLocationFK_1.HasValue ? "" :  @", 
                        @AddressLocationFK_1 = " + Utils.valNull(AddressLocationFK_1.ToString(), true)) +
                        (!AddressLocationFK_2.HasValue ? "" :  @", 
                        @AddressLocationFK_2 = " + Utils.valNull(AddressLocationFK_2.ToString(), true)) +
                        (!ParkingCapacity_1.HasValue ? "" :  @", 
                        @ParkingCapacity_1 = " + Utils.valNull(ParkingCapacity_1.ToString(), true)) +
                        (!ParkingCapacity_2.HasValue ? "" :  @", 
                        @ParkingCapacity_2 = " + Utils.valNull(ParkingCapacity_2.ToString(), true)) +
                        (!IsToiletAvailable_1.HasValue ? "" :  @", 
                        @IsToiletAvailable_1 = " + Utils.valNull(IsToiletAvailable_1.ToString(), true)) +
                        (!IsRestaurantAvailable_1.HasValue ? "" :  @", 
                        @IsRestaurantAvailable_1 = " + Utils.valNull(IsRestaurantAvailable_1.ToString(), true)) +
                        (!IsShoppingAvailable_1.HasValue ? "" :  @", 
                        @IsShoppingAvailable_1 = " + Utils.valNull(IsShoppingAvailable_1.ToString(), true)) +
                        (!IsFuelStation_1.HasValue ? "" :  @", 
                        @IsFuelStation_1 = " + Utils.valNull(IsFuelStation_1.ToString(), true)) +
                        (!ClosingDate_1.HasValue ? "" :  @", 
                        @ClosingDate_1 = " + Utils.valNull(Utils.ToDateString(ClosingDate_1))) +
                        (!ClosingDate_2.HasValue ? "" :  @", 
                        @ClosingDate_2 = " + Utils.valNull(Utils.ToDateString(ClosingDate_2))) +
                        (!ClosingTime_1.HasValue ? "" :  @", 
                        @ClosingTime_1 = " + Utils.valNull(Utils.ToDateString(ClosingTime_1))) +
                        (!ClosingTime_2.HasValue ? "" :  @", 
                        @ClosingTime_2 = " + Utils.valNull(Utils.ToDateString(ClosingTime_2)));
        }

    }

}
