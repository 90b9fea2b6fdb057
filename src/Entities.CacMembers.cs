/*
 * Adds column members to the Cac entity classes as plain auto-properties, with no attributes,
 * initialisers or logic, so a reader can assign each column straight to a typed member and callers
 * read it back unchanged. Each class here is a partial declaration that the compiler merges with
 * every other declaration of the same class in this namespace; CacShareholder also gets four more
 * members in the notice members file. Value-type members start at their type's default and strings
 * start as null, so any column a reader doesn't assign keeps that default.
 */
using System;

// Columns that DTO.CacCompany-CacMeetingType.cs reads into these entities (its CacXTask readers, column by column) and that no other file
// declared; each is typed as the reader converts it.
namespace ErpWeb.Services.Models
{
    public partial class CacCompany
    {
        /// <summary>
        /// Property names must be unique across every partial declaration of CacCompany, because a
        /// same-named member anywhere in the merged class stops compilation. Check the other
        /// declarations before adding a column here.
        /// </summary>
        public string Mobile { get; set; }
        public string Address { get; set; }
        public string CigaretteNumber { get; set; }
        /// <summary>
        /// AuthAp, AuthPayabl, AuthWb, AuthMp, FactoryIden and SpecialCompany are non-nullable
        /// bool. A company whose reader never sets them reports false, which can't be told apart
        /// from a stored false.
        /// </summary>
        public bool AuthAp { get; set; }
        public bool AuthPayabl { get; set; }
        public bool AuthWb { get; set; }
        public bool AuthMp { get; set; }
        public bool FactoryIden { get; set; }
        /// <summary>
        /// Gint7 to Gint10 are plain int with no null state, so an unassigned one reads as 0.
        /// </summary>
        public int Gint7 { get; set; }
        public int Gint8 { get; set; }
        public int Gint9 { get; set; }
        public int Gint10 { get; set; }
        public bool SpecialCompany { get; set; }
        public string Gnvarchar3 { get; set; }
        public string Gnvarchar4 { get; set; }
        public string Gnvarchar5 { get; set; }
        public string Gnvarchar6 { get; set; }
        public string Gnvarchar7 { get; set; }
        public string Gnvarchar8 { get; set; }
        public string Gnvarchar9 { get; set; }
        public string Gnvarchar10 { get; set; }
        /// <summary>
        /// Gbool1 to Gbool8 follow the same rule as the other bool members and read false until
        /// assigned.
        /// </summary>
        public bool Gbool1 { get; set; }
        public bool Gbool2 { get; set; }
        public bool Gbool3 { get; set; }
        public bool Gbool4 { get; set; }
        public bool Gbool5 { get; set; }
        public bool Gbool6 { get; set; }
        public bool Gbool7 { get; set; }
        public bool Gbool8 { get; set; }
        /// <summary>
        /// Gamount and GintUnitprice are decimal while GintMe is int, so an expression that mixes
        /// them widens GintMe to decimal. Storing a decimal result back in an int member needs an
        /// explicit cast, which truncates the fraction, so 7.9m becomes 7.
        /// </summary>
        public decimal Gamount { get; set; }
        public int GintMe { get; set; }
        public decimal GintUnitprice { get; set; }
        public string CompanyNationality { get; set; }
        public string CompanyAvatarParth { get; set; }
        public string CompanyIntroduction { get; set; }
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        /// <summary>
        /// CreationTime, ModifyTime and Getdate are non-nullable DateTime. Left unassigned they
        /// hold DateTime.MinValue, which formats as year 1 rather than as an empty value.
        /// </summary>
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        /// <summary>
        /// Status is a byte and holds only 0 to 255, so a wider number needs a cast to fit. An
        /// unchecked cast keeps the low eight bits, turning 300 into 44, while a checked cast
        /// throws OverflowException.
        /// </summary>
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public string CompanyRemark { get; set; }
        public string CompanyChName { get; set; }
        public string CompanyEnAddress { get; set; }
        public string CompanyEnName { get; set; }
        public string CompanyPrincipal { get; set; }
        public string CompanyForm { get; set; }
        public string CompanyType { get; set; }
        public string BusinessName { get; set; }
        public DateTime Getdate { get; set; }
        public string InvestorName { get; set; }
        public string BusinessId { get; set; }
        public string GovernmentRegistrationCode { get; set; }
        public string Taxid { get; set; }
        public string CompanyEmail { get; set; }
        public string BusinessPlaceName { get; set; }
        public string ContactPersonName { get; set; }
        public string Telephone { get; set; }
    }

    public partial class CacShareholdersMeeting
    {
        /// <summary>
        /// OfferCapitalSum and AgreeCapitalSum are decimal but AllCapital is int, so
        /// AgreeCapitalSum / AllCapital divides in decimal after AllCapital widens. Values of 150
        /// and 400 give 0.375, and an AllCapital of 0 throws DivideByZeroException.
        /// </summary>
        public decimal OfferCapitalSum { get; set; }
        public int AllCapital { get; set; }
        public decimal AgreeCapitalSum { get; set; }
        public int Gint1 { get; set; }
        public DateTime Gdate1 { get; set; }
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        /// <summary>
        /// A meeting carries both the text CompanyId and the int CompanyIden of its company.
        /// Nothing in this class ties the two together, so code that builds or edits a meeting has
        /// to set each one itself.
        /// </summary>
        public string CompanyId { get; set; }
        public int CompanyIden { get; set; }
        public int MeetingCount { get; set; }
        public string MeetingTypeId { get; set; }
        public string MeetingSite { get; set; }
        public string Chairman { get; set; }
        public string Recorder { get; set; }
        /// <summary>
        /// AttendNumber and the other attendance counts are decimal, not int, so sums over them
        /// keep any fractional part the reader supplies.
        /// </summary>
        public decimal AttendNumber { get; set; }
        public decimal ElectronicAttendNumber { get; set; }
        public decimal AuthorizedAttendNumber { get; set; }
        public decimal AttenCapitalSum { get; set; }
        public int OfferCount { get; set; }
    }

    public partial class CacShareholdersMeetingAttachment
    {
        /// <summary>
        /// ShareholdersMeetingIden has the same int type as CacShareholdersMeeting.Iden, so an
        /// attachment is matched to its meeting by comparing the two. No check here confirms that
        /// the meeting exists.
        /// </summary>
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public string MeetingAttachmentType { get; set; }
        public int CompanyIden { get; set; }
        public int ShareholdersMeetingIden { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Char1 to Char14 stay null until assigned, so calling string methods on them needs a null
        /// check first.
        /// </summary>
        public string Char1 { get; set; }
        public string Char2 { get; set; }
        public string Char3 { get; set; }
        public string Char4 { get; set; }
        public string Char5 { get; set; }
        public string Char6 { get; set; }
        public string Char7 { get; set; }
        public string Char8 { get; set; }
        public string Char9 { get; set; }
        public string Char10 { get; set; }
        public string Char11 { get; set; }
        public string Char12 { get; set; }
        public string Char13 { get; set; }
        public string Char14 { get; set; }
    }

    public partial class CacShareholdersMeetingAttachmentType
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        /// <summary>
        /// Besides the shared bookkeeping members, the type row holds only MyName, a string that
        /// stays null until set.
        /// </summary>
        public string MyName { get; set; }
    }

    public partial class CacMeetingType
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        /// <summary>
        /// MeetingTypeId is a string, like CacShareholdersMeeting.MeetingTypeId, so a meeting finds
        /// its type by string equality. C# string equality is ordinal and case-sensitive, so "A1"
        /// and "a1" don't match.
        /// </summary>
        public string MeetingTypeId { get; set; }
        public string MeetingTypeName { get; set; }
        public string MeetingRemark { get; set; }
    }

    public partial class CacShareholder
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public int CompanyIden { get; set; }
        public string ShareholderName { get; set; }
        public string CapitalTypeId { get; set; }
        /// <summary>
        /// ShareQty through ShareQty6 are int. Summing all seven in the default unchecked context
        /// wraps past 2,147,483,647 to a negative number instead of throwing, so large totals need
        /// long or decimal arithmetic.
        /// </summary>
        public int ShareQty { get; set; }
        public int ShareQty1 { get; set; }
        public int ShareQty2 { get; set; }
        public int ShareQty3 { get; set; }
        public int ShareQty4 { get; set; }
        public int ShareQty5 { get; set; }
        public int ShareQty6 { get; set; }
        /// <summary>
        /// Nominal and Contributed are decimal here, but CacCapitalAllotment.Contributed is a
        /// string, so copying between the two needs parsing or formatting.
        /// </summary>
        public decimal Nominal { get; set; }
        public decimal Contributed { get; set; }
        public int ShareholderIden { get; set; }
        public string EntityAddress { get; set; }
        public string IdNo { get; set; }
        public string ShareholderGovernmentUnified_No { get; set; }
        public string EntityAddress2 { get; set; }
        public string ShareholderMonetaryStockholders { get; set; }
        public decimal MonetaryStockholders { get; set; }
        public string Santos { get; set; }
        public string Santos2 { get; set; }
        /// <summary>
        /// Price is decimal and Counter is int, so Price * Counter is computed in decimal. For
        /// example, 12.50 times 4 gives 50.00 and keeps the two decimal places of scale.
        /// </summary>
        public decimal Price { get; set; }
        public int Counter { get; set; }
        public string ShareholderAddress1 { get; set; }
        public string ShareholderAddress2 { get; set; }
        public string ShareholderRemark { get; set; }
        public decimal ShareSum { get; set; }
        public string ShareholderNationality { get; set; }
        public string ShareholderSex { get; set; }
        public string AnalysisCompanyNumber { get; set; }
    }

    public partial class CacSharesTransfer
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public int CompanyIden { get; set; }
        public string ShareholderName { get; set; }
        public string TransferorName { get; set; }
        public string TransfereeName { get; set; }
        public string ChangeType { get; set; }
        /// <summary>
        /// HappenDate, ResolutionAgreeDate and VoteSumDate are non-nullable DateTime, so a transfer
        /// with no such date still carries DateTime.MinValue in them.
        /// </summary>
        public DateTime HappenDate { get; set; }
        public string Resolution { get; set; }
        public string ResolutionAgree { get; set; }
        public string ResolutionAgree2 { get; set; }
        /// <summary>
        /// ResolutionAgreeCounter and ResolutionNoCounter are separate int tallies, and nothing
        /// here keeps them in step with any other count.
        /// </summary>
        public int ResolutionAgreeCounter { get; set; }
        public int ResolutionNoCounter { get; set; }
        public DateTime ResolutionAgreeDate { get; set; }
        public DateTime VoteSumDate { get; set; }
        public string ChangeReason { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// ShareTransferor and ShareTransferee are decimal amounts. They are separate from the int
        /// ShareholderIden, TransferorIden and TransfereeIden members below, which hold
        /// identifiers.
        /// </summary>
        public decimal ShareTransferor { get; set; }
        public decimal ShareTransferee { get; set; }
        public int ShareholderIden { get; set; }
        public int TransferorIden { get; set; }
        public int TransfereeIden { get; set; }
        public string Gnvarchar10 { get; set; }
        public decimal Price { get; set; }
        public int Counter { get; set; }
    }

    public partial class CacCapitalAllotment
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public int CompanyIden { get; set; }
        public string CapitalTypeId { get; set; }
        /// <summary>
        /// NumberShares and ShareValue are decimal, so NumberShares * ShareValue keeps fractions:
        /// 1000 at 1.5 gives 1500.0. ShareQty further down is a separate int that nothing here
        /// keeps in step with NumberShares.
        /// </summary>
        public decimal NumberShares { get; set; }
        public decimal ShareValue { get; set; }
        public decimal AssetTotalAmount { get; set; }
        public decimal Subscription { get; set; }
        public int SubscriptionSumCounter { get; set; }
        public decimal SubscriptionSumAmount { get; set; }
        public decimal SubscriptionSumAmount2 { get; set; }
        public int Gint1 { get; set; }
        /// <summary>
        /// Contributed is a string on this class, unlike the decimal Contributed of CacShareholder.
        /// </summary>
        public string Contributed { get; set; }
        public int ShareholderIden { get; set; }
        public int ShareQty { get; set; }
    }

    public partial class CacCapitalChange
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public int CompanyIden { get; set; }
        public string CompanyName { get; set; }
        /// <summary>
        /// ChangeAfterCapital and ChangeBeforeCapital are both decimal, so their difference is
        /// exact: 5000 after and 3500 before give 1500.
        /// </summary>
        public decimal ChangeAfterCapital { get; set; }
        public decimal ChangeBeforeCapital { get; set; }
        public string ChangeFieldName { get; set; }
        public string ChangeReason { get; set; }
    }

    public partial class CacCompanyLien
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        /// <summary>
        /// The text members of this class run from Char3 to Char16, a different range from the
        /// Char1 to Char14 of the attachment classes.
        /// </summary>
        public string Char3 { get; set; }
        public string Char4 { get; set; }
        public string Char5 { get; set; }
        public string Char6 { get; set; }
        public string Char7 { get; set; }
        public string Char8 { get; set; }
        public string Char9 { get; set; }
        public string Char10 { get; set; }
        public string Char11 { get; set; }
        public string Char12 { get; set; }
        public string Char13 { get; set; }
        public string Char14 { get; set; }
        public string Char15 { get; set; }
        public string Char16 { get; set; }
        public int CompanyIden { get; set; }
        /// <summary>
        /// HoldersDate is a string and HoldersDate2 a decimal, and neither is parsed as a date
        /// here. HoldersDate keeps whatever text was assigned.
        /// </summary>
        public string HoldersDate { get; set; }
        public decimal HoldersDate2 { get; set; }
        public string CompanyLienType { get; set; }
        public string CompanyLienName { get; set; }
    }

    public partial class CacCompanyLienAttachment
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public string CompanyLienType { get; set; }
        public int CompanyIden { get; set; }
        public int CompanyLienIden { get; set; }
        public string Remark { get; set; }
        public string HoldersDate { get; set; }
        public decimal HoldersDate2 { get; set; }
        public string Char1 { get; set; }
        public string Char2 { get; set; }
        public string Char3 { get; set; }
        public string Char4 { get; set; }
        public string Char5 { get; set; }
        public string Char6 { get; set; }
        public string Char7 { get; set; }
        public string Char8 { get; set; }
        public string Char9 { get; set; }
        public string Char10 { get; set; }
        public string Char11 { get; set; }
        public string Char12 { get; set; }
        public string Char13 { get; set; }
        public string Char14 { get; set; }
    }

    public partial class CacCompanyLienAttachmentType
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string LienType { get; set; }
    }

    public partial class CacCompanyLienHolders
    {
        public int Iden { get; set; }
        public Guid Gid { get; set; }
        public Guid CreatorSid { get; set; }
        public Guid ReviserSid { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ModifyTime { get; set; }
        public byte Status { get; set; }
        public long Serial { get; set; }
        public string CompanyId { get; set; }
        public string CompanyLienType { get; set; }
        public string Remark { get; set; }
        public int CompanyIden { get; set; }
        public int CompanyLienIden { get; set; }
        /// <summary>
        /// HoldersSwquence, HoldersDate2 and HoldersDate3 are decimal, so ordering holders by
        /// HoldersSwquence compares numbers, while ordering by the string HoldersDate compares
        /// text.
        /// </summary>
        public decimal HoldersSwquence { get; set; }
        public string HoldersName { get; set; }
        public string PersonalId { get; set; }
        public string HoldersManager { get; set; }
        public string HoldersCharder { get; set; }
        public string HoldersDate { get; set; }
        public decimal HoldersDate2 { get; set; }
        public decimal HoldersDate3 { get; set; }
        public string Char10 { get; set; }
        public string Char11 { get; set; }
        public string Char12 { get; set; }
        public string Char13 { get; set; }
        public string Char14 { get; set; }
        public string Char15 { get; set; }
        public string Char16 { get; set; }
        public string Char17 { get; set; }
        public string Char18 { get; set; }
        public string Char19 { get; set; }
        public string Char20 { get; set; }
    }
}
