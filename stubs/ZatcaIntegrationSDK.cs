// Stand-in for the ZatcaIntegrationSDK library (ZATCA e-invoicing), which is not served here.
// It is written from the project's one caller, FrmBill.simpleInvoice. The SDK's signed UBL
// invoice is not rebuilt: UBLXML writes the Invoice object as plain XML, and ApiRequestLogic
// stands in for the tax authority's server, checking only that the invoice hash matches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using ZatcaIntegrationSDK.APIHelper;
using ZatcaIntegrationSDK.HelperContracts;

namespace ZatcaIntegrationSDK
{
    public class Invoice
    {
        public string ID;
        public string UUID;
        public string IssueDate;
        public string IssueTime;
        public InvoiceTypeCode invoiceTypeCode = new InvoiceTypeCode();
        public string DocumentCurrencyCode;
        public string TaxCurrencyCode;
        public BillingReference billingReference = new BillingReference();
        public AdditionalDocumentReferencePIH AdditionalDocumentReferencePIH = new AdditionalDocumentReferencePIH();
        public AdditionalDocumentReferenceICV AdditionalDocumentReferenceICV = new AdditionalDocumentReferenceICV();
        public Delivery delivery = new Delivery();
        public Party SupplierParty = new Party();
        public Party CustomerParty = new Party();
        public List<AllowanceCharge> allowanceCharges = new List<AllowanceCharge>();
        public LegalMonetaryTotal legalMonetaryTotal = new LegalMonetaryTotal();
        public List<InvoiceLine> InvoiceLines = new List<InvoiceLine>();

        /// <summary>The signing certificate and key; never written into the invoice XML.</summary>
        [XmlIgnore]
        public CSIDInfo cSIDInfo = new CSIDInfo();
    }

    public class InvoiceTypeCode
    {
        public int id;
        public string Name;
    }

    public class BillingReference
    {
        public string InvoiceDocumentReferenceID;
    }

    public class AdditionalDocumentReferencePIH
    {
        public string EmbeddedDocumentBinaryObject;
    }

    public class AdditionalDocumentReferenceICV
    {
        public long UUID;
    }

    public class Delivery
    {
        public string ActualDeliveryDate;
        public string LatestDeliveryDate;
    }

    public class Party
    {
        public PartyIdentification partyIdentification = new PartyIdentification();
        public PostalAddress postalAddress = new PostalAddress();
        public PartyLegalEntity partyLegalEntity = new PartyLegalEntity();
        public PartyTaxScheme partyTaxScheme = new PartyTaxScheme();
    }

    public class PartyIdentification
    {
        public string ID;
        public string schemeID;
    }

    public class PostalAddress
    {
        public string StreetName;
        public string AdditionalStreetName;
        public string BuildingNumber;
        public string PlotIdentification;
        public string CityName;
        public string PostalZone;
        public string CountrySubentity;
        public string CitySubdivisionName;
        public Country country = new Country();
    }

    public class Country
    {
        public string IdentificationCode;
    }

    public class PartyLegalEntity
    {
        public string RegistrationName;
    }

    public class PartyTaxScheme
    {
        public string CompanyID;
    }

    public class AllowanceCharge
    {
        public bool ChargeIndicator;
        public decimal MultiplierFactorNumeric;
        public decimal BaseAmount;
        public decimal Amount;
        public string AllowanceChargeReasonCode;
        public string AllowanceChargeReason;
        public TaxCategory taxCategory = new TaxCategory();
    }

    public class TaxCategory
    {
        public string ID;
        public decimal Percent;
    }

    public class LegalMonetaryTotal
    {
        public decimal PayableAmount;
        public decimal PrepaidAmount;
    }

    public class InvoiceLine
    {
        public Item item = new Item();
        public decimal InvoiceQuantity;
        public Price price = new Price();
        public TaxTotal taxTotal = new TaxTotal();
    }

    public class Item
    {
        public string Name;
        public TaxCategory classifiedTaxCategory = new TaxCategory();
    }

    public class Price
    {
        public decimal PriceAmount;
    }

    public class TaxTotal
    {
        public TaxSubtotal TaxSubtotal = new TaxSubtotal();
    }

    public class TaxSubtotal
    {
        public TaxCategory taxCategory = new TaxCategory();
    }

    public class CSIDInfo
    {
        public string CertPem;
        public string PrivateKey;
    }

    public class Result
    {
        public bool IsValid;
        public string ErrorMessage;
        public string EncodedInvoice;
        public string InvoiceHash;
        public string UUID;
    }

    public class UBLXML
    {
        /// <summary>
        /// Writes the invoice as XML (XmlSerializer, UTF-8) to "&lt;ID&gt;_&lt;UUID&gt;.xml" in
        /// directoryPath when savexml is true. The result carries the XML in Base64
        /// (EncodedInvoice) and the Base64 SHA-256 of its bytes (InvoiceHash). Any failure gives
        /// IsValid false and the ErrorMessage.
        /// </summary>
        public Result GenerateInvoiceXML(Invoice inv, string directoryPath, bool savexml = true)
        {
            try
            {
                byte[] xml;
                using (var stream = new MemoryStream())
                {
                    using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                        new XmlSerializer(typeof(Invoice)).Serialize(writer, inv);
                    xml = stream.ToArray();
                }
                if (savexml)
                {
                    string name = inv.ID + "_" + inv.UUID + ".xml";
                    foreach (char c in Path.GetInvalidFileNameChars().Concat(@"\/:*?""<>|"))
                        name = name.Replace(c, '_');
                    File.WriteAllBytes(Path.Combine(directoryPath, name), xml);
                }
                return new Result
                {
                    IsValid = true,
                    EncodedInvoice = Convert.ToBase64String(xml),
                    InvoiceHash = Hash(xml),
                    UUID = inv.UUID,
                };
            }
            catch (Exception e)
            {
                return new Result { IsValid = false, ErrorMessage = e.Message };
            }
        }

        internal static string Hash(byte[] bytes)
        {
            using (SHA256 sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(bytes));
        }
    }
}

namespace ZatcaIntegrationSDK.APIHelper
{
    public enum Mode
    {
        developer,
    }
}

namespace ZatcaIntegrationSDK.HelperContracts
{
    public class ComplianceCsrResponse
    {
        public string BinarySecurityToken;
        public string Secret;
        public string ErrorMessage;
    }

    public class InvoiceReportingRequest
    {
        public string invoice;
        public string invoiceHash;
        public string uuid;
    }

    public class InvoiceReportingResponse
    {
        public string ReportingStatus;
        public string ErrorMessage;
    }
}

namespace ZatcaIntegrationSDK.BLL
{
    /// <summary>Stands in for the tax authority's server; nothing is sent anywhere.</summary>
    public class ApiRequestLogic
    {
        private readonly Mode mode;

        public ApiRequestLogic(Mode mode)
        {
            this.mode = mode;
        }

        /// <summary>
        /// Issues a compliance CSID (token and secret derived from the CSR) when both the OTP
        /// and the CSR are given; otherwise returns an ErrorMessage.
        /// </summary>
        public ComplianceCsrResponse GetComplianceCSIDAPI(string otp, string csr)
        {
            if (string.IsNullOrWhiteSpace(otp))
                return new ComplianceCsrResponse { ErrorMessage = "OTP is required." };
            if (string.IsNullOrWhiteSpace(csr))
                return new ComplianceCsrResponse { ErrorMessage = "CSR is required." };
            return new ComplianceCsrResponse
            {
                BinarySecurityToken = UBLXML.Hash(Encoding.UTF8.GetBytes(csr)),
                Secret = UBLXML.Hash(Encoding.UTF8.GetBytes(mode + ":" + otp + ":" + csr)),
            };
        }

        /// <summary>
        /// Reports the invoice ("REPORTED") only when a token and secret are given and the
        /// request's invoiceHash is the Base64 SHA-256 of the decoded invoice; otherwise
        /// "NOT_REPORTED" with an ErrorMessage.
        /// </summary>
        public InvoiceReportingResponse CallComplianceInvoiceAPI(string binarySecurityToken, string secret, InvoiceReportingRequest request)
        {
            if (string.IsNullOrEmpty(binarySecurityToken) || string.IsNullOrEmpty(secret))
                return NotReported("The compliance CSID (token and secret) is missing.");
            if (request == null || string.IsNullOrEmpty(request.invoice))
                return NotReported("The invoice is missing.");
            byte[] invoice;
            try
            {
                invoice = Convert.FromBase64String(request.invoice);
            }
            catch (FormatException)
            {
                return NotReported("The invoice is not valid Base64.");
            }
            if (request.invoiceHash != UBLXML.Hash(invoice))
                return NotReported("The invoice hash does not match the invoice.");
            return new InvoiceReportingResponse { ReportingStatus = "REPORTED" };
        }

        private static InvoiceReportingResponse NotReported(string error)
        {
            return new InvoiceReportingResponse { ReportingStatus = "NOT_REPORTED", ErrorMessage = error };
        }
    }
}
