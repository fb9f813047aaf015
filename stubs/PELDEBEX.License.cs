// Stand-in for the maker's licence libraries (PELDEBEX.ServerCluster.License and .Personal).
// The licence server is not rebuilt: every call to it is refused, whatever is asked.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using Microsoft.Extensions.Logging;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.License
{
    /// <summary>Activation codes computed from this machine, the same from run to run.</summary>
    public class MachineInfo
    {
        private static int Code(string text)
        {
            unchecked
            {
                var hash = (int)2166136261;
                foreach (var c in text) hash = (hash ^ c) * 16777619;
                return hash & int.MaxValue;
            }
        }

        public int GetActivationCode() => Code(Environment.MachineName.ToUpperInvariant());

        public int GetActivationCodeByMacAddress()
        {
            var mac = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress().ToString())
                .OrderBy(address => address)
                .FirstOrDefault(address => address.Length > 0);
            return Code(mac ?? Environment.MachineName);
        }

        public int GetActivationCodeOld() => Code(Environment.MachineName + Environment.ProcessorCount);
    }

    /// <summary>
    /// A licence file: serial number, the machine's activation code and the client features,
    /// which the maker's licence service signs. Its key is not here, so no file's features verify:
    /// every licence file is refused and the licence check stays in force.
    /// </summary>
    [XmlRoot("License")]
    public class LicenseFileItem
    {
        public string SerialNumber { get; set; }
        public int ActivationCode { get; set; }

        [XmlIgnore]
        public object ClientFeatures => throw new InvalidDataException("The licence file's features cannot be verified.");
    }
}

namespace PELDEBEX.ServerCluster.Personal
{
    public class SingleProductLicenseInfo
    {
        public bool IsSuccessful { get; set; }
        public bool IsExpired { get; set; }
        public string Message { get; set; }
        public int ActivationCode { get; set; }
        public bool HasDocPrinterLicense { get; set; }
    }

    public class VerifySerialNumberResult
    {
        public bool Successful { get; set; }
        public bool IsNew { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Password { get; set; }
        public string Message { get; set; }
    }

    public class VerifyResult
    {
        public bool Successful { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Message { get; set; }
    }

    public class PELDEBEXFailedEventArgs : EventArgs
    {
        public PELDEBEXFailedEventArgs(string message) { Message = message; }
        public string Message { get; }
    }

    public interface IActivationBiz
    {
        string SerialNumber { get; set; }
        string EmailAddress { get; set; }
        string Password { get; set; }
        int ActivationCode { get; set; }
        int ActivationCodeFromMacAddress { get; set; }
        int ActivationCodeOld { get; set; }
        VerifySerialNumberResult VerifySerialNumber();
        SingleProductLicenseInfo VerifySerialNumberWithoutActivate();
        VerifyResult Verify(bool isNew);
        void CopyLicense(string licenseFile);
    }

    /// <summary>The licence server: it always refuses.</summary>
    public class ActivationBiz : IActivationBiz
    {
        private const string Refused = "The licence server refused the request.";
        private static readonly ILogger Logger = AppLogger.CreateLogger(typeof(ActivationBiz));
        private readonly string _productBaseName;

        public ActivationBiz() : this(string.Empty) { }

        public ActivationBiz(string productBaseName) { _productBaseName = productBaseName; }

        public string SerialNumber { get; set; }
        public string EmailAddress { get; set; }
        public string Password { get; set; }
        public int ActivationCode { get; set; }
        public int ActivationCodeFromMacAddress { get; set; }
        public int ActivationCodeOld { get; set; }

        public VerifySerialNumberResult VerifySerialNumber() => Refuse(new VerifySerialNumberResult { Message = Refused });

        public SingleProductLicenseInfo VerifySerialNumberWithoutActivate() => Refuse(new SingleProductLicenseInfo { Message = Refused });

        public VerifyResult Verify(bool isNew) => Refuse(new VerifyResult { Message = Refused });

        private T Refuse<T>(T result)
        {
            Logger.LogWarning("{Message} Serial number: {SerialNumber}, e-mail: {EmailAddress}", Refused, SerialNumber, EmailAddress);
            return result;
        }

        /// <summary>Copies the licence file to the product's folder of the machine's common data, where its server reads it.</summary>
        public void CopyLicense(string licenseFile)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _productBaseName);
            Directory.CreateDirectory(folder);
            File.Copy(licenseFile, Path.Combine(folder, Path.GetFileName(licenseFile)), true);
        }
    }
}
