/*
 * Reads child rows of one BillDetails record by building T-SQL select text and passing it to DTO
 * methods that return typed collections. Most methods check an optional extra condition with
 * CRUD.IsFilterCondition and prefix it with " and " unless it already begins with "and". They
 * append it after a where clause that compares BillDetails_EntryID, cast to nvarchar(max), with
 * this instance's EntryID as a quoted string. Column aliases rename table columns to the names
 * each result type carries, and several queries use top 1, so at most one row comes back. The
 * methods only read EntryID and write no field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
  public partial class BillDetails
  {
    public async Task<ICollection<Probate>> Probate(string wheres = "")
    {
        // The filter is joined with " and " rather than "Where " because each query already has
        // its own where clause. The test has no trailing space, so "Amount > 0" becomes " and
        // Amount > 0", while "AND Amount > 0" and "and(x=1)" are kept as written.
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // The where clause compares text, not numbers. With EntryID 42 it reads
      // cast([BillDetails_EntryID] as nvarchar(max)) = '42', and a filter "Amount > 0" follows on
      // the next line as " and Amount > 0". isnull(a.Quantity,0) turns a null Quantity into 0, so
      // Amount is never null.
      var dt = await DTO.Probate(@"
select 
    a.BillDetails_EntryID as BillDetailsID
    ,a.EntryId as EntryID
    ,a.Deceased as Name
    ,a.NationalId as NationalID
    ,isnull(a.Quantity,0) as Amount

from
    tbServicesProbate a

where
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                EntryID.ToString() + @"'
    " +
                                wheres +
                                @"
");

      return dt;
    }

    public async Task<ICollection<PropertyInsurance>> PropertyInsurance(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // top 1 limits the result to at most one row, so the collection holds zero or one item. The
      // inner join keeps only rows whose Chargeitems_EntryID matches an EntryId in
      // ChargeProvider.dbo.tbChargeItems, which supplies ChargeItem and ChargeItemID. convert(int,
      // a.[Units]) raises a conversion error for a Units value that cannot become an int.
      var dt = await DTO.PropertyInsurance(@"
Select top 1
    a.EntryId as EntryID 
	,a.BillDetails_EntryID as BillDetailsID
	,a.MarketValue as MarketValue
	,a.Quantity as Quantity 
	,a.OldTitleNo as OldTitleNo 
	,a.TitleNo as NewTitleNo 
	,a.LRNo as Lrno 
	,cast(a.EffectiveDate as datetime) as EffectiveDate 
	,a.Size as Area 
	,d.ChargeItem as ChargeItem
	,d.EntryID as ChargeItemID 
	,convert(int, a.[Units]) Units 
from 
	tbserviceslandser a
	inner join ChargeProvider.dbo.tbChargeItems d on 
		d.EntryId = a.Chargeitems_EntryID
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                     EntryID.ToString() + @"'
    " +
                                     wheres +
                                     @"
");

      return dt;
    }

    public async Task<ICollection<PropertyOwnershipChange>> PropertyOwnershipChange(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Selects the same aliases as PropertyInsurance, but from tbservicesowchg and without top 1.
      // Every matching row that has a charge item in tbChargeItems is returned.
      var dt = await DTO.PropertyOwnershipChange(@"
select 
    a.BillDetails_EntryID as BillDetailsID
	,a.EntryId as EntryID
	,a.MarketValue as MarketValue
	,a.OldTitleNo as OldTitleNo
	,a.TitleNo as NewTitleNo
	,a.LRNo as Lrno
	,cast(a.EffectiveDate as datetime) as EffectiveDate
	,a.Size as Area
	,d.ChargeItem as ChargeItem
	,d.EntryID as ChargeItemID
	,a.Quantity as Quantity
	,convert(int, a.[Units]) Units
from 
	tbservicesowchg a
	inner join ChargeProvider.dbo.tbChargeItems d on 
		d.EntryId = a.Chargeitems_EntryID
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                              EntryID.ToString() + @"'
    " +
                                              wheres +
                                              @"
");

      return dt;
    }

    public async Task<ICollection<PublicEventPermit>> PublicEventPermit(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Reads tbServicesRent with no join. TrafficViolation_EntryID is selected twice, as RentID
      // and as TrafficViolationID, so both carry the same value in each row.
      var dt = await DTO.PublicEventPermit(@"
select 
	a.TrafficViolation_EntryID as RentID
	,a.BillDetails_EntryID as BillDetailsID
	,a.EntryId as EntryID
	,a.Contract_EntryID as ContractID
	,a.PreviousBalance as PreviousBalance
	,a.TrafficViolation_EntryID as TrafficViolationID
	,a.Payments as Payments
	,a.Rent as Rent
	,a.ContractorNo as ContractorNo
	,a.ContractorNational as ContractorNational
	,a.ContractorName as ContractorName
	,a.ContractorPhone as ContractorPhone
	,a.ContractorEmail as ContractorEmail
	,a.ContractorPostalAddress as ContractorPostalAddress
	,a.ContractorPostalCode as ContractorPostalCode
	,a.ContractorAddress as ContractorAddress
	,a.ContractorTown as ContractorTown

from 
	tbServicesRent a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                            EntryID.ToString() + @"'
    " +
                                            wheres + @"
");

      return dt;
    }

    public async Task<ICollection<ShipmentItemsCharges>> ShipmentItemsCharges(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // No column of d is selected, but the inner join still drops shipment rows that have no
      // matching charge item. Removing the join would change which rows top 1 can pick from.
      var dt = await DTO.ShipmentItemsCharges(@"
Select top 1
    a.BillDetails_EntryID as BillDetailsID,
    a.EntryId as EntryID,
    a.Quantity as Quantity,
    convert(int, a.[Units]) Units
from 
	tbservicesshipment a
    inner join ChargeProvider.dbo.tbChargeItems d on 
		d.EntryId = a.Chargeitems_EntryID
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                              EntryID.ToString() + @"'
    " +
                                              wheres +
                                              @"
");

      return dt;
    }

    public async Task<ICollection<StampDuty>> StampDuty(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Columns ending in _Val are renamed without the suffix, for example Contract_Val to
      // ContractValue, and Payable_Val is renamed to StampDutyCaulled. NoofCopies and Type are the
      // two columns that TitleDocValidationAppn does not read. All matching rows are returned.
      var dt = await DTO.StampDuty(@"
select 
	a.TaxFilingProcessingAssessment_EntryID as FilingID
	,a.BillDetails_EntryID as BillDetailsID
	,a.EntryId as EntryID
	,a.Contract_EntryID as ContractID
	,a.Contract_Val as ContractValue
	,a.Derivedvalue_Val as DerivedValue
	,a.Rate_Val as TaxedPercentage
	,a.Payable_Val as StampDutyCaulled
	,a.Balance_Val as BalanceDue
	,a.StampDutyAssessedType as StampDutyAssessedType
	,a.StampDutyAssessedID as StampDutyAssessedID
	,a.NoofCopies as NoOfCopies
	,a.Type as CertificateType

from 
	tbServicesTaxedStampduty a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                       EntryID.ToString() + @"'
    " +
                                       wheres + @"
");

      return dt;
    }

    public async Task<ICollection<TaxAuditDetails>> TaxAuditDetails(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // TotalValue_Val is returned as TaxEvasion. With top 1 and no join, the result holds at most
      // one tbServicesTaxAudit row.
      var dt = await DTO.TaxAuditDetails(@"

Select top 1
   a.TaxAudit_EntryID  as AuditProcessID,
   a.BillDetails_EntryID as BillDetailsID,
   a.EntryId  as EntryID,   
   a.Penalty_Val as Penalty,
   a.Interest_Val as Interest,
   a.TotalValue_Val as TaxEvasion,
   a.Returns_Val as Returns,
   a.Agency_Val as Agency,
   a.Commission_Val as Commission,
   a.TaxGroup_Val as TaxGroup

from 
	tbServicesTaxAudit a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                          EntryID.ToString() + @"'
    " +
                                          wheres +
                                          @"

");

      return dt;
    }

    public async Task<ICollection<TaxAuditProcessingAssessment>> TaxAuditProcessingAssessment(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Reads the same table and returns the same aliases as TaxFilingProcessingAssessment, with
      // one difference. Here FilingProcessID comes from TaxFilingProcessingAssessment_EntryID, and
      // there it comes from TaxFilingProcessing_EntryID, so the two methods can report different
      // IDs for one row.
      var dt = await DTO.TaxAuditProcessingAssessment(@"
select top 1
	a.EntryId as EntryID
	,a.BillDetails_EntryID as BillDetailsID
	,a.TaxFilingProcessingAssessment_EntryID as FilingProcessID
	,a.NoOfItems as Quantity
	,a.TaxItem as ChargeItem
    ,a.Rate_Val as TaxRate
    ,a.TaxProcessingStampDuty_Val as StampDuty
    ,a.TaxProcessingCategoryType_ID as TaxCategory

from 
	tbServicesTaxProcess a 
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                                   EntryID.ToString() + @"'
    " +
                                                   wheres +
                                                   @"

");

      return dt;
    }

    public async Task<ICollection<TaxFilingDetails>> TaxFilingDetails(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // PaymentDates is returned as PaymentDate without a cast, unlike EffectiveDate in the
      // property queries, which is cast to datetime. top 1 keeps the result to zero or one row.
      var dt = await DTO.TaxFilingDetails(@"

Select top 1
    a.EntryId as EntryID
    ,a.BillDetails_EntryID as BillDetailsID
    , a.TaxType as TaxType
    , a.Tax_Val as TaxedPercentage
    , a.Amount_Val as TaxableVolume
    , a.TaxesPayable_Val as Payable
    ,a.Penalty_Val as Penalties
    , a.Interest_Val as Interests
    , a.TotalValue_Val as TotalPayable
    , a.Paid_Val as Paid
    , a.Balance_Val as Balance
    , a.PaymentDates as PaymentDate

from
    tbServicesTax a 
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                         EntryID.ToString() + @"'
    " +
                                         wheres +
                                         @"

");

      return dt;
    }

    public async Task<ICollection<TaxFilingProcessingAssessment>> TaxFilingProcessingAssessment(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // NoOfItems becomes Quantity and TaxItem becomes ChargeItem, the same names the property
      // queries use for quantity and charge item.
      var dt = await DTO.TaxFilingProcessingAssessment(@"
select top 1
	a.EntryId as EntryID
	,a.BillDetails_EntryID as BillDetailsID
	,a.TaxFilingProcessing_EntryID as FilingProcessID
	,a.NoOfItems as Quantity
	,a.TaxItem as ChargeItem
	,a.Rate_Val as TaxRate
	,a.TaxProcessingStampDuty_Val as StampDuty
	,a.TaxProcessingCategoryType_ID as TaxCategory

from 
	tbServicesTaxProcess a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                                       EntryID.ToString() + @"'
    " +
                                                       wheres +
                                                       @"

");
      return dt;
    }

    public async Task<ICollection<TaxFilingProcessingPayments>> TaxFilingProcessingPayments(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Reads tbServicesTaxPayroll and returns Quantity as ProcessCount. top 1 allows at most one
      // row.
      var dt = await DTO.TaxFilingProcessingPayments(@"
Select top 1
    a.EntryId as EntryID,
    a.BillDetails_EntryID as BillDetailsID,
    a.TaxFilingProcessing_EntryID as FilingID,
    a.Quantity as ProcessCount
from 
	tbServicesTaxPayroll a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                                     EntryID.ToString() + @"'
    " +
                                                     wheres + @"
");

      return dt;
    }

    public async Task<ICollection<TitleDocValidationAppn>> TitleDocValidationAppn(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Selects the StampDuty columns except NoofCopies and Type, read from
      // tbServicesTitleValidation. The deeper indent before the filter changes only whitespace in
      // the query text.
      var dt = await DTO.TitleDocValidationAppn(@"
select 
	a.TaxFilingProcessingAssessment_EntryID as FilingID
	,a.BillDetails_EntryID as BillDetailsID
	,a.EntryId as EntryID
	,a.Contract_EntryID as ContractID
	,a.Contract_Val as ContractValue
	,a.Derivedvalue_Val as DerivedValue
	,a.Rate_Val as TaxedPercentage
	,a.Payable_Val as StampDutyCaulled
	,a.Balance_Val as BalanceDue
	,a.StampDutyAssessedType as StampDutyAssessedType
	,a.StampDutyAssessedID as StampDutyAssessedID

from 
	tbServicesTitleValidation a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                          EntryID.ToString() + @"'
                                    " +
                                          wheres +
                                          @"
");

      return dt;
    }

    public async Task<ICollection<TrafficViolation>> TrafficViolation(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // IsECitizen is derived from Paid. It is 1 when Paid converted to nvarchar equals the text
      // 'true', and 0 otherwise, including when Paid is null, because a null comparison is not
      // true and falls through to ELSE. Paid itself is also returned as it is.
      var dt = await DTO.TrafficViolation(@"
select 
	a.TrafficViolation_EntryID as CaseID
	,a.BillDetails_EntryID as BillDetailsID
	,a.EntryId as EntryID
	,case when convert(nvarchar, a.Paid, 101) = 'true' then 1 ELSE 0 END as IsECitizen
    ,a.PreviousBalance as PreviousBalance
    ,a.Paid Paid
    ,a.Fine as Fine

from 
	tbServicesTic a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                          EntryID.ToString() + @"'
    " +
                                          wheres + @"
");

      return dt;
    }

    public async Task<ICollection<VatFiling>> VatFiling(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // VatExpr, Refunds, AmountPayable, Rate and DueDate have no a. alias, and they resolve
      // against tbservicesvat, the only table in the query. Quantity is returned twice, as
      // ServicableItems and as Quantity. Ration is Rate divided by 100, so a decimal Rate of 16
      // gives 0.16. A null AmountExempted is returned as 0.
      var dt = await DTO.VatFiling(@"
select 
	VatExpr as Vat
	, Refunds
    , AmountPayable
	,a.Payee as ContractorName
	,a.PIN as ContractorPinNo
    ,a.IsCaptureTaxInvoice as IsCaptureTaxInvoice
	,a.Quantity as ServicableItems
    ,a.Quantity as Quantity
	,Rate as Rate
	,Rate/100 as Ration
	,isnull(a.AmountExempted, 0) as AmountExempted
	,DueDate as DueDate 


 
from 
	tbservicesvat  a
    
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                    EntryID.ToString() + @"'
    " +
                                    wheres + @"

");

      return dt;
    }

    public async Task<ICollection<VatFiling>> VatFilingDetails(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Sends the same select as VatFiling to the same DTO.VatFiling method, differing only in
      // blank lines. Both methods therefore return the same rows for the same EntryID and filter.
      var dt = await DTO.VatFiling(@"
select 
	VatExpr as Vat
	, Refunds
    , AmountPayable
	,a.Payee as ContractorName
	,a.PIN as ContractorPinNo
    ,a.IsCaptureTaxInvoice as IsCaptureTaxInvoice
	,a.Quantity as ServicableItems
    ,a.Quantity as Quantity
	,Rate as Rate
	,Rate/100 as Ration
	,isnull(a.AmountExempted, 0) as AmountExempted
	,DueDate as DueDate 
from 
	tbservicesvat  a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                    EntryID.ToString() + @"'
    " +
                                    wheres + @"
");

      return dt;
    }

    public async Task<ICollection<VehicleInspection>> VehicleInspection(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Vehicle_EntryID is returned as ItemID. With no join and no top 1, every row matching the
      // EntryID and the filter is returned.
      var dt = await DTO.VehicleInspection(@"
select  
	a.EntryId as EntryID
	,a.BillDetails_EntryID as BillDetailsID
	,a.Vehicle_EntryID as ItemID
	,a.Quantity as Quantity
	,convert(int, a.[Units]) Units
	from 
	tbservicesvehicleinspection a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                              EntryID.ToString() + @"'
	" +
                                              wheres +
                                              @"
");

      return dt;
    }

    public async Task<ICollection<VehicleInsurance>> VehicleInsurance(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      // Column names such as Contractamount and Derivedvalue are renamed to ContractAmount and
      // DerivedValue. All matching rows are returned.
      var dt = await DTO.VehicleInsurance(@"
select 
    a.EntryId as EntryID
	,a.BillDetails_EntryID as BillDetailsID
	,a.TaxFilingProcessingAssessment_EntryID as FilingID
	,a.Contractamount as ContractAmount
	,a.Derivedvalue as DerivedValue
	,a.Taxedpercentage as TaxedPercentage
	,a.StampDutyCaulled as StampDutyCaulled
	,a.BalanceDue as BalanceDue
	,a.TaxStampId as TaxStampID
	,a.TaxAssessmentType as TaxAssessmentType
from 
	tbservicesvehicleinsurance a
where 
    cast([BillDetails_EntryID] as nvarchar(max)) = '" +
                                          EntryID.ToString() + @"'
    " +
                                          wheres +
                                          @"
");

      return dt;
    }

    /// <summary>
    /// Checks and normalises wheres in the same way as the other methods, then returns whatever
    /// DTO.VehicleLicense yields for the text passed to it.
    /// </summary>
    public async Task<ICollection<VehicleLicense>> VehicleLicense(string wheres = "")
    {
        if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(wheres)) throw new Exception("Invalid filter");
      if (wheres.Trim() != "" && !wheres.Trim().ToLower().StartsWith("and"))
        wheres = " and " + wheres;

      var dt = await DTO.VehicleLicense(@"
");

      return dt;
    }
  }
}
