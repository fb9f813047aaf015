namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Server component
    /// </summary>
    public class ServerComponent : ComponentInfo
    {
        /// <summary>
        /// Server component constructor
        /// </summary>
        public ServerComponent()
            : this(ComponentType.Server)
        {
        }

        /// <summary>
        /// Server component constructor
        /// </summary>
        /// <param name="component">component info</param>
        protected ServerComponent(ComponentType component)
            : base(component)
        {
        }

        /// <summary>
        /// If installed on a different machine
        /// </summary>
        public bool InstalledOnDifferentMachine { get; set; }
    }
}
