/*
 * Empty data contract type, with no members to serialize.
 */
using System.Runtime.Serialization;

namespace ContentManager.Entities
{
    [DataContract]
    public class ContentFault
    {
    }
}
