using System;

namespace SaciEntities.Security
{
    /// <summary>
    /// Names the feature (a guid) that a service method belongs to; the security service authorizes
    /// a session for it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public class FeatureAttribute : Attribute
    {
        public string Guid { get; private set; }

        public FeatureAttribute(string guid)
        {
            Guid = guid;
        }
    }

    public static class GuidFeatureAttribute
    {
        /// <summary>
        /// The guid of the first FeatureAttribute among the attributes, or null when there is none.
        /// </summary>
        public static string Get(object[] attributes)
        {
            foreach (object attribute in attributes)
            {
                if (attribute is FeatureAttribute feature)
                {
                    return feature.Guid;
                }
            }
            return null;
        }
    }
}
