/*
 * Describes one installable component of the setup wizard: its type, its localized name and
 * description, its size and whether it is licensed. It also compares components by value. The
 * constructor looks up the texts from the type, and derived classes fix that type. Equals, the
 * operators and GetHashCode all use the same five properties, so components that are equal also
 * hash alike.
 */
using System;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.Deploy.PersonalSetup.Wizard
{
    /// <summary>
    /// Component Class
    /// </summary>
    public abstract class ComponentInfo : IEquatable<ComponentInfo>
    {
        /// <summary>
        /// If licensed
        /// </summary>
        public bool IsLicensed { get; set; }

        /// <summary>
        /// Component constructor
        /// </summary>
        /// <param name="component">component info</param>
        protected ComponentInfo(ComponentType component)
        {
            // Only this constructor sets Type, because its setter is private.
            Type = component;
            // The name and description come from the language service under keys built from the
            // enum name. For example, the Server type looks up "Components.Server" and then that
            // key with a suffix. Size keeps its default 0 unless a derived class sets it.
            ComponentName = Client.Language.LanguageService.GetString(@"Components." + component.ToString());
            Description = Client.Language.LanguageService.GetString(@"Components." + component.ToString() + ".Descrption");
            // New components start unlicensed, and callers set IsLicensed afterwards.
            IsLicensed = false;
        }

        /// <summary>
        /// To string function
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Anything that shows the component as text shows its localized name.
            return ComponentName;
        }

        /// <summary>
        /// Component Name
        /// </summary>
        public string ComponentName { get; protected set; }

        /// <summary>
        /// Package size
        /// </summary>
        public int Size { get; protected set; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; protected set; }

        /// <summary>
        /// Type of component
        /// </summary>
        public ComponentType Type { get; private set; }

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="other">second component</param>
        /// <returns>if equals</returns>
        public bool Equals(ComponentInfo other)
        {
            // The same reference is equal at once and null is never equal. The strings are
            // compared through EquatableUtils and the other fields directly. This overload does
            // not check the runtime type.
            if (ReferenceEquals(other, this)) return true;
            if (other == null) return false;
            return IsLicensed == other.IsLicensed
                   && EquatableUtils.IsObjectEqual(ComponentName, other.ComponentName)
                   && Size == other.Size
                   && EquatableUtils.IsObjectEqual(Description, other.Description)
                   && Type == other.Type;
        }

        /// <summary>
        /// Equals function
        /// </summary>
        /// <param name="obj">second component</param>
        /// <returns>if equals</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (obj == null) return false;
            // Requires the exact same runtime type, so through this path a ClientComponent never
            // equals a ServerComponent.
            if (obj.GetType() != GetType()) return false;
            return Equals((ComponentInfo)obj);
        }

        public static bool operator ==(ComponentInfo obj1, ComponentInfo obj2)
        {
            // Reference equality covers two nulls, a single null gives false, and anything else
            // falls through to Equals.
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || (object)obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ComponentInfo obj1, ComponentInfo obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// The mixed overloads let a ComponentInfo be compared with an object-typed value. Both end
        /// in Equals(object), which adds the runtime type check.
        /// </summary>
        public static bool operator ==(ComponentInfo obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if ((object)obj1 == null || obj2 == null) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ComponentInfo obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(object obj1, ComponentInfo obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (obj1 == null || (object)obj2 == null) return false;
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, ComponentInfo obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// Hash Code function
        /// </summary>
        /// <returns>hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the multiplications wrap on overflow instead of throwing, even when
            // overflow checking is on.
            unchecked
            {
                // Each step multiplies by 397 and XORs in the next field that Equals compares.
                // Changing IsLicensed after a component is stored in a hashed collection changes
                // its hash.
                int result = IsLicensed.GetHashCode();
                result = (result * 397) ^ EquatableUtils.GetObjectHashCode(ComponentName);
                result = (result * 397) ^ Size.GetHashCode();
                result = (result * 397) ^ EquatableUtils.GetObjectHashCode(Description);
                result = (result * 397) ^ Type.GetHashCode();
                return result;
            }
        }
    }
}
