/*
 * Carries an integer success value and a string code as data-contract members for serialization.
 */
using System.Runtime.Serialization;

namespace Dorvafen.T4RDock.Activation.Models
{
    [DataContract]
    public class LicenseResponceModel
    {
        /// <summary>
        /// No Name is set, so serialized keys match these lowercase property names.
        /// </summary>
        [DataMember]
        public int success { get; set; }
        [DataMember]
        public string code { get; set; }

    }
}
