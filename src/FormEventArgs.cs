/*
 * Packages a reflected constructor with the arguments to invoke it with, plus a modal flag, for an
 * event handler to act on.
 */
namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    using System;
    using System.Reflection;

    public class FormEventArgs : EventArgs
    {
        public object[] Arguments;
        public ConstructorInfo Constructor;
        /// <summary>
        /// False unless the three-argument constructor sets it.
        /// </summary>
        public bool IfModal;

        public FormEventArgs(ConstructorInfo constructor, object[] arguments)
        {
            this.Constructor = constructor;
            this.Arguments = arguments;
        }

        public FormEventArgs(bool ifModal, ConstructorInfo constructor, object[] arguments)
        {
            this.IfModal = ifModal;
            this.Constructor = constructor;
            this.Arguments = arguments;
        }
    }
}
