/*
 * Loads the child records of one address from twenty-two dependent tables, and each method returns
 * the rows whose AddressID equals this instance's EntryID. Every method takes the same path: it
 * turns the caller's optional filter into an extra And clause, builds a Select text that ends with
 * Order By Date Desc, and passes that text to the matching DTO loader. The loader's list comes
 * back as an ICollection. The methods share no state beyond EntryID and none calls another, so
 * they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
 public partial class AddressLocation
 {
  #region Directives 
  /// <summary>
  /// Filters is a condition fragment without a leading Where. A null, empty or whitespace-only
  /// filter skips the rewrite and adds nothing but spaces, because interpolation renders a null
  /// string as empty text. The result is then only the AddressID match.
  /// </summary>
  public async Task<ICollection<Contract>> Contract( string Filters )
  {
   // Trimming and lower-casing apply only to the test, so a filter such as ' AND x = 1' counts as
   // already joined and every other filter gets the keyword. Example: EntryID 42 and Filters
   // 'Status = 1' give Select * From tbContract Where AddressID = 42 And Status = 1 Order By Date
   // Desc.
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   // A filter that already starts with and is appended unchanged, right after the EntryID digits.
   // It must therefore carry its own leading space to stay separate from the number.
   List<Contract> Reply = await DTO.Contract( $"Select * From tbContract Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   // Rows come back newest Date first, and that order comes from the query text, not from any sort
   // in this class.
   return Reply;
  }

  public async Task<ICollection<CorporateLocation>> CorporateLocation( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CorporateLocation> Reply = await DTO.CorporateLocation( $"Select * From tbCorporateLocation Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CourseVenue>> CourseVenue( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CourseVenue> Reply = await DTO.CourseVenue( $"Select * From tbCourseVenue Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Court>> Courts( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   // The method name and the table name are plural here (tbCourts), while the element type and the
   // loader are singular (Court, DTO.Court).
   List<Court> Reply = await DTO.Court( $"Select * From tbCourts Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CrimeReporting>> CrimeReporting( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CrimeReporting> Reply = await DTO.CrimeReporting( $"Select * From tbCrimeReporting Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<DealerPlateNumber>> DealerPlateNumber( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<DealerPlateNumber> Reply = await DTO.DealerPlateNumber( $"Select * From tbDealerPlateNumber Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Deaths>> Deaths( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<Deaths> Reply = await DTO.Deaths( $"Select * From tbDeaths Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Department>> Department( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<Department> Reply = await DTO.Department( $"Select * From tbDepartment Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Deployment>> Deployment( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<Deployment> Reply = await DTO.Deployment( $"Select * From tbDeployment Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<DetainedSuspect>> DetainedSuspects( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   // Same rule for the method name: DetainedSuspects is plural, but the table and the loader are
   // singular.
   List<DetainedSuspect> Reply = await DTO.DetainedSuspect( $"Select * From tbDetainedSuspect Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<EmergencyReport>> EmergencyReport( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<EmergencyReport> Reply = await DTO.EmergencyReport( $"Select * From tbEmergencyReport Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<EmployeeAttendance>> EmployeeAttendance( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<EmployeeAttendance> Reply = await DTO.EmployeeAttendance( $"Select * From tbEmployeeAttendance Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<EventsFare>> EventsFare( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<EventsFare> Reply = await DTO.EventsFare( $"Select * From tbEventsFare Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<FilingService>> FilingService( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<FilingService> Reply = await DTO.FilingService( $"Select * From tbFilingService Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<FuelSupplierOutlet>> FuelSupplierOutlet( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<FuelSupplierOutlet> Reply = await DTO.FuelSupplierOutlet( $"Select * From tbFuelSupplierOutlet Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Hospital>> Hospital( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<Hospital> Reply = await DTO.Hospital( $"Select * From tbHospital Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<Hotel>> Hotel( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<Hotel> Reply = await DTO.Hotel( $"Select * From tbHotel Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<IcePayment>> IcePayment( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   // This lookup reads tbIcePayment by AddressID. IcePaymentAsync in the same class reads
   // dbo.IcePayment by LocationID, so the two methods query different tables and columns.
   List<IcePayment> Reply = await DTO.IcePayment( $"Select * From tbIcePayment Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CaseInvitation>> CaseInvitation( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CaseInvitation> Reply = await DTO.CaseInvitation( $"Select * From tbCaseInvitation Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CaseHearing>> CaseHearing( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CaseHearing> Reply = await DTO.CaseHearing( $"Select * From tbCaseHearing Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CacReturns>> CacReturns( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   List<CacReturns> Reply = await DTO.CacReturns( $"Select * From tbCacReturns Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }

  public async Task<ICollection<CacShareholdersMeeting>> CacShareholdersMeeting( string Filters )
  {
   if( !String.IsNullOrWhiteSpace( Filters ) && !Filters.Trim().ToLower().StartsWith( "and" ) )
    Filters = $" And { Filters }";
   // A new child table can follow this shape: the same filter handling, its own table and loader,
   // AddressID as the key and Date ordering. The target table needs both an AddressID and a Date
   // column, or the query fails when it runs.
   List<CacShareholdersMeeting> Reply = await DTO.CacShareholdersMeeting( $"Select * From tbCacShareholdersMeeting Where AddressID = { EntryID }{ Filters } Order By Date Desc" );
   return Reply;
  }
  #endregion
 }
}
