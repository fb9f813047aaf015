namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Client component
    /// </summary>
    public class ClientComponent : ComponentInfo
    {
        /// <summary>
        /// Client component constructor
        /// </summary>
        public ClientComponent()
            : base(ComponentType.Client)
        {
        }
    }
}
