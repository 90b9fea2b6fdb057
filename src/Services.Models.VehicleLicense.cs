/*
 * Holds one vehicle license row as an entity object mapped to a table by its attributes, with
 * scalar columns, foreign keys and lazily loaded parent records. The parent getters query DTO
 * lookups only on first read and cache the result in per-instance fields. The static stubs build
 * stored-procedure call strings from the shared static SysDataSP, the session user and session id,
 * a search value and paging or id arguments. ToStringUrlParameters is the single serializer, and
 * ToString, ToStringJson and ToStringUrl each derive their output from it by chained text
 * replacement. The child-collection methods compose a query from the child type's _SelectSQL plus
 * a caller filter and await the matching DTO reader.
 */
using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    //##############################################################################
    // POCOs (Plain Old CLR Object) are first class citizens in EF code first
    // For simplicty scenarios, we would like to 'send' a single class between the
    // browser and server.  So we add EF attributes on our POCOs

    // 1. C# naming convention for POCOs is singular
    // 2. Add EF Attributes  - http://msdn.microsoft.com/en-us/data/jj591583.aspx
    [Table( "tbVehicleLicense", Schema = "dbo" )]
    public partial class VehicleLicense 
    {
//##############################################################################
// Reflection on this Model

        private static string _EntityName = global::A.OTWB.B(664812);

        //a reference back to the relevant model name
        public string _ModelName { get { return global::A.OTWB.B(664556); } }
        /// <summary>
        /// Both are instance properties with fixed values, so another class can read them by
        /// creating a throwaway instance, just as the child-collection methods below do with new
        /// JobVehicleLicense()._SelectSQL.
        /// </summary>
        public string _TableName { get { return global::A.OTWB.B(664585); } }
        public string _SelectSQL { get { return global::A.OTWB.B(664618); } }

        //##############################################################################
        // Fields

        private int _EntryID;
        /// <summary>
        /// This key is not nullable, so a missing vehicle shows up as 0. The getter and the
        /// serializer treat any value below 1 as absent.
        /// </summary>
        private int _VehicleFK;
        private DateTime _LicenseStartDate;
        private DateTime _LicenseExpiryDate;
        private string _LicenseNumber;
        /// <summary>
        /// These two keys are nullable, so their absence is null, not 0, and their getters test
        /// HasValue instead of a range.
        /// </summary>
        private int? _IssuedBy;
        private int? _BillDetailsFK;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private Int64 _SysRowVersion;
        private string _SysRef;
        /// <summary>
        /// These fields cache the parent records. Once a field is filled, its getter returns it
        /// until the setter replaces it, even if the matching key changes in the meantime.
        /// </summary>
        private Vehicle _VehicleVehicleFK;
        private Corporate _CorporateIssuedBy;
        private BillDetails _BillDetailsBillDetailsFK;

        //##############################################################################
        // POCO Definition

        //Entry ID
        public virtual int EntryID { get { return _EntryID; } set { _EntryID = value; } }

        //Vehicle
        public virtual int VehicleFK { get { return _VehicleFK; } set { _VehicleFK = value; } }
        /// <summary>
        /// ForeignKey ties this navigation to VehicleFK, and InverseProperty names the collection
        /// on Vehicle that holds the other end.
        /// </summary>
        [ForeignKey( "VehicleFK" )]
        [InverseProperty( "VehicleLicenseVehicleFKs" )]
        public virtual Vehicle VehicleVehicleFK
        {
            // A key below 1 returns null without a query. Otherwise the getter returns the cached
            // record, or appends the key to a fixed prefix (VehicleFK 42 gives a string ending in
            // "42"), runs DTO.Vehicle_X and keeps the first row. If nothing matches, null is
            // cached, so the ?? runs the query again on the next read.
            get { return VehicleFK < 1 ? null : _VehicleVehicleFK ?? ( _VehicleVehicleFK = DTO.Vehicle_X( global::A.OTWB.B(210291) + VehicleFK.ToString() ).FirstOrDefault() ); } 
            set { _VehicleVehicleFK = value; } 
        }
          
        //License Start Date
        public virtual DateTime LicenseStartDate { get { return _LicenseStartDate; } set { _LicenseStartDate = value; } }

        //License Expiry Date
        public virtual DateTime LicenseExpiryDate { get { return _LicenseExpiryDate; } set { _LicenseExpiryDate = value; } }

        //License Reference No.
        public virtual string LicenseNumber { get { return _LicenseNumber; } set { _LicenseNumber = value; } }

        //Issued By
        public virtual int? IssuedBy { get { return _IssuedBy; } set { _IssuedBy = value; } }
        [ForeignKey( "IssuedBy" )]
        [InverseProperty( "VehicleLicenseIssuedBys" )]
        public virtual Corporate CorporateIssuedBy
        {
            // This getter follows the same pattern, keyed on IssuedBy. When IssuedBy has a value,
            // ToString prints just the number, so the query string ends with that id.
            get { return !IssuedBy.HasValue ? null : _CorporateIssuedBy ?? ( _CorporateIssuedBy = DTO.Corporate_X( global::A.OTWB.B(319293) + IssuedBy.ToString() ).FirstOrDefault() ); } 
            set { _CorporateIssuedBy = value; } 
        }
          
        //Bill Item Costing
        public virtual int? BillDetailsFK { get { return _BillDetailsFK; } set { _BillDetailsFK = value; } }
        [ForeignKey( "BillDetailsFK" )]
        [InverseProperty( "VehicleLicenseBillDetailsFKs" )]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            // This getter follows the same pattern for BillDetailsFK through DTO.BillDetails_X. A
            // missing row also yields null here and causes a new lookup on each read.
            get { return !BillDetailsFK.HasValue ? null : _BillDetailsBillDetailsFK ?? ( _BillDetailsBillDetailsFK = DTO.BillDetails_X( global::A.OTWB.B(227590) + BillDetailsFK.ToString() ).FirstOrDefault() ); } 
            set { _BillDetailsBillDetailsFK = value; } 
        }
          
        //Record Created By
        public virtual int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }

        //Record Created On
        public virtual DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }

        //Record Updated By
        public virtual int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }

        //Record Updated On
        public virtual DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }

        //IsDeleted
        public virtual bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }

        //##############################################################################
        // System Table Entries
        public virtual Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        /// <summary>
        /// ToStringUrlParameters always writes SysRowVersion, but it swaps in a different fixed
        /// piece when SysRef is null or empty.
        /// </summary>
        public virtual string SysRef { get { return _SysRef; } set { _SysRef = value; } }

        //##############################################################################
        // System SP Stubs

        public static string ALL( string search = "", int pageNo = 1, int pageSize = 25 )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16452) + pageNo.ToString( CultureInfo.InvariantCulture ) + global::A.OTWB.B(16477) + pageSize.ToString( CultureInfo.InvariantCulture ); }

        /// <summary>
        /// This stub and the three navigation stubs after it share ALL's prefix, session values and
        /// search text. Each one differs only in the piece placed before the id. The id is
        /// formatted with the invariant culture, so its digits never depend on the thread culture.
        /// A null SysDataSP concatenates as an empty string.
        /// </summary>
        public static string RowFirst( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16506) + id.ToString( CultureInfo.InvariantCulture ); }

        /// <summary>
        /// This differs from RowFirst only in the fixed piece placed before the id.
        /// </summary>
        public static string RowLast( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16535) + id.ToString( CultureInfo.InvariantCulture ); }

        public static string RowPrevious( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16562) + id.ToString( CultureInfo.InvariantCulture ); }

        public static string RowNext( int id, string search = "" )
            { return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue( Sessions.UserEntryID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue( Sessions.SessionID, global::A.OTWB.B(1525) ) + global::A.OTWB.B(16427) + MyCode.Utils.valNull( search ) + global::A.OTWB.B(16597) + id.ToString( CultureInfo.InvariantCulture ); }

        /// <summary>
        /// This serializes without parents, so it never triggers parent lookups. It then applies
        /// three replacements in order, each working on the output of the one before it.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters( false ).Replace( global::A.OTWB.B(10112), global::A.OTWB.B(4394) ).Replace( global::A.OTWB.B(15062), global::A.OTWB.B(8419) ).Replace( global::A.OTWB.B(6461), "" );
        }

        //##############################################################################
        // JSON Serializers

        public string ToStringJson( bool withParents = true )
        {
            // withParents defaults to true here, so every non-absent key reads its parent getter.
            // That read may run a DTO query and nest the parent's own serialization. The five
            // replacements then run left to right on the whole text, nested parents included.
            return ToStringUrlParameters( withParents ).Replace( global::A.OTWB.B(10112), global::A.OTWB.B(4394) ).Replace( global::A.OTWB.B(15062), global::A.OTWB.B(8419) ).Replace( global::A.OTWB.B(3788), global::A.OTWB.B(11900) ).Replace( global::A.OTWB.B(15067), global::A.OTWB.B(3604) ).Replace( global::A.OTWB.B(15074), global::A.OTWB.B(15079) );
        }

        //##############################################################################
        // URL Serializers

        public string ToStringUrlParameters( bool withParents = false )
        {
            // Each column adds one piece. An absent VehicleFK, IssuedBy or BillDetailsFK adds
            // nothing, while an absent EntryID, LicenseNumber or audit column adds a fixed
            // alternative piece. With withParents, a key whose row does not exist makes the getter
            // return null, and the nested ToStringUrlParameters call then throws. The dates use
            // parameterless ToString, so their format follows the current culture.
            return 
                global::A.OTWB.B(8419) + 
                ( EntryID < 1 ? global::A.OTWB.B(15109)
                : (global::A.OTWB.B(15084) + EntryID.ToString() + global::A.OTWB.B(6461)) ) + 
                ( VehicleFK < 1 ? "" : withParents ? 
                ( global::A.OTWB.B(209946) + VehicleVehicleFK.ToStringUrlParameters( withParents ) + global::A.OTWB.B(3607) ) :
                ( global::A.OTWB.B(209917) + VehicleFK.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( global::A.OTWB.B(475064) + LicenseStartDate.ToString() )+ 
                ( global::A.OTWB.B(664689) + LicenseExpiryDate.ToString() + global::A.OTWB.B(6461) )+ 
                ( string.IsNullOrEmpty( LicenseNumber ) ? global::A.OTWB.B(664773) : ( global::A.OTWB.B(664736) + LicenseNumber + global::A.OTWB.B(6461) ) ) + 
                ( IssuedBy == null ? "" : withParents ? 
                ( global::A.OTWB.B(342821) + CorporateIssuedBy.ToStringUrlParameters( withParents ) + global::A.OTWB.B(3607) ) :
                ( global::A.OTWB.B(342794) + IssuedBy.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( BillDetailsFK == null ? "" : withParents ? 
                ( global::A.OTWB.B(226504) + BillDetailsBillDetailsFK.ToStringUrlParameters( withParents ) + global::A.OTWB.B(3607) ) :
                ( global::A.OTWB.B(226467) + BillDetailsFK.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( CreatedBy == null ? global::A.OTWB.B(15897) : ( global::A.OTWB.B(15868) + CreatedBy.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( CreatedOn == null ? global::A.OTWB.B(15957) : ( global::A.OTWB.B(15928) + CreatedOn.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( UpdatedBy == null ? global::A.OTWB.B(16017) : ( global::A.OTWB.B(15988) + UpdatedBy.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( UpdatedOn == null ? global::A.OTWB.B(16077) : ( global::A.OTWB.B(16048) + UpdatedOn.ToString() + global::A.OTWB.B(6461) ) ) + 
                ( global::A.OTWB.B(16108) ) + 
                ( IsDeleted.ToString() ) + 
                ( global::A.OTWB.B(16137) ) + 
                ( SysRowVersion.ToString() ) + 
                ( global::A.OTWB.B(6461) ) + 
                ( string.IsNullOrEmpty( SysRef ) ? global::A.OTWB.B(16199) : ( global::A.OTWB.B(16176) + SysRef + global::A.OTWB.B(6461) ) ) + 
                ( global::A.OTWB.B(16224) )
                ;
        }

        /// <summary>
        /// This takes the no-parent serialization and removes three fixed pieces entirely, leaving
        /// only the text between them.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters( false ).Replace( global::A.OTWB.B(8419), "" ).Replace( global::A.OTWB.B(16224), "" ).Replace( global::A.OTWB.B(6461), "" );
        }

//##############################################################################
// JSON Family Tree Relationships


        //##############################################################################
        // Children Collections (1:m)
        //This is a 1:m Association
        public virtual async Task<ICollection<JobVehicleLicense>> JobVehicleLicenseVehicleLicenseFKs( string sqlFilter = "" )
        {
            // The query is a fixed prefix, the child's _SelectSQL, a fixed piece and then
            // sqlFilter appended verbatim. No value from this instance enters the query, so any
            // narrowing to this license must come from the caller's filter. The empty default adds
            // nothing.
            string sql = global::A.OTWB.B(14007) + new JobVehicleLicense()._SelectSQL + global::A.OTWB.B(14012) + sqlFilter;

            return ( await DTO.JobVehicleLicense( sql ) );
        }
        /// <summary>
        /// This method builds its query the same way as the one above, but through
        /// VehicleLicenseAttachment's _SelectSQL and DTO reader.
        /// </summary>
        public virtual async Task<ICollection<VehicleLicenseAttachment>> VehicleLicenseAttachmentVehicleLicenseFKs( string sqlFilter = "" )
        {
            string sql = global::A.OTWB.B(14007) + new VehicleLicenseAttachment()._SelectSQL + global::A.OTWB.B(14012) + sqlFilter;

            return ( await DTO.VehicleLicenseAttachment( sql ) );
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
        // Columns BusinessLogic.VehicleAccidentReport-VehicleLicense.cs reads on VehicleLicense.
        public string CarNo { get; set; }
        /// <summary>
        /// These auto-properties have no backing field, and ToStringUrlParameters leaves them out.
        /// None of them ever appears in ToString, ToStringJson or ToStringUrl.
        /// </summary>
        public string CountryOfOriginFK { get; set; }
        public string EngineNo { get; set; }
        public DateTime ExpiryDate { get; set; }
        public decimal? InsuranceCoverageFK { get; set; }
        public string IsFamily { get; set; }
        public string IsInDubai { get; set; }
        public DateTime IssuedDate { get; set; }
        public string MaximumLadenWeight { get; set; }
        public string ModelYear { get; set; }
        public string TransactionReferenceFK { get; set; }
        public string VehiclePlateCodeFK { get; set; }
    }
}
