using System;

using System.Collections.Generic;

using System.ComponentModel.DataAnnotations.Schema;

using System.Linq;

using System.Threading.Tasks;

using ErpWeb.Services.MyCode;

using Newtonsoft.Json;

 
namespace ErpWeb.Services.Models
{
    #if REPEAT // built in BilledProperty.Mapped.cs
    [Table("tbBilledProperty", Schema = "dbo")]
    #endif
    public partial class BilledProperty
    {
        #if REPEAT // built in BilledProperty.Mapped.cs
        private static string SysDataSP = "vBilledProperty";
        #endif

        #if REPEAT // built in BilledProperty.Mapped.cs
        public int EntryID { get; set; }
        public int AddressLocationFK { get; set; }
        public int? BilledPropertyClassFK { get; set; }
        public int BillGroupFK { get; set; }
        public DateTime DateStarted { get; set; }
        public DateTime? DateStopped { get; set; }
        public string Notes { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public string PropertyRef { get; set; }
        #endif

        #if REPEAT // built in BilledProperty.Mapped.cs
        public string _ModelName { get { return @"BilledProperty"; } }
        public string _TableName { get { return @"tbBilledProperty"; } }
        public string _SelectSQL { get { return @"Select EntryID = M.EntryID from tbBilledProperty as M"; } }
        #endif

        #if REPEAT // built in BilledProperty.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "<br />").Replace("?", "").Replace("&", "");
        }
        #endif

        #if REPEAT // built in BilledProperty.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "<br />").Replace("?", "").Replace("=", " = ").Replace("{", "<small>{").Replace("}", "}</small>");

        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return string.Concat("?"
               , EntryID < 1 ? "" : "entryID=" + EntryID.ToString() + "&"
               , AddressLocationFK < 1 ? "" : withParents ? "addressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "addressLocationFK=" + AddressLocationFK.ToString() + "&"
               , BilledPropertyClassFK == null ? "" : withParents ? "billedPropertyClassBilledPropertyClassFK=" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "&" : "billedPropertyClassFK=" + BilledPropertyClassFK.ToString() + "&"
               , BillGroupFK < 1 ? "" : withParents ? "billGroupBillGroupFK=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&" : "billGroupFK=" + BillGroupFK.ToString() + "&"
               , "dateStarted=" + DateStarted + "&"
               , DateStopped == null ? "" : "dateStopped=" + DateStopped + "&"
               , string.IsNullOrEmpty(Notes) ? "" : "notes=" + Notes + "&"
               , CreatedBy == null ? "" : "createdBy=" + CreatedBy + "&"
               , CreatedOn == null ? "" : "createdOn=" + CreatedOn + "&"
               , UpdatedBy == null ? "" : "updatedBy=" + UpdatedBy + "&"
               , UpdatedOn == null ? "" : "updatedOn=" + UpdatedOn + "&"
               , "isDeleted=" + IsDeleted + "&"
               , "sysRowVersion=" + SysRowVersion + "&"
               , string.IsNullOrEmpty(SysRef) ? "" : "sysRef=" + SysRef + "&"
               , string.IsNullOrEmpty(PropertyRef) ? "" : "propertyRef=" + PropertyRef + "&"
               , "(attributes}"


            );

        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("(attributes}", "").Replace("&", "");
        }
        #endif






        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BillComplaints>> BillComplaintsBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BillComplaints_X("select * from vBillComplaints Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyAttachment>> BilledPropertyAttachmentBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BilledPropertyAttachment_X("select * from vBilledPropertyAttachment Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyCustomer>> BilledPropertyCustomerBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BilledPropertyCustomer_X("select * from vBilledPropertyCustomer Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemScheduleBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BilledPropertyItemSchedule_X("select * from vBilledPropertyItemSchedule Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BilledPropertyValuation>> BilledPropertyValuationBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BilledPropertyValuation_X("select * from vBilledPropertyValuation Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BillHeader>> BillHeaderBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BillHeader_X("select * from vBillHeader Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<BoreHole>> BoreHoleBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.BoreHole_X("select * from vBoreHole Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<LucBuilding>> LucBuildingBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.LucBuilding_X("select * from vLucBuilding Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        #if REPEAT // built in BilledProperty.Mapped.cs
        public virtual async Task<ICollection<TelecomMast>> TelecomMastBilledPropertyFKs(string sqlFilter = "")
        {
            return await DTO.TelecomMast_X("select * from vTelecomMast Where BilledPropertyFK = " + EntryID.ToString());
        }
        #endif


        private AddressLocation aAddressLocationAddressLocationFK;
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("BilledPropertyAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                if (AddressLocationFK < 1)
                    return null;
                else
                {
                    if (aAddressLocationAddressLocationFK == null)
                        aAddressLocationAddressLocationFK = DTO.AddressLocation_X("	Select getdate() as SysDate, GetUtcDate() as SysUtcDate, cast(AddressLocation as nvarchar(50)) as SysRef, cast(0 as bit) as SysReadOnly, cast(0 as bit) as SysDeleted, cast(null as nvarchar(30)) as SysDataSP, null as SysAudit, M.EntryID, M.Address1, M.Address2, M.Address3, M.City, M.State, M.Suburb, M.PostCode, Country = V1.FK, M.Longitude, M.Latitude from tbAddressLocation as M left outer join tbCountry as V1 on V1.EntryID = M.CountryFK where M.EntryID = " + AddressLocationFK.ToString()).FirstOrDefault();
                }

                return aAddressLocationAddressLocationFK;
            }

        }

        private BilledPropertyClass aBilledPropertyClassBilledPropertyClassFK;
        [InverseProperty("BilledPropertyBilledPropertyClassFKs")]
        [ForeignKey("BilledPropertyClassFK")]
        public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK
        {
            get
            {
                if (BilledPropertyClassFK == null)
                    return null;
                else
                {
                    if (aBilledPropertyClassBilledPropertyClassFK == null)
                        aBilledPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X("select EntryId,	FK,	SysDataSP,	AuditXml from vBilledPropertyClass_List where EntryId = " + BilledPropertyClassFK.ToString()).FirstOrDefault();
                }

                return aBilledPropertyClassBilledPropertyClassFK;
            }

        }

        private BillGroup aBillGroupBillGroupFK;
        [InverseProperty("BilledPropertyBillGroupFKs")]
        [ForeignKey("BillGroupFK")]
        public virtual BillGroup BillGroupBillGroupFK
        {
            get
            {
                if (BillGroupFK < 1)
                    return null;
                else
                {
                    if (aBillGroupBillGroupFK == null)
                        aBillGroupBillGroupFK = DTO.BillGroup_X("	Select EntryID, Name,IsDeleted,SysRowVersion,CreatedOn,UpdatedOn from vBillGroup where EntryId = " + BillGroupFK.ToString()).FirstOrDefault();
                }

                return aBillGroupBillGroupFK;
            }

        }


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
               + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
               + ", @Search = " + Utils.valNull(search)
               + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
               + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
               + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
               + ", @Search = " + Utils.valNull(search)
               + ", @RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
               + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
               + ", @Search = " + Utils.valNull(search)
               + ", @RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
               + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
               + ", @Search = " + Utils.valNull(search)
               + ", @RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @User = " + Utils.GetSessionValue(Sessions.UserEntryID)
               + ", @Session = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
               + ", @Search = " + Utils.valNull(search)
               + ", @RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


    }

}
