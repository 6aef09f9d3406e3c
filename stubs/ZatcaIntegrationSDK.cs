// Stand-in for the ZatcaIntegrationSDK library (ZATCA e-invoicing), which is not served here.
// It is written from the project's one caller, FrmBill.simpleInvoice. The SDK's UBL invoice is
// not rebuilt: UBLXML writes the Invoice object as plain XML, signs it (ECDSA, SHA-256) with the
// PEM EC key handed in cSIDInfo and carries the signature and the certificate in it. ApiRequestLogic
// stands in for the tax authority's compliance server and checks, from the XML it receives alone,
// the hash, the signature against the certificate inside, the seller's VAT number, name and CRN,
// and that there are lines (BouncyCastle reads the PEM and signs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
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
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(Invoice));

        /// <summary>
        /// Serialises the invoice (XmlSerializer, UTF-8), signs those bytes with cSIDInfo's private
        /// key (SHA-256 with ECDSA) and adds to the XML a Signature element holding the signature
        /// (SignatureValue) and the certificate (X509Certificate), both Base64. The signed XML is
        /// written to "&lt;ID&gt;_&lt;UUID&gt;.xml" in directoryPath when savexml is true; the result
        /// carries it in Base64 (EncodedInvoice) and the Base64 SHA-256 of its bytes (InvoiceHash).
        /// A certificate or key that cannot be read, a key that is not the certificate's, or any
        /// other failure gives IsValid false and the reason in ErrorMessage.
        /// </summary>
        public Result GenerateInvoiceXML(Invoice inv, string directoryPath, bool savexml = true)
        {
            try
            {
                X509Certificate cert = Pem(inv.cSIDInfo.CertPem).OfType<X509Certificate>().FirstOrDefault();
                if (cert == null)
                    return Invalid("The certificate (CertPem) cannot be read as a PEM certificate.");
                if (!(cert.GetPublicKey() is ECPublicKeyParameters))
                    return Invalid("The certificate's key is not an EC key.");
                AsymmetricKeyParameter key = Pem(inv.cSIDInfo.PrivateKey)
                    .Select(o => o is AsymmetricCipherKeyPair pair ? pair.Private : o as AsymmetricKeyParameter)
                    .FirstOrDefault(k => k is ECPrivateKeyParameters);
                if (key == null)
                    return Invalid("The private key (PrivateKey) cannot be read as a PEM EC private key.");
                byte[] body = Serialize(inv);
                ISigner signer = SignerUtilities.GetSigner("SHA-256withECDSA");
                signer.Init(true, key);
                signer.BlockUpdate(body, 0, body.Length);
                byte[] signature = signer.GenerateSignature();
                if (!Verifies(cert, body, signature))
                    return Invalid("The private key is not the key of the certificate (CertPem).");
                XDocument doc = XDocument.Load(new MemoryStream(body));
                doc.Root.Add(new XElement("Signature",
                    new XElement("SignatureValue", Convert.ToBase64String(signature)),
                    new XElement("X509Certificate", Convert.ToBase64String(cert.GetEncoded()))));
                byte[] xml;
                using (var stream = new MemoryStream())
                {
                    using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                        doc.Save(writer);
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
                return Invalid(e.Message);
            }
        }

        static Result Invalid(string error)
        {
            return new Result { IsValid = false, ErrorMessage = error };
        }

        /// <summary>
        /// The objects of a PEM text, or none when it cannot be read. The caller joins the file's
        /// lines without line breaks, so they are put back around each armour line.
        /// </summary>
        static List<object> Pem(string text)
        {
            var found = new List<object>();
            try
            {
                var reader = new PemReader(new StringReader(Regex.Replace(text ?? "", "-----[A-Z0-9 ]+-----", "\n$0\n")));
                for (object o; (o = reader.ReadObject()) != null;)
                    found.Add(o);
            }
            catch (Exception)
            {
            }
            return found;
        }

        /// <summary>The invoice as XmlSerializer writes it (UTF-8): the bytes that are signed.</summary>
        internal static byte[] Serialize(Invoice inv)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new StreamWriter(stream, new UTF8Encoding(false)))
                    Serializer.Serialize(writer, inv);
                return stream.ToArray();
            }
        }

        /// <summary>The invoice read back from its XML; the Signature element, which it has no member for, is skipped.</summary>
        internal static Invoice Deserialize(byte[] xml)
        {
            return (Invoice)Serializer.Deserialize(new MemoryStream(xml));
        }

        /// <summary>Whether the signature (SHA-256 with ECDSA) of data verifies with the certificate's key.</summary>
        internal static bool Verifies(X509Certificate cert, byte[] data, byte[] signature)
        {
            try
            {
                ISigner verifier = SignerUtilities.GetSigner("SHA-256withECDSA");
                verifier.Init(false, cert.GetPublicKey());
                verifier.BlockUpdate(data, 0, data.Length);
                return verifier.VerifySignature(signature);
            }
            catch (Exception)
            {
                return false;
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
        /// Checks, as the authority does, the invoice received, from its decoded XML alone: the
        /// request's invoiceHash is the Base64 SHA-256 of it; its Signature verifies, with the
        /// certificate inside it, over the invoice as XmlSerializer writes it without the
        /// signature; the seller's VAT number is 15 digits beginning and ending with 3; the seller's
        /// registration name and CRN are given; there is at least one line. Answers "REPORTED",
        /// or "NOT_REPORTED" with every reason found, one a line, in ErrorMessage. A token and
        /// secret are needed too.
        /// </summary>
        public InvoiceReportingResponse CallComplianceInvoiceAPI(string binarySecurityToken, string secret, InvoiceReportingRequest request)
        {
            if (string.IsNullOrEmpty(binarySecurityToken) || string.IsNullOrEmpty(secret))
                return NotReported("The compliance CSID (token and secret) is missing.");
            if (request == null || string.IsNullOrEmpty(request.invoice))
                return NotReported("The invoice is missing.");
            byte[] xml;
            Invoice inv;
            XElement signature;
            try
            {
                xml = Convert.FromBase64String(request.invoice);
                signature = XDocument.Load(new MemoryStream(xml)).Root.Element("Signature");
                inv = UBLXML.Deserialize(xml);
            }
            catch (Exception)
            {
                return NotReported("The invoice is not an invoice XML in Base64.");
            }
            var errors = new List<string>();
            if (request.invoiceHash != UBLXML.Hash(xml))
                errors.Add("The invoice hash does not match the invoice.");
            string value = signature?.Element("SignatureValue")?.Value, certificate = signature?.Element("X509Certificate")?.Value;
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(certificate))
                errors.Add("The invoice is not signed: its signature or certificate is missing.");
            else if (!SignatureVerifies(certificate, value, UBLXML.Serialize(inv)))
                errors.Add("The invoice's signature does not verify against the certificate in it.");
            Party seller = inv.SupplierParty ?? new Party();
            string vat = seller.partyTaxScheme?.CompanyID ?? "";
            if (!Regex.IsMatch(vat, @"\A3[0-9]{13}3\z"))
                errors.Add("The seller's VAT number \"" + vat + "\" is not 15 digits beginning and ending with 3.");
            if (string.IsNullOrWhiteSpace(seller.partyLegalEntity?.RegistrationName))
                errors.Add("The seller's registration name is missing.");
            if (string.IsNullOrWhiteSpace(seller.partyIdentification?.ID))
                errors.Add("The seller's commercial registration number (CRN) is missing.");
            if (inv.InvoiceLines == null || inv.InvoiceLines.Count == 0)
                errors.Add("The invoice has no lines.");
            if (errors.Count > 0)
                return NotReported(string.Join("\n", errors));
            return new InvoiceReportingResponse { ReportingStatus = "REPORTED" };
        }

        static bool SignatureVerifies(string certificate, string signature, byte[] body)
        {
            try
            {
                X509Certificate cert = new X509CertificateParser().ReadCertificate(Convert.FromBase64String(certificate));
                return cert != null && UBLXML.Verifies(cert, body, Convert.FromBase64String(signature));
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static InvoiceReportingResponse NotReported(string error)
        {
            return new InvoiceReportingResponse { ReportingStatus = "NOT_REPORTED", ErrorMessage = error };
        }
    }
}
