/*
 * Holds the names and file-system locations that describe a server product: a company folder, a
 * product folder, three product names and three resource paths for activation, backup and
 * configuration, plus server installation, installers and auto-updater paths. Each value is a
 * plain string with no checks. Callers either set properties one by one or fill all eleven at once
 * through Init. Being Serializable, the object is written and read back as a whole, so its private
 * fields form its serialized shape.
 */
using System;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    /// <summary>
    /// Serializers that honor this attribute, such as BinaryFormatter, store the private fields
    /// below by name, so renaming or removing a field changes how earlier serialized data maps
    /// back.
    /// </summary>
    [Serializable]
    public class ServerProductInfo
    {
        /// <summary>
        /// Every field starts as null, the default for String, so a value that is never set stays
        /// null rather than empty.
        /// </summary>
        private String _companyFolder = default(String);
        private String _productFolder = default(String);
        private String _activationProductName = default(String);
        private String _configProductName = default(String);
        private String _backupProductName = default(String);
        private String _actResourcesPath = default(String);
        private String _backResourcesPath = default(String);
        private String _confResourcesPath = default(String);
        private String _serverInstallationPath = default(String);
        private String _serverInstallersPath = default(String);
        private String _serverAutoUpdaterPath = default(String);

        public String CompanyFolder
        {
            get { return _companyFolder; }
            set { _companyFolder = value; }
        }

        public String ProductFolder
        {
            get { return _productFolder; }
            set { _productFolder = value; }
        }

        public String ActivationProductName
        {
            get { return _activationProductName; }
            set { _activationProductName = value; }
        }

        public String ConfigProductName
        {
            get { return _configProductName; }
            set { _configProductName = value; }
        }

        public String BackupProductName
        {
            get { return _backupProductName; }
            set { _backupProductName = value; }
        }

        public String ActivationResourcesPath
        {
            get { return _actResourcesPath ; }
            set { _actResourcesPath = value; }
        }

        public String BackupResourcesPath
        {
            get { return _backResourcesPath; }
            set { _backResourcesPath = value; }
        }

        public String ConfigResourcesPath
        {
            get { return _confResourcesPath; }
            set { _confResourcesPath = value; }
        }

        public String ServerInstallationPath
        {
            get { return _serverInstallationPath; }
            set { _serverInstallationPath = value; }
        }

        public String ServerInstallersPath
        {
            get { return _serverInstallersPath; }
            set { _serverInstallersPath = value; }
        }

        public String ServerAutoUpdaterPath
        {
            get { return _serverAutoUpdaterPath; }
            set { _serverAutoUpdaterPath = value; }
        }

        /// <summary>
        /// Overwrites all eleven values through the properties, passing nulls through unchanged.
        /// The parameter order differs from the property order: the backup name comes before the
        /// config name, and the backup path before the config path, so positional callers must
        /// follow this signature.
        /// </summary>
        public void Init(String companyFolder, String productFolder, String activationProductName ,String backupProductName, String configProductName, String activationResourcesPath, String backupResourcesPath, String configResourcesPath, String serverInstallationPath, String installersPath, String autoUpdaterPath)
        {
            this.CompanyFolder = companyFolder;
            this.ProductFolder = productFolder;
            this.ActivationProductName = activationProductName;
            this.BackupProductName = backupProductName;
            this.ConfigProductName = configProductName;
            this.ActivationResourcesPath = activationResourcesPath;
            this.BackupResourcesPath = backupResourcesPath;
            this.ConfigResourcesPath = configResourcesPath;
            this.ServerInstallationPath = serverInstallationPath;
            this.ServerInstallersPath = installersPath;
            this.ServerAutoUpdaterPath = autoUpdaterPath;
        }

    }

}
