using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Net.Security;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        #region Audit

        /// <summary>
        /// Each public method in this class awaits Utils.V with the uri unchanged and hands the
        /// reader to the mapper of the same entity. All filtering therefore lives in the uri and
        /// the query behind it.
        /// </summary>
        public async static Task<List<NoncorporateLocationAttachmentType>> NoncorporateLocationAttachmentTypesAsync(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return NoncorporateLocationAttachmentType(srd);
        }
        /// <summary>
        /// Id is unboxed with no DBNull check, so it must be a non-null SQL int. Type is turned
        /// into text through ToString, so it accepts any column type.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<NoncorporateLocationAttachmentType> NoncorporateLocationAttachmentType(SqlDataReader srd)
        {
            List<NoncorporateLocationAttachmentType> Types = new List<NoncorporateLocationAttachmentType>();
            // The reader is consumed in one forward pass and is left past its last row. An empty
            // result yields an empty list, never null.
            while (srd.Read())
            {
                Types.Add(new NoncorporateLocationAttachmentType
                {
                    NonCorporateLocationAttachmentTypeId = (int)srd["Id"],
                    Type = srd["Type"].ToString()
                });
            }
            return Types;
        }
        #endif


        public async static Task<List<ServiceProviderBilling>> ServiceProviderBillings(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ServiceProviderBilling(srd);
        }
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        public static List<ServiceProviderBilling> ServiceProviderBilling(SqlDataReader srd)
        {
            List<ServiceProviderBilling> serviceProviderBillings = new List<ServiceProviderBilling>();
            while (srd.Read())
            {
                // useTax goes through its text form and Decimal.Parse, so any numeric SQL type is
                // accepted. For example, an int 15 becomes "15" and then 15m, where a (decimal?)
                // unbox would throw. A NULL stays null.
                decimal? useTax = new decimal?();
                if ((DBNull.Value != srd["useTax"]))
                    useTax = Decimal.Parse(srd["useTax"].ToString());

                // Id and LocationId are unboxed and AmountCredit, TotalTaxAmount,
                // InvoiceTotalAmount and AmountDebit are parsed, all with no DBNull check. The
                // query must therefore never return NULL in these six columns: one NULL row throws
                // out of this method and no list is returned.
                serviceProviderBillings.Add(new ServiceProviderBilling
                {
                    ServiceProviderBillingId = (int)srd["Id"],
                    LocationId = (int)srd["LocationId"],
                    PaymentDate = (DBNull.Value != srd["PaymentDate"] ? (DateTime?)srd["PaymentDate"] : null),
                    PaymentType = (DBNull.Value != srd["PaymentType"] ? srd["PaymentType"].ToString() : null),
                    AmountCredit = Decimal.Parse(srd["AmountCredit"].ToString()),
                    Creditor = srd["Creditor"].ToString(),
                    CreditorDetail = srd["CreditorDetails"].ToString(),
                    RequestDate = (DBNull.Value != srd["RequestDate"] ? (DateTime?)srd["RequestDate"] : null),
                    RefNumberInvoice = (DBNull.Value != srd["RefNumberInvoice"] ? srd["RefNumberInvoice"].ToString() : null),
                    TotalTaxAmount = Decimal.Parse(srd["TotalTaxAmount"].ToString()),
                    InvoiceTotalAmount = Decimal.Parse(srd["InvoiceTotalAmount"].ToString()),
                    SubTaxId = (DBNull.Value != srd["SubTaxId"] ? (int?)srd["SubTaxId"] : null),
                    Period = (DBNull.Value != srd["Period"] ? srd["Period"].ToString() : null),
                    YearDue = (DBNull.Value != srd["YearDue"] ? (int?)srd["YearDue"] : null),
                    AmountDebit = Decimal.Parse(srd["AmountDebit"].ToString()),
                    DueDate = (DBNull.Value != srd["DueDate"] ? (DateTime?)srd["DueDate"] : null),
                    NonCorporateLocationId = (DBNull.Value != srd["NonCorporateLocationId"] ? (int?)srd["NonCorporateLocationId"] : null),
                    BillingSheetAttachment = (DBNull.Value != srd["BillingSheetAttachment"] ? srd["BillingSheetAttachment"].ToString() : null),
                    PaymentAttachment = (DBNull.Value != srd["PaymentAttachment"] ? srd["PaymentAttachment"].ToString() : null),
                    AmountPaidBy = (DBNull.Value != srd["AmountPaidBy"] ? srd["AmountPaidBy"].ToString() : null),
                    PaymentAmount = (DBNull.Value != srd["PaymentAmount"] ? (decimal?)srd["PaymentAmount"] : null),
                    PaymentAmountEntity = (DBNull.Value != srd["PaymentAmountEntity"] ? srd["PaymentAmountEntity"].ToString() : null),
                    PaymentAuthor = (DBNull.Value != srd["PaymentAuthor"] ? srd["PaymentAuthor"].ToString() : null),
                    Currency = (DBNull.Value != srd["Currency"] ? srd["Currency"].ToString() : null),
                    NativeCurrency = (DBNull.Value != srd["NativeCurrency"] ? srd["NativeCurrency"].ToString() : null),
                    RecipientContact = (DBNull.Value != srd["RecipientContact"] ? srd["RecipientContact"].ToString() : null),
                    ContactPhone = (DBNull.Value != srd["ContactPhone"] ? srd["ContactPhone"].ToString() : null),
                    PaymentInstructions = (DBNull.Value != srd["PaymentInstructions"] ? srd["PaymentInstructions"].ToString() : null),
                    ProvenanceBilling = (DBNull.Value != srd["id_PaymentProvenance"] ? srd["id_PaymentProvenance"].ToString() : null),
                    OtherReference = (DBNull.Value != srd["OtherReference"]) ? srd["OtherReference"].ToString() : null,
                    VatRefund = (DBNull.Value != srd["VatRefund"]) ? srd["VatRefund"].ToString() : null,
                    VatRefundedRate = (DBNull.Value != srd["VatRefundedRate"]) ? srd["VatRefundedRate"].ToString() : null,
                    VatRefundEstimatedDueDate = (DBNull.Value != srd["VatRefundEstimatedDate"]) ? srd["VatRefundEstimatedDate"].ToString() : null,
                    VatRefundedAmount = (DBNull.Value != srd["VatRefundedAmount"]) ? srd["VatRefundedAmount"].ToString() : null,
                    RecoverableStampDuty = (DBNull.Value != srd["RecoverableStampDuty"]) ? srd["RecoverableStampDuty"].ToString() : null,
                    WhtRefund = (DBNull.Value != srd["WhtRefund"]) ? srd["WhtRefund"].ToString() : null,
                    WhtEstimatedDueDate = (DBNull.Value != srd["WhtEstimatedDate"]) ? srd["WhtEstimatedDate"].ToString() : null,
                    WhtRefundAmount = (DBNull.Value != srd["WhtRefundAmount"]) ? srd["WhtRefundAmount"].ToString() : null,
                    VatPayment = (DBNull.Value != srd["VatPayment"]) ? srd["VatPayment"].ToString() : null,
                    ProvenanceBanner = (DBNull.Value != srd["ProvBanner"]) ? srd["ProvBanner"].ToString() : null,
                    RemitaPaymentRef = (DBNull.Value != srd["RemitaPaymentRef"]) ? srd["RemitaPaymentRef"].ToString() : null,
                    PoNumber = (DBNull.Value != srd["PoNumber"]) ? srd["PoNumber"].ToString() : null,
                    InvoiceNumber = (DBNull.Value != srd["InvoiceNumber"]) ? srd["InvoiceNumber"].ToString() : null,
                    VatBroughtForwardAmount = (DBNull.Value != srd["VatBroughtForwardAmount"]) ? srd["VatBroughtForwardAmount"].ToString() : null,
                    Vatable = (DBNull.Value != srd["Vatable"]) ? srd["Vatable"].ToString() : null,
                    WhtBroughtForwardAmount = (DBNull.Value != srd["WhtBroughtForwardAmount"]) ? srd["WhtBroughtForwardAmount"].ToString() : null,
                    VatCharged = (DBNull.Value != srd["VatCharged"]) ? srd["VatCharged"].ToString() : null,
                    UseTax = useTax,
                    PaymentApprovalDate = (DBNull.Value != srd["PaymentApprovalDate"] ? (DateTime?)srd["PaymentApprovalDate"] : null),
                    PaymentApprovalBy = (DBNull.Value != srd["PaymentApprovalBy"] ? srd["PaymentApprovalBy"].ToString() : null),

                });
            }

            return serviceProviderBillings;
        }
        #endif

        /// <summary>
        /// The uri is passed through unchanged, and this method adds nothing to it.
        /// </summary>
        public async static Task<List<TaxPaymentExpected>> TaxPaymentExpected(string uri)
        {
            //we pass uri here becasuse the uri includes the params needs for the query
            SqlDataReader srd = await Utils.V(uri);
            return TaxPaymentExpected(srd);
        }

        public async static Task<List<TaxPaymentFromAudit>> TaxPaymentFromAudits(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return TaxPaymentFromAudit(srd);
        }

        public async static Task<List<TaxPaymentTrendAnnual>> TaxPaymentTrendAnnuals(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return TaxPaymentTrendAnnual(srd);
        }

        public async static Task<List<TaxPaymentTrendMonthly>> TaxPaymentTrendMonthlys(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return TaxPaymentTrendMonthly(srd);
        }

        public async static Task<List<Pdf>> Pdfs(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return Pdf(srd);
        }

        public async static Task<List<PdfFields>> PdfFields(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return PdfFields(srd);
        }

        /// <summary>
        /// Each column here is DBNull-checked, but the fallback differs by field. Ids, month, year
        /// and tax group ids become 0 on NULL. NextOfKinGroup, SubStamped and
        /// TaxPaymentExpectedStatus are int? yet also become 0, so a NULL cannot be told apart from
        /// a stored 0 for them. The remaining nullable fields stay null.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        public static List<TaxPaymentExpected> TaxPaymentExpected(SqlDataReader srd)
        {
            List<TaxPaymentExpected> taxPaymentExpecteds = new List<TaxPaymentExpected>();
            while (srd.Read())
            {
                // Every column named in this initializer must be present in the result set, even
                // one that is always NULL, because the name lookup throws when the column is
                // missing. The lookup tries an exact match first and then a case-insensitive one,
                // so "id" and "Id" both resolve.
                taxPaymentExpecteds.Add(new TaxPaymentExpected
                {
                    subtaxid = (DBNull.Value != srd["subtaxid"] ? (int?)srd["subtaxid"] : null),
                    TaxPaymentExpectedId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    LocationId = (DBNull.Value != srd["locationid"] ? (int)srd["locationid"] : 0),
                    OriginalTaxPaymentExpectedId = (DBNull.Value != srd["OriginalTaxPaymentExpectedId"] ? (int?)srd["OriginalTaxPaymentExpectedId"] : null),
                    LocationNameTaxPaymentExpected = (DBNull.Value != srd["TpeLocationName"] ? srd["TpeLocationName"].ToString() : null),
                    GroupTaxId = (DBNull.Value != srd["GroupTaxId"] ? (int)srd["GroupTaxId"] : 0),
                    GroupTaxName = (DBNull.Value != srd["GroupTaxName"] ? srd["GroupTaxName"].ToString() : null),
                    DetailsTaxPaymentExpected = (DBNull.Value != srd["TpeDetails"] ? srd["TpeDetails"].ToString() : null),
                    Period = (DBNull.Value != srd["Period"] ? srd["Period"].ToString() : null),
                    Rate = (DBNull.Value != srd["Rate"] ? srd["Rate"].ToString() : null),
                    CtaTaxRatesId = (DBNull.Value != srd["catrid"] ? (int?)srd["catrid"] : null),
                    CrateAndCurrency = (DBNull.Value != srd["rateAndCurrency"] ? srd["rateAndCurrency"].ToString() : null),
                    NextOfKinId = (DBNull.Value != srd["tpeNokid"] ? (int)srd["tpeNokid"] : 0),
                    Nokid = (DBNull.Value != srd["nokId"] ? (int)srd["nokId"] : 0),
                    Citizenship = (DBNull.Value != srd["citizenship"] ? srd["citizenship"].ToString() : null),
                    nokLocation = (DBNull.Value != srd["nokLocation"] ? srd["nokLocation"].ToString() : null),
                    NextOfKinGroup = (DBNull.Value != srd["nokGroup"] ? (int?)srd["nokGroup"] : 0),
                    NokName = (DBNull.Value != srd["nokName"] ? srd["nokName"].ToString() : null),
                    NextOfKinDetails = (DBNull.Value != srd["nokDetails"] ? srd["nokDetails"].ToString() : null),
                    NextOfKinEmail = (DBNull.Value != srd["nokEmail"] ? srd["nokEmail"].ToString() : null),
                    NextOfKinPostalCode = (DBNull.Value != srd["nokPostalCode"] ? srd["nokPostalCode"].ToString() : null),
                    wfSummaryId = (DBNull.Value != srd["wfSummaryId"] ? (int?)srd["wfSummaryId"] : null),
                    lastApproval = (DBNull.Value != srd["lastApproval"] ? (DateTime?)srd["lastApproval"] : null),
                    wfRreject = (DBNull.Value != srd["wfRreject"] ? (bool?)srd["wfRreject"] : null),
                    tpeRequestId = (DBNull.Value != srd["tpeRequestId"] ? (int?)srd["tpeRequestId"] : null),
                    requestDate = (DBNull.Value != srd["requestDate"] ? (DateTime?)srd["requestDate"] : null),
                    targetApprovalDate = (DBNull.Value != srd["targetApprovalDate"] ? (DateTime?)srd["targetApprovalDate"] : null),
                    stafferId = (DBNull.Value != srd["stafferId"] ? (int?)srd["stafferId"] : null),
                    additionalInfo = (DBNull.Value != srd["additionalInfo"] ? srd["additionalInfo"].ToString() : null),
                    useTaxType = (DBNull.Value != srd["useTaxType"] ? srd["useTaxType"].ToString() : null),
                    tpe_PaymentStatus = (DBNull.Value != srd["tpe_PaymentStatus"] ? srd["tpe_PaymentStatus"].ToString() : null),
                    RowId = (DBNull.Value != srd["row_id"] ? srd["row_id"].ToString() : null),
                    isCreated = (DBNull.Value != srd["isCreated"] ? (bool?)srd["isCreated"] : null),
                    createdBy = (DBNull.Value != srd["createdBy"] ? srd["createdBy"].ToString() : null),
                    ServicesObtain = (DBNull.Value != srd["tpeServicesObtained"] ? srd["tpeServicesObtained"].ToString() : null),
                    LocationName = (DBNull.Value != srd["locationName"] ? srd["locationName"].ToString() : null),
                    GroupName = (DBNull.Value != srd["groupName"] ? srd["groupName"].ToString() : null),
                    Details = (DBNull.Value != srd["details"] ? srd["details"].ToString() : null),
                    TaxGroupId = (DBNull.Value != srd["taxGroupId"] ? (int)srd["taxGroupId"] : 0),
                    SubTaxName = (DBNull.Value != srd["subTaxName"] ? srd["subTaxName"].ToString() : null),
                    SubStamped = (DBNull.Value != srd["subStamped"] ? (int?)srd["subStamped"] : 0),
                    SubTaxDetails = (DBNull.Value != srd["subDetails"] ? srd["subDetails"].ToString() : null),
                    TaxPaymentExpectedStatus = (DBNull.Value != srd["processingStatus"] ? (int?)srd["processingStatus"] : 0),
                    TaxPaymentExpectedReason = (DBNull.Value != srd["cancelReason"] ? srd["cancelReason"].ToString() : null),
                    TaxPaymentExpectedCreateDate = (DBNull.Value != srd["createDate"] ? (DateTime?)srd["createDate"] : null),
                    TaxPaymentExpectedComplianceDate = (DBNull.Value != srd["complianceDate"] ? (DateTime?)srd["complianceDate"] : null),
                    TaxPaymentExpectedMonth = (DBNull.Value != srd["tpeMonth"] ? (int)srd["tpeMonth"] : 0),
                    TaxPaymentExpectedYear = (DBNull.Value != srd["tpeYear"] ? (int)srd["tpeYear"] : 0),
                    TaxPaymentExpectedEstimatedDueDate = (DBNull.Value != srd["tpeDate"] ? (DateTime?)srd["tpeDate"] : null),
                    TaxPaymentExpectedLateDate = (DBNull.Value != srd["getSDate"] ? (DateTime?)srd["getSDate"] : null),
                    TaxPaymentExpectedLastYear = (DBNull.Value != srd["tpeLastYear"] ? (int)srd["tpeLastYear"] : 0),
                    TaxPaymentExpectedRef = (DBNull.Value != srd["tpeReference"] ? srd["tpeReference"].ToString() : null),
                    TaxPaymentExpectedYovin = (DBNull.Value != srd["yovin"] ? (int?)srd["yovin"] : null),
                    ExcludeTaxOptional1 = (DBNull.Value != srd["exculdeOptionalVal1"] ? srd["exculdeOptionalVal1"].ToString() : null),
                    ExcludeTaxOptional2 = (DBNull.Value != srd["exculdeOptionalVal2"] ? srd["exculdeOptionalVal2"].ToString() : null),
                    DueDate = (DBNull.Value != srd["DueDate"] ? (DateTime?)srd["DueDate"] : null),
                    URL = (DBNull.Value != srd["Url"] ? srd["Url"].ToString() : null),
                    Filename = (DBNull.Value != srd["filename"] ? srd["filename"].ToString() : null),
                    Reference = (DBNull.Value != srd["tpeReference"] ? srd["tpeReference"].ToString() : null),
                    ChecklistTypeId = (DBNull.Value != srd["checklistTypeId"] ? (int?)srd["checklistTypeId"] : null),
                    ClientId = (DBNull.Value != srd["clientId"] ? (int?)srd["clientId"] : null),
                    FormulaCombinationResult = (DBNull.Value != srd["formulaCombinationResult"] ? srd["formulaCombinationResult"].ToString() : null),
                    IsIncludeAdditionalPDF = (DBNull.Value != srd["isIncludeAdditionalPDF"] ? (bool?)srd["isIncludeAdditionalPDF"] : null),
                    BillingDue = (DBNull.Value != srd["BillingDue"] ? (DateTime?)srd["BillingDue"] : null),
                    BillingIsemailsent = (DBNull.Value != srd["Billingisemailsent"] ? (DateTime?)srd["Billingisemailsent"] : null),
                    BillingUrl = (DBNull.Value != srd["Billingurl"] ? (DateTime?)srd["Billingurl"] : null),
                    Payment = (DBNull.Value != srd["Payment"] ? (DateTime?)srd["Payment"] : null),
                    EResponse = (DBNull.Value != srd["eresponse"]) ? srd["eresponse"].ToString() : null,
                    EmailRR = (DBNull.Value != srd["emailreq_resp"]) ? srd["emailreq_resp"].ToString() : null,

                    Amount = (DBNull.Value != srd["Amount"]) ? (decimal?)srd["Amount"] : null,
                    CorporateTINForInvoice = (DBNull.Value != srd["corporateTINForInvoice"]) ? srd["corporateTINForInvoice"].ToString() : null,
                    IndividualTinForInvoice = (DBNull.Value != srd["individualTinForInvoice"]) ? srd["individualTinForInvoice"].ToString() : null,
                    IncludeTINForInvoice = (DBNull.Value != srd["IncludeTinForInvoice"]) ? (bool?)srd["IncludeTinForInvoice"] : null,
                    LocationNameForInvoice = (DBNull.Value != srd["LocationNameForInvoice"]) ? srd["LocationNameForInvoice"].ToString() : null,
                    CompanyNameForInvoice = (DBNull.Value != srd["companyNameForInvoice"]) ? srd["companyNameForInvoice"].ToString() : null,
                    AddressForInvoice = (DBNull.Value != srd["addressForInvoice"]) ? srd["addressForInvoice"].ToString() : null,
                    tpeStatusDetail = (DBNull.Value != srd["tpe_status_detail"]) ? srd["tpe_status_detail"].ToString() : null,
                    GroupTin = (DBNull.Value != srd["GroupTin"]) ? srd["GroupTin"].ToString() : null
                });
            }

            return taxPaymentExpecteds;
        }
        #endif

        /// <summary>
        /// processingStatus is read here as text through ToString. The expected-payment mapper
        /// unboxes the same column name as int?, which works only for an SQL int.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<TaxPaymentFromAudit> TaxPaymentFromAudit(SqlDataReader srd)
        {
          List<TaxPaymentFromAudit> taxPaymentFromAudits= new List<TaxPaymentFromAudit> ();
            while (srd.Read())
            {
                taxPaymentFromAudits.Add(new TaxPaymentFromAudit
                {
                    ProcessingStatus = (DBNull.Value != srd["processingStatus"] ? srd["processingStatus"].ToString() : null),
                    CancelReason = (DBNull.Value != srd["cancelReason"]? srd["cancelReason"].ToString() : null),
                    OriginalTaxPaymentRef = (DBNull.Value != srd["originalTaxPaymentRef"]? srd["originalTaxPaymentRef"].ToString() : null),
                    CreateDate = (DBNull.Value != srd["createDate"] ? (DateTime?)srd["createDate"] : null),
                    AdditionalInfo = (DBNull.Value != srd["additionalInfo"] ? srd["additionalInfo"].ToString() : null)
                });
            }

            return taxPaymentFromAudits;
        }
        #endif

        /// <summary>
        /// A NULL Amount becomes 0, not null, so totals over this list count missing amounts as
        /// zero. Date stays null on NULL, and a NULL id gives 0.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<TaxPaymentTrendAnnual> TaxPaymentTrendAnnual(SqlDataReader srd)
        {
            List<TaxPaymentTrendAnnual> taxPaymentTrendAnnuals = new List<TaxPaymentTrendAnnual>();
            while (srd.Read())
            {
                taxPaymentTrendAnnuals.Add(new TaxPaymentTrendAnnual
                {
                    TaxPaymentTrendAnnualId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    Amount = (DBNull.Value != srd["Amount"] ? (decimal?)srd["Amount"] : 0),
                    Date = (DBNull.Value != srd["Date"] ? (DateTime?)srd["Date"] : null)
                });
            }

            return taxPaymentTrendAnnuals;
        }
        #endif

        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<TaxPaymentTrendMonthly> TaxPaymentTrendMonthly(SqlDataReader srd)
        {
            List<TaxPaymentTrendMonthly> taxPaymentTrendMonthly = new List<TaxPaymentTrendMonthly>();
            while (srd.Read())
            {
                // total_incomeTax is parsed from text and stays null when the column is NULL.
                // Amount below is unboxed, so it must be an SQL decimal or money column, and it
                // becomes 0 on NULL. The two fields follow different NULL rules in the same row.
                decimal? total_incomeTax = new decimal?();
                if (!(DBNull.Value == srd["total_incomeTax"]))
                    total_incomeTax = Decimal.Parse(srd["total_incomeTax"].ToString());

                taxPaymentTrendMonthly.Add(new TaxPaymentTrendMonthly
                {
                    TaxPaymentTrendMonthlyId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    Amount = (DBNull.Value != srd["Amount"] ? (decimal?)srd["Amount"] : 0),
                    Date = (DBNull.Value != srd["Date"] ? (DateTime?)srd["Date"] : null),
                    Month = (DBNull.Value != srd["Month"] ? (int)srd["Month"] : 0),
                    Year = (DBNull.Value != srd["Year"] ? (int)srd["Year"] : 0),
                    TotalIncomeTax = total_incomeTax
                });
            }

            return taxPaymentTrendMonthly;
        }
        #endif

        /// <summary>
        /// The (string) casts require pdfName and pdfFormatName to be character columns. Any other
        /// SQL type throws InvalidCastException, whereas the ToString calls used in the other
        /// mappers accept any type.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<Pdf> Pdf(SqlDataReader srd)
        {
            List<Pdf> taxPaymentTrendAnnuals = new List<Pdf>();

            while (srd.Read())
            {
                taxPaymentTrendAnnuals.Add(new Pdf
                {
                    PdfId = (DBNull.Value != srd["PdfId"] ? (int)srd["PdfId"] : 0),
                    PdfName = (DBNull.Value != srd["pdfName"] ? (string)srd["pdfName"] : null),
                    pdfData_Id = (DBNull.Value != srd["PdfData_id"] ? ((int?)srd["PdfData_id"]) : null),
                    isLive = (DBNull.Value != srd["isLive"] ? ((bool?)srd["isLive"]) : null),
                    pdfFormatName = (DBNull.Value != srd["pdfFormatName"] ? ((string)srd["pdfFormatName"]) : null),
                });
            }

            return taxPaymentTrendAnnuals;
        }
        #endif

        /// <summary>
        /// This overload shares its name with the public PdfFields(string), and the argument type
        /// picks which one runs. The extra braces around the loop have no effect on scope.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        static List<PdfFields> PdfFields(SqlDataReader srd)
        {
            List<PdfFields> allPdfFields = new List<PdfFields>();
            {
                while (srd.Read())
                {

                    allPdfFields.Add(new PdfFields
                    {
                        PdfFieldsId = (DBNull.Value != srd["PdfFieldId"] ? (int)srd["PdfFieldId"] : 0),
                        PdfFieldName = (DBNull.Value != srd["fieldName"] ? (string)srd["fieldName"] : null),
                        PdfFormatName = (DBNull.Value != srd["pdfFormat"] ? (string)srd["pdfFormat"] : null),
                    });
                }
            }
            return allPdfFields;
        }
        #endif
        #endregion

        #region compliance
        public async static Task<List<ComplianceDocumentsRequested>> ComplianceDocumentsRequesteds(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceDocumentsRequested(srd);
        }

        public async static Task<List<ComplianceExpense>> ComplianceExpenses(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceExpense(srd);
        }

        public async static Task<List<ComplianceRecommendation>> ComplianceRecommendations(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceRecommendation(srd);
        }

        public async static Task<List<ComplianceResponseTeam>> ComplianceResponseTeams(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceResponseTeam(srd);
        }

        public async static Task<List<ComplianceVisit>> ComplianceVisits(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceVisit(srd);
        }

        /// <summary>
        /// This returns one ComplianceVisitAttachment per row, not a number. A caller that needs a
        /// total takes Count of the returned list.
        /// </summary>
        public async static Task<List<ComplianceVisitAttachment>> ComplianceVisitFilesCountx(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceVisitAttachment(srd);
        }

        public async static Task<List<ComplianceVisitAttachmentType>> ComplianceVisitAttachmentTypes(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceVisitAttachmentType(srd);
        }

        public async static Task<List<ComplianceVisitingTeam>> ComplianceVisitingTeams(string uri)
        {
            SqlDataReader srd = await Utils.V(uri);
            return ComplianceVisitingTeam(srd);
        }

        /// <summary>
        /// Only the ids fall back to 0. ComplianceVisitIdDocumentsRequested and LocationId are int?
        /// and stay null on NULL, so callers should check those two for null rather than 0.
        /// </summary>
        #if REPEAT // built in DTO.NoncorporateLocationAttachmentType-ComplianceExpense.cs
        public static List<ComplianceDocumentsRequested> ComplianceDocumentsRequested(SqlDataReader srd)
        {
            List<ComplianceDocumentsRequested> complianceDocumentsRequesteds= new List<ComplianceDocumentsRequested> ();
            while (srd.Read())
            {
                complianceDocumentsRequesteds.Add(new ComplianceDocumentsRequested
                {
                    ComplianceDocumentsRequestedId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    ComplianceVisitId = (DBNull.Value != srd["complianceVisitId"] ? (int)srd["complianceVisitId"] : 0),
                    ComplianceVisitIdDocumentsRequested = (DBNull.Value != srd["complianceDocumentsRequestedVisitId"] ? (int?)srd["complianceDocumentsRequestedVisitId"] : null),
                    DatePosted = (DBNull.Value != srd["datePosted"] ? (DateTime?)srd["datePosted"] : null),
                    ImplementedAssigned = (DBNull.Value != srd["implementedassigned"] ? (DateTime?)srd["implementedassigned"] : null),
                    ImplementedReceived = (DBNull.Value != srd["implementedreceived"] ? (DateTime?)srd["implementedreceived"] : null),
                    StaffPhoto = (DBNull.Value != srd["staffphoto"] ? srd["staffphoto"].ToString() : null),
                    StaffNamePosted = (DBNull.Value != srd["staffuserpostedrequestame"] ? srd["staffuserpostedrequestame"].ToString() : null),
                    ThirdPartyResponse = (DBNull.Value != srd["thirdPartyResponse"] ? srd["thirdPartyResponse"].ToString() : null),
                    ThirdPartyResponseDate = (DBNull.Value != srd["thirdPartyResponseDate"] ? (DateTime?)srd["thirdPartyResponseDate"] : null),
                    LocationName = (DBNull.Value != srd["locationName"] ? srd["locationName"].ToString() : null),
                    LocationId = (DBNull.Value != srd["locationId"] ? (int?)srd["locationId"] : null),
                    FilePath = (DBNull.Value != srd["filePath"] ? srd["filePath"].ToString() : null),
                    File = (DBNull.Value != srd["file"] ? srd["file"].ToString() : null),
                    FileNameForMail = (DBNull.Value != srd["filenameForMail"] ? srd["filenameForMail"].ToString() : null),
                    FileExtension = (DBNull.Value != srd["fileExtension"] ? srd["fileExtension"].ToString() : null),
                    DocumentName = (DBNull.Value != srd["documentName"] ? srd["documentName"].ToString() : null),
                    RemarkByComplianceRequestor = (DBNull.Value != srd["remark_by_compliance_requestor"] ? srd["remark_by_compliance_requestor"].ToString() : null),
                    RequestStatus = (DBNull.Value != srd["requestStatus"] ? srd["requestStatus"].ToString() : null),
                    SentToNokSuccessfully = (DBNull.Value != srd["sentToNokSuccessfully"] ? (bool?)srd["sentToNokSuccessfully"] : null),
                    DateSentToNokSuccessfully = (DBNull.Value != srd["dateSentToNokSuccessfully"] ? (DateTime?)srd["dateSentToNokSuccessfully"] : null),
                    DateCreated = (DBNull.Value != srd["DateCreated"] ? (DateTime?)srd["DateCreated"] : null),
                    DateModified = (DBNull.Value != srd["DateModified"] ? (DateTime?)srd["DateModified"] : null),
                    DatedDeleted = (DBNull.Value != srd["DateOfDeleted"] ? (DateTime?)srd["DateOfDeleted"] : null),
                    DeletedPhotos = (DBNull.Value != srd["DeletedPhotos"] ? srd["DeletedPhotos"].ToString() : null),
                    ClientComments = (DBNull.Value != srd["ClientComments"] ? srd["ClientComments"].ToString() : null),
                    PdfPages = (DBNull.Value != srd["pdfPages"] ? srd["pdfPages"].ToString() : null),
                    RecomendationsHostelResults = (DBNull.Value != srd["RecommendationsIdResult"] ? srd["RecommendationsIdResult"].ToString() : null),
                    ComplianceReportArchivedHostel = (DBNull.Value != srd["ComplianceReportsArchivedIdResult"] ? srd["ComplianceReportsArchivedIdResult"].ToString() : null),
                    RecomendationsFlowResults = (DBNull.Value != srd["RecommendationsIdResult"] ? srd["RecommendationsIdResult"].ToString() : null),
                    ComplianceReportArchivedFlow = (DBNull.Value != srd["ComplianceReportsArchivedIdResult"] ? srd["ComplianceReportsArchivedIdResult"].ToString() : null),
                    ChecklistFormulaId = (DBNull.Value != srd["checklistFormulaId"] ? (int?)srd["checklistFormulaId"] : null),
                    ChecklistFormulaName = (DBNull.Value != srd["checklistFormulaName"] ? srd["checklistFormulaName"].ToString() : null),
                    ChecklistIdComb = (DBNull.Value != srd["ChecklistIdComb"] ? srd["ChecklistIdComb"].ToString() : null),
                    ChecklistNameComb = (DBNull.Value != srd["ChecklistNameComb"] ? srd["ChecklistNameComb"].ToString() : null),
                    HelpChecklist = (DBNull.Value != srd["HelpChecklist"] ? (bool?)srd["HelpChecklist"] : null),
                    HelpChecklistedUpdatedPer = (DBNull.Value != srd["HelpChecklistUpdatedPer"] ? srd["HelpChecklistUpdatedPer"].ToString() : null),
                    HelpChecklistUpdatedDate = (DBNull.Value != srd["HelpChecklistUpdatePerDate"] ? (DateTime?)srd["HelpChecklistUpdatePerDate"] : null),
                });
            }

            return complianceDocumentsRequesteds;
        }
        #endif

        /// <summary>
        /// A NULL paid becomes false, so "not paid" and "unknown" look the same to callers.
        /// AmountCredit and TotalAmount are unboxed as decimal and must come from decimal or money
        /// columns. The tax amounts such as vat, cit and pit are kept as their database text, not
        /// as numbers.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        static List<ComplianceExpense> ComplianceExpense(SqlDataReader srd)
        {
            List<ComplianceExpense> complianceExpenses = new List<ComplianceExpense>();
            while (srd.Read())
            {
                complianceExpenses.Add(new ComplianceExpense
                {
                    ComplianceVisitId = (DBNull.Value != srd["complianceVisitId"] ? (int)srd["complianceVisitId"] : 0),
                    TicketNumber = (DBNull.Value != srd["txn_number"] ? srd["txn_number"].ToString() : null),
                    InvoiceNumber = (DBNull.Value != srd["invoiceNumber"] ? srd["invoiceNumber"].ToString() : null),
                    AmountCredit = (DBNull.Value != srd["amountCredit"] ? (decimal?)srd["amountCredit"] : null),
                    CreditDetails = (DBNull.Value != srd["creditDetails"] ? srd["creditDetails"].ToString() : null),
                    Paid = (DBNull.Value != srd["paid"] ? (bool?)srd["paid"] : false),
                    PaidDate = (DBNull.Value != srd["paidDate"] ? (DateTime?)srd["paidDate"] : null),
                    TotalCost = (DBNull.Value != srd["totalCost"] ? srd["totalCost"].ToString() : null),
                    IncomeTax = (DBNull.Value != srd["incomeTax"] ? srd["incomeTax"].ToString() : null),
                    VatWithHoldingIncomeTax = (DBNull.Value != srd["vatWithHoldingIncomeTax"] ? srd["vatWithHoldingIncomeTax"].ToString() : null),
                    VatWithHoldingIncomeTaxRemittance = (DBNull.Value != srd["vatWithHoldingIncomeTaxRemittance"] ? srd["vatWithHoldingIncomeTaxRemittance"].ToString() : null),
                    WithHoldingTax = (DBNull.Value != srd["withHoldingTax"] ? srd["withHoldingTax"].ToString() : null),
                    Vat = (DBNull.Value != srd["vat"] ? srd["vat"].ToString() : null),
                    Cit = (DBNull.Value != srd["cit"] ? srd["cit"].ToString() : null),
                    Pit = (DBNull.Value != srd["pit"] ? srd["pit"].ToString() : null),
                    SocialWithHolding = (DBNull.Value != srd["socialWithHolding"] ? srd["socialWithHolding"].ToString() : null),
                    OtherTaxes = (DBNull.Value != srd["otherTaxes"] ? srd["otherTaxes"].ToString() : null),
                    OtherTaxesDetails = (DBNull.Value != srd["otherTaxesDetails"] ? srd["otherTaxesDetails"].ToString() : null),
                    StampedDuty = (DBNull.Value != srd["stampedDuty"] ? srd["stampedDuty"].ToString() : null),
                    Wpf = (DBNull.Value != srd["wpf"] ? srd["wpf"].ToString() : null),
                    Gct = (DBNull.Value != srd["gct"] ? srd["gct"].ToString() : null),
                    MobilityLevy = (DBNull.Value != srd["mobilityLevy"] ? srd["mobilityLevy"].ToString() : null),
                    ComplianceInformationId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    TotalAmount = (DBNull.Value != srd["TotalAmount"] ? (decimal?)srd["TotalAmount"] : null)
                });
            }

            return complianceExpenses;
        }
        #endif

        /// <summary>
        /// InformationTypeIdPk is int? but becomes 0 on NULL. Every other nullable field here stays
        /// null. Column names such as implemationAssignedDue and recomendationsPhotos are read
        /// exactly as spelled, so renaming the SQL column means changing these strings.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        public static List<ComplianceRecommendation> ComplianceRecommendation(SqlDataReader srd)
        {
            List<ComplianceRecommendation> complianceRecommendations = new List<ComplianceRecommendation>();
            while (srd.Read())
            {
                complianceRecommendations.Add(new ComplianceRecommendation
                {
                    RecommendationsId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    MainArea = (DBNull.Value != srd["mainArea"] ? srd["mainArea"].ToString() : null),
                    ObservationIssue = (DBNull.Value != srd["observationIssue"] ? srd["observationIssue"].ToString() : null),
                    Explanation = (DBNull.Value != srd["explanation"] ? srd["explanation"].ToString() : null),
                    Recommendation = (DBNull.Value != srd["recommendations"] ? srd["recommendations"].ToString() : null),
                    ImplemenationAssignedDue = (DBNull.Value != srd["implemationAssignedDue"] ? (DateTime?)srd["implemationAssignedDue"] : null),
                    ImplementationTimelines = (DBNull.Value != srd["implementationTimelines"] ? (int?)srd["implementationTimelines"] : null),
                    FollowUpDueDate = (DBNull.Value != srd["followUpDueDate"] ? (DateTime?)srd["followUpDueDate"] : null),
                    ResponseFromClient = (DBNull.Value != srd["responseFromClient"] ? srd["responseFromClient"].ToString() : null),
                    ComplianceProgress = (DBNull.Value != srd["complianceProgress"] ? srd["complianceProgress"].ToString() : null),
                    FollowUpRemark = (DBNull.Value != srd["followUpRemark"] ? srd["followUpRemark"].ToString() : null),
                    ProgressRemark = (DBNull.Value != srd["progressRemark"] ? srd["progressRemark"].ToString() : null),
                    EmergingRisk = (DBNull.Value != srd["emergingRisk"] ? srd["emergingRisk"].ToString() : null),
                    Photo = (DBNull.Value != srd["recomendationsPhotos"] ? srd["recomendationsPhotos"].ToString() : null),
                    PhotoFilePath = (DBNull.Value != srd["recomendationsPhotosFilepath"] ? srd["recomendationsPhotosFilepath"].ToString() : null),
                    PhotoFile = (DBNull.Value != srd["recomendationsPhotosFile"] ? srd["recomendationsPhotosFile"].ToString() : null),
                    PhotoFileExtension = (DBNull.Value != srd["recomendationsPhotosFileExtension"] ? srd["recomendationsPhotosFileExtension"].ToString() : null),
                    RecomendationOwner = (DBNull.Value != srd["recomendationOwner"] ? srd["recomendationOwner"].ToString() : null),
                    ComplianceCost = (DBNull.Value != srd["complianceCost"] ? srd["complianceCost"].ToString() : null),
                    FollowupAttachment = (DBNull.Value != srd["followupAttachment"] ? srd["followupAttachment"].ToString() : null),
                    FollowupAttachmentFilePath = (DBNull.Value != srd["followupAttachmentFilePath"] ? srd["followupAttachmentFilePath"].ToString() : null),
                    FollowupAttachmentFile = (DBNull.Value != srd["followupAttachmentFile"] ? srd["followupAttachmentFile"].ToString() : null),
                    FollowupAttachmentFileName = (DBNull.Value != srd["followupAttachmentFilename"] ? srd["followupAttachmentFilename"].ToString() : null),
                    FollowupAttachmentFileExtension = (DBNull.Value != srd["followupAttachmentFileExtension"] ? srd["followupAttachmentFileExtension"].ToString() : null),
                    OwnerEmail = (DBNull.Value != srd["OwnerEmail"] ? srd["OwnerEmail"].ToString() : null),
                    OwnerPosition = (DBNull.Value != srd["OwnerPosition"] ? srd["OwnerPosition"].ToString() : null),
                    OwnerDepartment = (DBNull.Value != srd["OwnerDepartment"] ? srd["OwnerDepartment"].ToString() : null),
                    NokGroup = (DBNull.Value != srd["NokGroup"] ? (int?)srd["NokGroup"] : null),
                    OwnerRoleId = (DBNull.Value != srd["roleIdOwner"] ? (int?)srd["roleIdOwner"] : null),
                    OwnerLocation = (DBNull.Value != srd["recomendationsOwnerLocation"] ? srd["recomendationsOwnerLocation"].ToString() : null),
                    OwnerLocationId = (DBNull.Value != srd["recomendationsOwnerLocationId"] ? (int?)srd["recomendationsOwnerLocationId"] : null),
                    ComplianceMonth = (DBNull.Value != srd["complianceMonth"] ? srd["complianceMonth"].ToString() : null),
                    ComplianceCategoryShort = (DBNull.Value != srd["complianceCategoryShort"] ? srd["complianceCategoryShort"].ToString() : null),
                    ActionPlan = (DBNull.Value != srd["actionPlan"] ? srd["actionPlan"].ToString() : null),
                    ActionDate = (DBNull.Value != srd["actionDate"] ? (DateTime?)srd["actionDate"] : null),
                    Reoccuring = (DBNull.Value != srd["reoccuring"] ? (bool?)srd["reoccuring"] : null),
                    Task = (DBNull.Value != srd["Task"] ? srd["Task"].ToString() : null),
                    InformationTypeIdPk = (DBNull.Value != srd["informationTypeIdPk"] ? (int?)srd["informationTypeIdPk"] : 0)
                });
            }

            return complianceRecommendations;
        }
        #endif

        /// <summary>
        /// A NULL roleId becomes 0 and a NULL id or complianceVisitId also becomes 0, so 0 in any
        /// of these fields may mean the value was missing.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        static List<ComplianceResponseTeam> ComplianceResponseTeam(SqlDataReader srd)
        {
           List<ComplianceResponseTeam>  complianceResponseTeams= new List<ComplianceResponseTeam>();
            while (srd.Read())
            {
                complianceResponseTeams.Add(new ComplianceResponseTeam
                {
                    ComplianceResponseTeamId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    ComplianceVisitId = (DBNull.Value != srd["complianceVisitId"] ? (int)srd["complianceVisitId"] : 0),
                    Name = (DBNull.Value != srd["name"] ? srd["name"].ToString() : null),
                    Email = (DBNull.Value != srd["email"] ? srd["email"].ToString() : null),
                    PhoneNumber = (DBNull.Value != srd["phoneNo"] ? srd["phoneNo"].ToString() : null),
                    Position = (DBNull.Value != srd["position"] ? srd["position"].ToString() : null),
                    Department = (DBNull.Value != srd["department"] ? srd["department"].ToString() : null),
                    RoleId = (DBNull.Value != srd["roleId"] ? (int?)srd["roleId"] : 0),
                    DatePosted = (DBNull.Value != srd["dateAssigned"] ? (DateTime?)srd["dateAssigned"] : null),
                    ExpectedDate = (DBNull.Value != srd["expectedDate"] ? (DateTime?)srd["expectedDate"] : null)
                });
            }

            return complianceResponseTeams;
        }
        #endif

        /// <summary>
        /// A NULL createdOn is replaced by DateTime.Now at mapping time. Two reads of the same row
        /// can therefore give different CreatedOn values, and the value is local server time.
        /// LocationId, TaxPaymentExpectedId and StaffId become 0 on NULL, while the other ids stay
        /// null.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        public static List<ComplianceVisit> ComplianceVisit(SqlDataReader srd)
        {
            List<ComplianceVisit> complianceVisits = new List<ComplianceVisit>();
            while (srd.Read())
            {
                complianceVisits.Add(new ComplianceVisit
                {
                    ComplianceVisitId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    LocationId = (DBNull.Value != srd["locationId"] ? (int)srd["locationId"] : 0),
                    TaxPaymentExpectedId = (DBNull.Value != srd["taxPaymentExpectedId"] ? (int)srd["taxPaymentExpectedId"] : 0),
                    StaffId = (DBNull.Value != srd["staffId"] ? (int)srd["staffId"] : 0),
                    VisitingTeam = (DBNull.Value != srd["visitingTeam"] ? srd["visitingTeam"].ToString() : null),
                    TaxTypeId = (DBNull.Value != srd["taxTypeId"] ? (int?)srd["taxTypeId"] : null),
                    ComplianceStatusReportId = (DBNull.Value != srd["complianceStatusReportId"] ? (int?)srd["complianceStatusReportId"] : null),
                    DateReceivedFromReq = (DBNull.Value != srd["dateReceivedFromReq"] ? (DateTime?)srd["dateReceivedFromReq"] : null),
                    AdditionalDocument = (DBNull.Value != srd["additionalDocument"] ? srd["additionalDocument"].ToString() : null),
                    PeriodCovered = (DBNull.Value != srd["periodCovered"] ? srd["periodCovered"].ToString() : null),
                    CreatedOn = (DBNull.Value != srd["createdOn"] ? (DateTime?)srd["createdOn"] : DateTime.Now),
                    LocationPhoto = (DBNull.Value != srd["locationPhoto"] ? srd["locationPhoto"].ToString() : null),
                    TaxAmount = (DBNull.Value != srd["taxAmount"] ? (decimal?)srd["taxAmount"] : null),
                    TaxCoveredForCompliance = (DBNull.Value != srd["taxCoveredForCompliance"] ? srd["taxCoveredForCompliance"].ToString() : null),
                    ComplianceTimeline = (DBNull.Value != srd["complianceTimeline"] ? srd["complianceTimeline"].ToString() : null),
                    Outstanding = (DBNull.Value != srd["outstanding"] ? (decimal?)srd["outstanding"] : null),
                    TaxExpectedDate = (DBNull.Value != srd["taxExpectedDate"] ? (DateTime?)srd["taxExpectedDate"] : null),
                    PaymentDate = (DBNull.Value != srd["taxExpectedDate"] ? (DateTime?)srd["taxExpectedDate"] : null),
                    Remark = (DBNull.Value != srd["remark"] ? srd["remark"].ToString() : null),
                    Status = (DBNull.Value != srd["status"] ? srd["status"].ToString() : null),
                    TaxPayer = (DBNull.Value != srd["taxpayer"] ? srd["taxpayer"].ToString() : null),
                    Jurisdiction = (DBNull.Value != srd["jurisdiction"] ? srd["jurisdiction"].ToString() : null),
                    ArconReported = (DBNull.Value != srd["arconReported"] ? srd["arconReported"].ToString() : null),
                    ArconReportedDate = (DBNull.Value != srd["arconReportedDate"] ? (DateTime?)srd["arconReportedDate"] : null),
                    TaxOwedEstimation = (DBNull.Value != srd["taxOwedEstimation"] ? srd["taxOwedEstimation"].ToString() : null),
                    Reference = (DBNull.Value != srd["reference"] ? srd["reference"].ToString() : null),
                    NextDueDate = (DBNull.Value != srd["nextDueDate"] ? (DateTime?)srd["nextDueDate"] : null),
                    VisitDate = (DBNull.Value != srd["visitDate"] ? (DateTime?)srd["visitDate"] : null),
                    NextVisitDate = (DBNull.Value != srd["nextVisitDate"] ? (DateTime?)srd["nextVisitDate"] : null),
                    ComplianceDate = (DBNull.Value != srd["complianceDate"] ? (DateTime?)srd["complianceDate"] : null),
                    TaxPaid = (DBNull.Value != srd["taxpaid"] ? (decimal?)srd["taxpaid"] : null),
                    TaxYear = (DBNull.Value != srd["taxYear"] ? (int?)srd["taxYear"] : null),
                    FilingDate = (DBNull.Value != srd["filingDate"] ? (DateTime?)srd["filingDate"] : null),
                    TaxPaidDate = (DBNull.Value != srd["taxpaidDate"] ? (DateTime?)srd["taxpaidDate"] : null),
                    ProgressThirdPartyResponse = (DBNull.Value != srd["progressthirdpartyResponse"] ? srd["progressthirdpartyResponse"].ToString() : null),
                    ThirdPartyResponse = (DBNull.Value != srd["thirdPartyResponse"] ? srd["thirdPartyResponse"].ToString() : null),
                    ThirdPartyResponseDate = (DBNull.Value != srd["thirdPartyResponseDate"] ? (DateTime?)srd["thirdPartyResponseDate"] : null),
                    ReferenceAdditionalDocument = (DBNull.Value != srd["referenceAdditionalDocument"] ? srd["referenceAdditionalDocument"].ToString() : null),
                    StaffName = (DBNull.Value != srd["staffName"] ? srd["staffName"].ToString() : null),
                    JobTitle = (DBNull.Value != srd["jobTitle"] ? srd["jobTitle"].ToString() : null),
                    StaffCredential = (DBNull.Value != srd["staffcredential"] ? srd["staffcredential"].ToString() : null),
                    ComplianceCostRecommendationsSummary = (DBNull.Value != srd["complianceCostRecommendationsSummary"] ? srd["complianceCostRecommendationsSummary"].ToString() : null),
                    FilingStatus = (DBNull.Value != srd["filingStatus"] ? srd["filingStatus"].ToString() : null),
                    CademContacted = (DBNull.Value != srd["cademContacted"] ? (bool?)srd["cademContacted"] : null),
                    CademComments = (DBNull.Value != srd["cademComments"] ? srd["cademComments"].ToString() : null),
                    ClientComments = (DBNull.Value != srd["clientComments"] ? srd["clientComments"].ToString() : null),
                    StafferFName = (DBNull.Value != srd["stafferFirstName"] ? srd["stafferFirstName"].ToString() : null),
                    StafferLName = (DBNull.Value != srd["stafferLastName"] ? srd["stafferLastName"].ToString() : null),
                    StaffEmail = (DBNull.Value != srd["staffEmail"] ? srd["staffEmail"].ToString() : null),
                    Matched = (DBNull.Value != srd["matched"] ? (bool?)srd["matched"] : null),
                    LocationName = (DBNull.Value != srd["locationName"] ? srd["locationName"].ToString() : null),
                    Revised = (DBNull.Value != srd["revised"] ? (bool?)srd["revised"] : null),
                    AmountPaid = (DBNull.Value != srd["amountPaid"] ? srd["amountPaid"].ToString() : null),
                    DateModified = (DBNull.Value != srd["dateModified"] ? (DateTime?)srd["dateModified"] : null),
                    IncreasingFactor = (DBNull.Value != srd["increasingFactor"] ? srd["increasingFactor"].ToString() : null),
                    Annual = (DBNull.Value != srd["annual"] ? (decimal?)srd["annual"] : null),
                    Monthly = (DBNull.Value != srd["monthly"] ? (decimal?)srd["monthly"] : null),
                    Adhoc = (DBNull.Value != srd["ad_hoc"] ? (decimal?)srd["ad_hoc"] : null),
                    PayeDue = (DBNull.Value != srd["paye_due"] ? (decimal?)srd["paye_due"] : null),
                    WhtDue = (DBNull.Value != srd["wht_due"] ? (decimal?)srd["wht_due"] : null),
                    NhfDueMinusRefunded = (DBNull.Value != srd["nhf_due_minus_nhf_refunded"] ? (decimal?)srd["nhf_due_minus_nhf_refunded"] : null),
                    UnipassTax = (DBNull.Value != srd["uni_pass_tax"] ? (decimal?)srd["uni_pass_tax"] : null),
                    TaxesRefunded = (DBNull.Value != srd["taxes_refunded"] ? (decimal?)srd["taxes_refunded"] : null),
                    TaxesRefundedRemitted = (DBNull.Value != srd["taxes_refunded_remitted"] ? (decimal?)srd["taxes_refunded_remitted"] : null),
                    ChallengedGivenToTaxPayers = (DBNull.Value != srd["challengedGivenToTaxPayers"] ? srd["challengedGivenToTaxPayers"].ToString() : null)
                });
            }

            return complianceVisits;
        }
        #endif

        /// <summary>
        /// A NULL isDelete stays null rather than false, so a filter on IsDelete == false skips
        /// rows where the flag was never set.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        static List<ComplianceVisitAttachment> ComplianceVisitAttachment(SqlDataReader srd)
        {
            List<ComplianceVisitAttachment> complianceVisitAttachments = new List<ComplianceVisitAttachment>();
            while (srd.Read())
            {
                complianceVisitAttachments.Add(new ComplianceVisitAttachment
                {
                    ComplianceVisitAttachmentId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    ComplianceVisitId = (DBNull.Value != srd["complianceVisitId"] ? (int)srd["complianceVisitId"] : 0),
                    FilePath = (DBNull.Value != srd["filePath"] ? srd["filePath"].ToString() : null),
                    File = (DBNull.Value != srd["file"] ? srd["file"].ToString() : null),
                    FileName = (DBNull.Value != srd["filename"] ? srd["filename"].ToString() : null),
                    FileExtension = (DBNull.Value != srd["fileExtension"] ? srd["fileExtension"].ToString() : null),
                    FileType = (DBNull.Value != srd["fileType"] ? srd["fileType"].ToString() : null),
                    IsDelete = (DBNull.Value != srd["isDelete"] ? (bool?)srd["isDelete"] : null)
                });
            }
            return complianceVisitAttachments;
        }
        #endif

        /// <summary>
        /// Id and Type are capitalised here while the other compliance tables use lower-case names.
        /// A NULL Id still gives 0, and the two flags stay null on NULL.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        static List<ComplianceVisitAttachmentType> ComplianceVisitAttachmentType(SqlDataReader srd)
        {
            List<ComplianceVisitAttachmentType> complianceVisitAttachmentTypes = new List<ComplianceVisitAttachmentType>();
            while (srd.Read())
            {
                complianceVisitAttachmentTypes.Add(new ComplianceVisitAttachmentType
                {
                    ComplianceVisitAttachmentTypeId = (DBNull.Value != srd["Id"] ? (int)srd["Id"] : 0),
                    Type = (DBNull.Value != srd["Type"] ? srd["Type"].ToString() : null),
                    IsRequired = (DBNull.Value != srd["IsRequired"] ? (bool?)srd["IsRequired"] : null),
                    IsSystemGenerated = (DBNull.Value != srd["IsSystemGenerated"] ? (bool?)srd["IsSystemGenerated"] : null)
                });
            }

            return complianceVisitAttachmentTypes;
        }
        #endif

        /// <summary>
        /// RoleId stays null on NULL here, while ComplianceResponseTeam maps the same column to 0.
        /// Code shared between the two team types must allow for both.
        /// </summary>
        #if REPEAT // built in DTO.ComplianceExpense-ComplianceReportedAttachmentType.cs
        static List<ComplianceVisitingTeam> ComplianceVisitingTeam(SqlDataReader srd)
        {
            List<ComplianceVisitingTeam> complianceVisitingTeams = new List<ComplianceVisitingTeam>();
            while (srd.Read())
            {
                complianceVisitingTeams.Add(new ComplianceVisitingTeam
                {
                    ComplianceVisitingTeamId = (DBNull.Value != srd["id"] ? (int)srd["id"] : 0),
                    ComplianceVisitId = (DBNull.Value != srd["complianceVisitId"] ? (int)srd["complianceVisitId"] : 0),
                    Name = (DBNull.Value != srd["name"] ? srd["name"].ToString() : null),
                    Email = (DBNull.Value != srd["email"] ? srd["email"].ToString() : null),
                    PhoneNumber = (DBNull.Value != srd["phoneNo"] ? srd["phoneNo"].ToString() : null),
                    Position = (DBNull.Value != srd["position"] ? srd["position"].ToString() : null),
                    Department = (DBNull.Value != srd["department"] ? srd["department"].ToString() : null),
                    RoleId = (DBNull.Value != srd["roleId"] ? (int?)srd["roleId"] : null),
                    DatePosted = (DBNull.Value != srd["dateAssigned"] ? (DateTime?)srd["dateAssigned"] : null)
                });
            }

            return complianceVisitingTeams;
        }
        #endif
        #endregion
    }
}
