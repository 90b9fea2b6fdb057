using System.Linq;
using System;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection.Emit;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class NoncorporateLocation_Search
    {
        #if REPEAT // built in NoncorporateLocation_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? NoncorporateFK_1 { get; set; }
        public int? NoncorporateFK_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public DateTime? DateOccupied_1 { get; set; }
        public DateTime? DateOccupied_2 { get; set; }
        public DateTime? DateVacated_1 { get; set; }
        public DateTime? DateVacated_2 { get; set; }
        public bool? IsOffice_1 { get; set; }
        public bool? IsOffice_2 { get; set; }
        public bool? IsResidence_1 { get; set; }
        public bool? IsResidence_2 { get; set; }
        public bool? IsGuestHouse_1 { get; set; }
        public bool? IsGuestHouse_2 { get; set; }
        public bool? IsHotel_1 { get; set; }
        public bool? IsHotel_2 { get; set; }
        public int? CostPaidBy_1 { get; set; }
        public int? CostPaidBy_2 { get; set; }
        public int? LandlordFK_1 { get; set; }
        public int? LandlordFK_2 { get; set; }
        public int? LastInspectionFK_1 { get; set; }
        public int? LastInspectionFK_2 { get; set; }
        public string Notes_1 { get; set; }
        public string Notes_2 { get; set; }
        public string LocationName_1 { get; set; }
        public string LocationName_2 { get; set; }
        public bool? AddressVerified_1 { get; set; }
        public bool? AddressVerified_2 { get; set; }
        public int? VerifiedBy_1 { get; set; }
        public int? VerifiedBy_2 { get; set; }
        public string AdjoiningStreets_1 { get; set; }
        public string AdjoiningStreets_2 { get; set; }
        string SysDataSP = "dar.pCRUD_NoncorporateMaritalProfile";
        #endif

        public NoncorporateLocation_Search() { }

        public string Search()
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (NoncorporateFK_1 == null ? "" : ",@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true))
                + (NoncorporateFK_2 == null ? "" : ",@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true))
                + (AddressLocationFK_1 == null ? "" : ",@AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true))
                + (AddressLocationFK_2 == null ? "" : ",@AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true))
                + (DateOccupied_1 == null ? "" : ",@DateOccupied_1=" + Utils.valNull(Utils.ToDateString(DateOccupied_1)))
                + (DateOccupied_2 == null ? "" : ",@DateOccupied_2=" + Utils.valNull(Utils.ToDateString(DateOccupied_2)))
                + (DateVacated_1 == null ? "" : ",@DateVacated_1=" + Utils.valNull(Utils.ToDateString(DateVacated_1)))
                + (DateVacated_2 == null ? "" : ",@DateVacated_2=" + Utils.valNull(Utils.ToDateString(DateVacated_2)))
                + (IsOffice_1 == null ? "" : ",@IsOffice_1=" + Utils.valNull(IsOffice_1.ToString(), true))
                + (IsResidence_1 == null ? "" : ",@IsResidence_1=" + Utils.valNull(IsResidence_1.ToString(), true))
                + (IsGuestHouse_1 == null ? "" : ",@IsGuestHouse_1=" + Utils.valNull(IsGuestHouse_1.ToString(), true))
                + (IsHotel_1 == null ? "" : ",@IsHotel_1=" + Utils.valNull(IsHotel_1.ToString(), true))
                + (CostPaidBy_1 == null ? "" : ",@CostPaidBy_1=" + Utils.valNull(CostPaidBy_1.ToString(), true))
                + (CostPaidBy_2 == null ? "" : ",@CostPaidBy_2=" + Utils.valNull(CostPaidBy_2.ToString(), true))
                + (LandlordFK_1 == null ? "" : ",@LandlordFK_1=" + Utils.valNull(LandlordFK_1.ToString(), true))
                + (LandlordFK_2 == null ? "" : ",@LandlordFK_2=" + Utils.valNull(LandlordFK_2.ToString(), true))
                + (LastInspectionFK_1 == null ? "" : ",@LastInspectionFK_1=" + Utils.valNull(LastInspectionFK_1.ToString(), true))
                + (LastInspectionFK_2 == null ? "" : ",@LastInspectionFK_2=" + Utils.valNull(LastInspectionFK_2.ToString(), true))
                + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false))
                + (LocationName_1 == null ? "" : ",@LocationName_1=" + Utils.valNull(LocationName_1, false))
                + (AddressVerified_1 == null ? "" : ",@AddressVerified_1=" + Utils.valNull(AddressVerified_1.ToString(), true))
                + (VerifiedBy_1 == null ? "" : ",@VerifiedBy_1=" + Utils.valNull(VerifiedBy_1.ToString(), true))
                + (VerifiedBy_2 == null ? "" : ",@VerifiedBy_2=" + Utils.valNull(VerifiedBy_2.ToString(), true))
                + (AdjoiningStreets_1 == null ? "" : ",@AdjoiningStreets_1=" + Utils.valNull(AdjoiningStreets_1, false));
        }
    }

    [Table("tbNoncorporateMaritalProfile", Schema = "dbo")]
    public class NoncorporateMaritalProfile
    {
        public string _ModelName { get { return "NoncorporateMaritalProfile"; } }
        public string _TableName { get { return "dar.tbNoncorporateMaritalProfile"; } }
        public string _SelectSQL { get { return "SELECT * FROM dar.vdNoncorporateMaritalProfile WHERE EntryID=@id"; } }
        static string SysDataSP = "dar.pCRUD_NoncorporateMaritalProfile";
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&amp;", "&").Replace("&lt;", "<").Replace("&#133;", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&amp;", "&").Replace("&lt;", "<").Replace("&gt;", ">")
                .Replace("\r\n", "<br />").Replace("\"", "\\\"");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                    + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "&")
                    + (NoncorporateFK < 1 ? "" : (withParents ? "NoncorporateFK=" + NoncorporateNoncorporateFK.ToStringUrlParameters(withParents) + "&" : "NoncorporateFK=" + NoncorporateFK.ToString() + "&"))
                    + (MaritalStatusFK < 1 ? "" : (withParents ? "MaritalStatusFK=" + MaritalStatusMaritalStatusFK.ToStringUrlParameters(withParents) + "&" : "MaritalStatusFK=" + MaritalStatusFK.ToString() + "&"))
                    + (EffectiveDate == null ? "EffectiveDate={ts '1900-01-01 00:00:00.000'}&" : "EffectiveDate={ts '" + EffectiveDate.ToString() + "&")
                    + (string.IsNullOrEmpty(Notes) ? "Notes=" + "&" : "Notes=" + Notes + "&")
                    + (CreatedBy == null ? "CreatedBy=0&" : "CreatedBy=" + CreatedBy.ToString() + "&")
                    + (CreatedOn == null ? "CreatedOn={ts '1900-01-01 00:00:00.000'}&" : "CreatedOn={ts '" + CreatedOn.ToString() + "&")
                    + (UpdatedBy == null ? "UpdatedBy=0&" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                    + (UpdatedOn == null ? "UpdatedOn={ts '1900-01-01 00:00:00.000'}&" : "UpdatedOn={ts '" + UpdatedOn.ToString() + "&")
                    + "IsDeleted="
                    + IsDeleted.ToString() + "&"
                    + "SysRowVersion="
                    + SysRowVersion.ToString() + "&"
                    + (string.IsNullOrEmpty(SysRef) ? "SysRef=" + "&" : "SysRef=" + SysRef + "&")
                    + (SpouseFK == null ? "" : (withParents ? "SpouseFK=" + NoncorporateSpouseFK.ToStringUrlParameters(withParents) + "&" : "SpouseFK=" + SpouseFK.ToString() + "&"))
                    + (ChangeOfNameFK == null ? "" : (withParents ? "ChangeOfNameFK=" + ChangeOfNameChangeOfNameFK.ToStringUrlParameters(withParents) + "&" : "ChangeOfNameFK=" + ChangeOfNameFK.ToString() + "&"))
                    + (WeddingFK == null ? "" : (withParents ? "WeddingFK=" + WeddingWeddingFK.ToStringUrlParameters(withParents) + "&" : "WeddingFK=" + WeddingFK.ToString() + "&"))
                    + (DivorceFK == null ? "" : (withParents ? "DivorceFK=" + DivorceDivorceFK.ToStringUrlParameters(withParents) + "&" : "DivorceFK=" + DivorceFK.ToString() + "&"))
                    + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("<br>", "");
        }

        public int EntryID { get; set; }

        public int NoncorporateFK { get; set; }

        public int MaritalStatusFK { get; set; }

        public DateTime? EffectiveDate { get; set; }

        public string Notes { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

        public int? SpouseFK { get; set; }

        public int? ChangeOfNameFK { get; set; }

        public int? WeddingFK { get; set; }

        public int? DivorceFK { get; set; }

        [ForeignKey("NoncorporateFK")]
        [InverseProperty("NoncorporateMaritalProfileNoncorporateFKs")]
        public virtual Noncorporate NoncorporateNoncorporateFK
        {
            get
            {
                return (NoncorporateFK < 1 ? null : this._NoncorporateNoncorporateFK == null ? (this._NoncorporateNoncorporateFK = DTO.Noncorporate_X("SELECT * FROM dar.vdNoncorporate WHERE EntryID=" + NoncorporateFK.ToString()).FirstOrDefault()) : this._NoncorporateNoncorporateFK);
            }
        } private Noncorporate _NoncorporateNoncorporateFK;

        [ForeignKey("MaritalStatusFK")]
        [InverseProperty("NoncorporateMaritalProfileMaritalStatusFKs")]
        public virtual MaritalStatus MaritalStatusMaritalStatusFK
        {
            get
            {
                return (MaritalStatusFK < 1 ? null : this._MaritalStatusMaritalStatusFK == null ? (this._MaritalStatusMaritalStatusFK = DTO.MaritalStatus_X("SELECT * FROM dar.vdMaritalStatus WHERE EntryID=" + MaritalStatusFK.ToString()).FirstOrDefault()) : this._MaritalStatusMaritalStatusFK);
            }
        } private MaritalStatus _MaritalStatusMaritalStatusFK;

        [ForeignKey("SpouseFK")]
        [InverseProperty("NoncorporateMaritalProfileSpouseFKs")]
        public virtual Noncorporate NoncorporateSpouseFK
        {
            get
            {
                return (SpouseFK == null ? null : this._NoncorporateSpouseFK == null ? (this._NoncorporateSpouseFK = DTO.Noncorporate_X("SELECT * FROM dar.vdNoncorporate WHERE EntryID=" + SpouseFK.ToString()).FirstOrDefault()) : this._NoncorporateSpouseFK);
            }
        } private Noncorporate _NoncorporateSpouseFK;

        [ForeignKey("ChangeOfNameFK")]
        [InverseProperty("NoncorporateMaritalProfileChangeOfNameFKs")]
        public virtual ChangeOfName ChangeOfNameChangeOfNameFK
        {
            get
            {
                return (ChangeOfNameFK == null ? null : this._ChangeOfNameChangeOfNameFK == null ? (this._ChangeOfNameChangeOfNameFK = DTO.ChangeOfName_X("SELECT * FROM dar.vdChangeOfName WHERE EntryID=" + ChangeOfNameFK.ToString()).FirstOrDefault()) : this._ChangeOfNameChangeOfNameFK);
            }
        } private ChangeOfName _ChangeOfNameChangeOfNameFK;

        [ForeignKey("WeddingFK")]
        [InverseProperty("NoncorporateMaritalProfileWeddingFKs")]
        public virtual Wedding WeddingWeddingFK
        {
            get
            {
                return (WeddingFK == null ? null : this._WeddingWeddingFK == null ? (this._WeddingWeddingFK = DTO.Wedding_X("SELECT * FROM dar.vdWedding WHERE EntryID=" + WeddingFK.ToString()).FirstOrDefault()) : this._WeddingWeddingFK);
            }
        } private Wedding _WeddingWeddingFK;

        [ForeignKey("DivorceFK")]
        [InverseProperty("NoncorporateMaritalProfileDivorceFKs")]
        public virtual Divorce DivorceDivorceFK
        {
            get
            {
                return (DivorceFK == null ? null : this._DivorceDivorceFK == null ? (this._DivorceDivorceFK = DTO.Divorce_X("SELECT * FROM dar.vdDivorce WHERE EntryID=" + DivorceFK.ToString()).FirstOrDefault()) : this._DivorceDivorceFK);
            }
        } private Divorce _DivorceDivorceFK;


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search)
                + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }


        public static string RowFirst(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search)
                + ",@EntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search)
                + ",@EntryID2=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search)
                + ",@EntryID2P=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search)
                + ",@EntryID1N=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
