using System.Runtime.Serialization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Port region
    /// </summary>
    [DataContract]
    public class Port
    {
        /// <summary>
        /// First port of the region
        /// </summary>
        [DataMember]
        public int First { get; set; }

        /// <summary>
        /// Last port of the region
        /// </summary>
        [DataMember]
        public int Last { get; set; }
    }
}
