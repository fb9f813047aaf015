namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Document printer component
    /// </summary>
    public class DocumentPrinterComponent : ComponentInfo
    {
        /// <summary>
        /// Document printer component constructor
        /// </summary>
        public DocumentPrinterComponent()
            : base(ComponentType.DocumentPrinter)
        {
        }
    }
}
