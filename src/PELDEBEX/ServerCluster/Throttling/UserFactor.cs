using System.Collections.Generic;

namespace PELDEBEX.ServerCluster.Throttling
{
    /// <summary>
    /// User factor
    /// </summary>
    public class UserFactor
    {
        /// <summary>
        /// Starts with an empty dictionary so that Factors is never null after construction.
        /// </summary>
        public UserFactor()
        {
            Factors = new Dictionary<string, double>();
        }

        /// <summary>
        /// User factor clone function
        /// </summary>
        /// <returns>Instance of Current class</returns>
        public UserFactor Clone()
        {
            // Copies into a new dictionary, so later changes to one object's entries do not affect
            // the other; the setter can still replace it with null.
            UserFactor ret = new UserFactor();
            foreach (KeyValuePair<string, double> item in this.Factors)
            {
                // The default comparer of the new dictionary is used, so a custom comparer on the
                // source is not carried over.
                ret.Factors.Add(item.Key, item.Value);
            }
            return ret;
        }
        /// <summary>
        /// Factor Collection which added to process info
        /// </summary>
        public Dictionary<string, double> Factors
        {
            get { return _Factors; }
            set { _Factors = value; }
        }
        private Dictionary<string, double> _Factors;
    }
}
