using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.IO;
using System.Text;

namespace DORBERIA.ZALVITRA.Contracts
{
    /// <summary>
    /// represent the object has been modified by one client,so others need to refresh the object
    /// </summary>
    [DataContract]
    public class ObjectChangedMessage
    {
        /// <summary>
        /// This property has no DataMember attribute, so it never travels in the XML. After Parse
        /// it is always 0.
        /// </summary>
        private long _AutoIncrease = 0;
        /// <summary>
        /// used for record this changed item increased number;
        /// </summary>
        public long AutoIncrease
        {
            get { return _AutoIncrease; }
            set { _AutoIncrease = value; }
        }

        private DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.BusinessObjectType _ObjectCatalog;
        /// <summary>
        /// Catalog of the object has been modified
        /// </summary>
        [DataMember]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.BusinessObjectType ObjectCatalog
        {
            get { return _ObjectCatalog; }
            set { _ObjectCatalog = value; }
        }

        private string _ObjectKey;
        /// <summary>
        /// The object key has been modified
        /// </summary>
        [DataMember]
        public string ObjectKey
        {
            get { return _ObjectKey; }
            set { _ObjectKey = value; }
        }

        private DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.EntityState _ObjectType;
        /// <summary>
        /// EMObjectChangedType has been modified
        /// </summary>
        [DataMember]
        public DORBERIA.ZALVITRA.Contracts.DataObjects.Enumeration.EntityState ObjectType
        {
            get { return _ObjectType; }
            set { _ObjectType = value; }
        }

        private string _ClientIdentity;
        /// <summary>
        /// Identity of the client who modified the object
        /// </summary>
        [DataMember]
        public string ClientIdentity
        {
            get { return _ClientIdentity; }
            set { _ClientIdentity = value; }
        }

        /// <summary>
        /// Extend message object,deriver class can add extended information to the object 
        /// </summary>
        [DataMember]
        public object ExtendedObj { get; set; }

        /// <summary>
        /// Serializes with the runtime type, so a derived message writes its own contract,
        /// including any members it adds.
        /// </summary>
        public override string ToString()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(this.GetType());
                serializer.WriteObject(ms, this);
                // Decodes exactly ms.Length bytes of the UTF-8 XML that the serializer wrote.
                return Encoding.UTF8.GetString(ms.ToArray(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// Returns null for a null or empty string and for any input that fails to deserialize, so
        /// callers must check for null.
        /// </summary>
        public static ObjectChangedMessage Parse(string s)
        {
            if (string.IsNullOrEmpty(s)) return null;
            try
            {
                using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(s), false))
                {
                    // Reads against the base contract only. XML written by a derived type, or
                    // holding an ExtendedObj of a type the serializer does not know, ends in the
                    // catch and yields null.
                    DataContractSerializer serializer = new DataContractSerializer(typeof(ObjectChangedMessage));
                    return serializer.ReadObject(ms) as ObjectChangedMessage;
                }
            }
            catch
            {
            }
            return null;
        }


    }
}
