/*
 * Serializable holder for one GUID string, set through the GUID property or through Init; neither
 * validates nor converts the value.
 */
using System;
using PELDEBEX.Library.WindowsService;
using System.Windows.Forms;
namespace PELDEBEX.Deploy.PersonalSetup.Wizard.Helpers
{
    [Serializable]
    public class AffiliateInfo 
    {
        private string m_guid;
        public string GUID
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        public void Init(string guid)
        {
            m_guid = guid;
        }
    }
}
