/*
 * Holds the product base and file names, the manufacturer name and a reseller id as plain settable
 * properties; the class is marked Serializable, so its private backing fields are what
 * serialization records.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    using System;

    [Serializable]
    public class WizardConfiguration
    {
        private string _productBaseName;
        private string _productFileName;
        private string _manufacturerName;
        private Guid _resellid;

        public string ProductBaseName
        {
            get { return _productBaseName; }
            set { _productBaseName = value; }
        }

        public string ProductFileName
        {
            get { return _productFileName; }
            set { _productFileName = value; }
        }

        public string ManufacturerName
        {
            get { return _manufacturerName; }
            set { _manufacturerName = value; }
        }

        public Guid ResellerId
        {
            get { return _resellid; }
            set { _resellid = value; }
        }
    }
}
