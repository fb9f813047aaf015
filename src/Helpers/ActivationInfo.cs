/*
 * Holds the user, registration and machine details gathered for product activation. The
 * constructor starts a record as a new trial with no activation action, the given reseller id and
 * blank address and contact strings; name, email, password, install directory and license path
 * stay null until set. The three activation codes are not stored but read from a MachineInfo
 * created once per instance. The launcher's silent install fills one of these from serial
 * verification before passing it to the auto-install form.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    using System;
    using PELDEBEX.ServerCluster.License;

    public class ActivationInfo
    {
        /// <summary>
        /// Created in the constructor and never reassigned, so every activation code read goes to
        /// the same instance.
        /// </summary>
        private MachineInfo _MachineInfo;
        private string _FirstName;
        private string _LastName;
        private string _EmailAddress;
        private string _Password;
        private ActivationAction _ActivationAction;
        private string _SerialNumber;
        private bool _IsNew;
        private string _Address;
        private string _City;
        private string _Province;
        private string _Country;
        private string _Company;
        private string _Position;
        private string _Telephone;
        private string _ZipCode;
        private RegistrationMode _Mode;
        private Guid _resellerId;
        private string _serverInstallDir;
        private string _LicenseFilePath;

        public ActivationInfo(Guid resellerId)
        {
            // Starts as an empty string, unlike the name, email and password fields, which start
            // null.
            _SerialNumber = String.Empty;
            _IsNew = true;
            // A fresh record defaults to trial mode and no activation action; callers change
            // these, as the silent install does when it sets Activate.
            _Mode = RegistrationMode.Trial;
            _resellerId = resellerId;
            _ActivationAction = ActivationAction.None;
            _Address = string.Empty;
            _City = string.Empty;
            _Province = string.Empty;
            _Country = string.Empty;
            _ZipCode = string.Empty;
            _Position = string.Empty;
            _Company = string.Empty;
            _Telephone = string.Empty;
            _MachineInfo = new MachineInfo();
        }

        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        public string EmailAddress
        {
            get { return _EmailAddress; }
            set { _EmailAddress = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        /// <summary>
        /// Each of these three properties calls MachineInfo on every read; no value is cached here.
        /// </summary>
        public int ActivationCode => _MachineInfo.GetActivationCode();
        public int ActivationCodeFromMacAddress => _MachineInfo.GetActivationCodeByMacAddress();
        public int ActivationCodeOld => _MachineInfo.GetActivationCodeOld();

        public ActivationAction ActivationAction
        {
            get { return _ActivationAction; }
            set { _ActivationAction = value; }
        }

        public string SerialNumber
        {
            get { return _SerialNumber; }
            set { _SerialNumber = value; }
        }

        public bool IsNew
        {
            get { return _IsNew; }
            set { _IsNew = value; }
        }

        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        public string Province
        {
            get { return _Province; }
            set { _Province = value; }
        }

        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        public string Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public string Telephone
        {
            get { return _Telephone; }
            set { _Telephone = value; }
        }

        public string ZipCode
        {
            get { return _ZipCode; }
            set { _ZipCode = value; }
        }

        public RegistrationMode Mode
        {
            get { return _Mode; }
            set { _Mode = value; }
        }

        /// <summary>
        /// Set by the constructor argument but still writable afterwards.
        /// </summary>
        public Guid ResellerId
        {
            get { return _resellerId; }
            set { _resellerId = value; }
        }

        public string ServerInstallDir
        {
            get { return _serverInstallDir; }
            set { _serverInstallDir = value; }
        }

        public string LicenseFilePath
        {
            get { return _LicenseFilePath; }
            set { _LicenseFilePath = value; }
        }

        /// <summary>
        /// Summarises only the new flag, email and action, so the password and address details stay
        /// out of any log or view that uses it.
        /// </summary>
        public override string ToString() =>
            $"IsNew: {this.IsNew}, Email: {this.EmailAddress}, Action: {this.ActivationAction}";
    }
}
