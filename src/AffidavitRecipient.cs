/*
 * Describes one affidavit recipient row, linked by keys to an affidavit, a customer, a recipient
 * type and an optional email, phone and location. Each linked object is loaded on first access by
 * a query through DTO and then cached in a private field. ToStringUrlParameters can either write
 * only the keys or, when withParents is true, call those navigation properties and embed each
 * parent's own text. This means a string build can trigger database reads. The static builders
 * return SQL text for the shared SysDataSP routine and are called the same way as in the
 * document's other model.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbAffidavitRecipient", Schema="dbo")]
    public partial class AffidavitRecipient
        
    {
        /// <summary>
        /// These fields cache the navigation results. A key below 1 or null returns null with no
        /// query. Otherwise the first access runs SELECT * ... WHERE EntryID=key and keeps
        /// FirstOrDefault. If no row matches, the field stays null and the next access queries
        /// again. Once an object is cached, later changes to its key do not reload it.
        /// </summary>
        private Affidavit _affidavit;
        private Customer _customerRecipient;
        private RecipientType _recipientType;
        private CustomerEmail _customerEmail;
        private CustomerPhone _customerPhone;
        private NoncorporateLocation _noncorporateLocation;
        private CorporateLocation _corporateLocation;

        /// <summary>
        /// This is one static value shared by all instances and builders of this class.
        /// </summary>
        private static string _sysDataSP = @"dbo.sysDataSP";
        public string _ModelName { get { return @"AffidavitRecipient"; } }
        public string _TableName { get { return @"tbAffidavitRecipient"; } }
        public string _SelectSQL
        {
            get
            {
                // The address, email, phone and name columns declared below are not in this list.
                return @"SELECT TOP 26 tbAffidavitRecipient.EntryID, tbAffidavitRecipient.AffidavitFK, tbAffidavitRecipient.Recipient, tbAffidavitRecipient.Notes, tbAffidavitRecipient.RecipientTypeFK, tbAffidavitRecipient.CreatedBy, tbAffidavitRecipient.CreatedOn, tbAffidavitRecipient.UpdatedBy, tbAffidavitRecipient.UpdatedOn, tbAffidavitRecipient.IsDeleted, tbAffidavitRecipient.SysRowVersion, tbAffidavitRecipient.SysRef, tbAffidavitRecipient.CustomerEmailFK, tbAffidavitRecipient.CustomerPhoneFK, tbAffidavitRecipient.NoncorporateLocationFK, tbAffidavitRecipient.CorporateLocationFK FROM dbo.tbAffidavitRecipient AS tbAffidavitRecipient";
            }
        }

        /// <summary>
        /// This applies the same marker replacements as ToStringJson, then drops every '&amp;'.
        /// </summary>
        public override string ToString()
        { return ToStringUrlParameters(false).Replace("\r", "-=\r").Replace("\n", "+-\n").Replace("&", ""); }
        /// <summary>
        /// With withParents true by default, this string also contains every linked parent's fields
        /// and may query the database for each of them.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("\r", "-=\r").Replace("\n", "+-\n").Replace("\"", "-+\"").Replace("'", "+^'").Replace("-+-+-+", "JsonComma"); }
        /// <summary>
        /// When withParents is false only raw keys are written. When it is true each set key is
        /// replaced by the parent's full parameter text followed by "。", which marks where the
        /// nested part ends.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return 
                "&id=" + (EntryID < 1 ? "" : "" + EntryID + "") + 
                "&" + (AffidavitFK < 1 ? "" : (!withParents ? "&AffidavitFK=" + AffidavitFK + "" : "&AffidavitFK=" + AffidavitAffidavitFK.ToStringUrlParameters(withParents) + "。")) + 
                (Recipient < 1 ? "" : (withParents ? "&CustomerRecipient=" + CustomerRecipient.ToStringUrlParameters(withParents) + "。" : "&Recipient=" + Recipient.ToString() + "")) + 
                "&" + (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "" ) + 
                        "&" + (RecipientTypeFK < 1 ? "" : (withParents ? "&RecipientType=" + RecipientTypeRecipientTypeFK.ToStringUrlParameters(withParents) + "。" : "&RecipientTypeFK=" + RecipientTypeFK + "")) + 
                    $"&CreatedBy={(CreatedBy == null ? "" : "" + $"{CreatedBy}" + "")}" +
$"&CreatedOn={(CreatedOn == null ? "" : "" + $"{CreatedOn}" + "")}" +
$"&UpdatedBy={(UpdatedBy == null ? "" : "" + $"{UpdatedBy}" + "")}" +
$"&UpdatedOn={(UpdatedOn == null ? "" : "" + $"{UpdatedOn}" + "")}" +
"&IsDeleted=" + IsDeleted + 
"&SysRowVersion=" + SysRowVersion + 
"&" + (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
"&" + (CustomerEmailFK == null ? "" : (withParents ? "&CustomerEmail=" + CustomerEmailCustomerEmailFK.ToStringUrlParameters(withParents) + "。" : "&CustomerEmailFK=" + CustomerEmailFK + "")) + 
(CustomerPhoneFK == null ? "" : (withParents ? "&CustomerPhone=" + CustomerPhoneCustomerPhoneFK.ToStringUrlParameters(withParents) + "。" : "&CustomerPhoneFK=" + CustomerPhoneFK + "")) + 
(NoncorporateLocationFK == null ? "" : (withParents ? "&NoncorporateLocation=" + NoncorporateLocationNoncorporateLocationFK.ToStringUrlParameters(withParents) + "。" : "&NoncorporateLocationFK=" + NoncorporateLocationFK + "")) + 
(CorporateLocationFK == null ? "" : (withParents ? "&CorporateLocation=" + CorporateLocationCorporateLocationFK.ToStringUrlParameters(withParents) + "。" : "&CorporateLocationFK=" + CorporateLocationFK + "")) + 
"" +
"";
        }

        /// <summary>
        /// For EntryID 3 the "&amp;id=" prefix is removed first, leaving "3" before the remaining
        /// fields with all '&amp;' removed.
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters(false).Replace("&id=", "").Replace("&", "").Replace("\r", ""); }

        /// <summary>
        /// {EntryID} refer to :: Affidavit.
        /// {AffidavitFK} is current model's property.
        /// </summary>
        [ForeignKey("AffidavitFK")]
        [InverseProperty("AffidavitRecipientAffidavitFKs")]
        public virtual Affidavit AffidavitAffidavitFK { get { return AffidavitFK < 1 ? null : _affidavit ?? (_affidavit = DTO.Affidavit_X(@"SELECT * FROM tbAffidavit WHERE EntryID=" + AffidavitFK).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: Customer.
        /// {Recipient} is current model's property.
        /// </summary>
        [ForeignKey("Recipient")]
        [InverseProperty("AffidavitRecipientRecipients")]
        public virtual Customer CustomerRecipient { get { return Recipient < 1 ? null : _customerRecipient ?? (_customerRecipient = DTO.Customer_X(@"SELECT * FROM tbCustomer WHERE EntryID=" + Recipient).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: RecipientType.
        /// {RecipientTypeFK} is current model's property.
        /// </summary>
        [ForeignKey("RecipientTypeFK")]
        [InverseProperty("AffidavitRecipientRecipientTypeFKs")]
        public virtual RecipientType RecipientTypeRecipientTypeFK { get { return RecipientTypeFK < 1 ? null : _recipientType ?? (_recipientType = DTO.RecipientType_X(@"SELECT * FROM tbRecipientType WHERE EntryID=" + RecipientTypeFK).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: CustomerEmail.
        /// {CustomerEmailFK} is current model's property.
        /// </summary>
        [ForeignKey("CustomerEmailFK")]
        [InverseProperty("AffidavitRecipientCustomerEmailFKs")]
        public virtual CustomerEmail CustomerEmailCustomerEmailFK { get { return CustomerEmailFK == null ? null : _customerEmail ?? (_customerEmail = DTO.CustomerEmail_X(@"SELECT * FROM tbCustomerEmail WHERE EntryID=" + CustomerEmailFK).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: CustomerPhone.
        /// {CustomerPhoneFK} is current model's property.
        /// </summary>
        [ForeignKey("CustomerPhoneFK")]
        [InverseProperty("AffidavitRecipientCustomerPhoneFKs")]
        public virtual CustomerPhone CustomerPhoneCustomerPhoneFK { get { return CustomerPhoneFK == null ? null : _customerPhone ?? (_customerPhone = DTO.CustomerPhone_X(@"SELECT * FROM tbCustomerPhone WHERE EntryID=" + CustomerPhoneFK).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: NoncorporateLocation.
        /// {NoncorporateLocationFK} is current model's property.
        /// </summary>
        [ForeignKey("NoncorporateLocationFK")]
        [InverseProperty("AffidavitRecipientNoncorporateLocationFKs")]
        public virtual NoncorporateLocation NoncorporateLocationNoncorporateLocationFK { get { return NoncorporateLocationFK == null ? null : _noncorporateLocation ?? (_noncorporateLocation = DTO.NoncorporateLocation_X(@"SELECT * FROM tbNoncorporateLocation WHERE EntryID=" + NoncorporateLocationFK).FirstOrDefault()); } }

        /// <summary>
        /// {EntryID} refer to :: CorporateLocation.
        /// {CorporateLocationFK} is current model's property.
        /// </summary>
        [ForeignKey("CorporateLocationFK")]
        [InverseProperty("AffidavitRecipientCorporateLocationFKs")]
        public virtual CorporateLocation CorporateLocationCorporateLocationFK { get { return CorporateLocationFK == null ? null : _corporateLocation ?? (_corporateLocation = DTO.CorporateLocation_X(@"SELECT * FROM tbCorporateLocation WHERE EntryID=" + CorporateLocationFK).FirstOrDefault()); } }

        /// <summary>
        /// This builds the same paged call shape as in the document's other model, reading this
        /// class's own SysDataSP.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)})"; }

        /// <summary>
        /// The fixed code -11 and the id replace the paging arguments. The other Row builders
        /// differ only in the code.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -11, {id.ToString(CultureInfo.InvariantCulture)})"; }

        public static string RowLast(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -12, {id.ToString(CultureInfo.InvariantCulture)})"; }

        /// <summary>
        /// Same as RowFirst, but with code -19.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -19, {id.ToString(CultureInfo.InvariantCulture)})"; }

        /// <summary>
        /// Same as RowFirst, but with code -22.
        /// </summary>
        public static string RowNext(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -22, {id.ToString(CultureInfo.InvariantCulture)})"; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public int AffidavitFK { get; set; }
        public int? CorporateLocationFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? CustomerEmailFK { get; set; }
        public int? CustomerPhoneFK { get; set; }
        public string Email { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int? NoncorporateLocationFK { get; set; }
        public string Notes { get; set; }
        public decimal? Phone { get; set; }
        /// <summary>
        /// Recipient holds a Customer EntryID and is the key CustomerRecipient loads from.
        /// </summary>
        public int Recipient { get; set; }
        /// <summary>
        /// This is separate from RecipientTypeFK, which drives the navigation property and the URL
        /// text.
        /// </summary>
        public int RecipientType { get; set; }
        public int RecipientTypeFK { get; set; }
        /// <summary>
        /// Setting this redirects the SQL built by every later call to this class's static
        /// builders.
        /// </summary>
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string NameAttention { get; set; }
        public string NameLine1 { get; set; }
        public string NameLine2 { get; set; }
        public string StateProvince { get; set; }
        public string ZipPostcode { get; set; }
    }
}
