using System.Collections;
using System.Collections.Generic;

namespace EvdaFen.Net.Protocol
{
    /// <summary>
    /// A <c>JsonRequestObject</c> class.
    /// Defines the object that will be sent to the server.
    /// </summary>
    public class JsonRequestObject : Hashtable
    {
        /// <summary>
        /// Creates a new instance of the <c>JsonRequestObject</c> class.
        /// </summary>
        public JsonRequestObject()
        {
            // Writing through the properties makes every new instance hold the id, type and data
            // keys from the start.
            id = 0;
            type = string.Empty;
            data = null;
        }

        /// <summary>
        /// The http request id.
        /// </summary>
        public int id
        {
            get
            {
                // A missing id reads as 0; a stored value of any type other than boxed int throws
                // InvalidCastException.
                return ContainsKey("id") ? (int)this["id"] : 0;
            }
            set
            {
                this["id"] = value;
            }
        }

        /// <summary>
        /// The type of the http request.
        /// </summary>
        public string type
        {
            get
            {
                // A missing key and a stored null both read as null, though the constructor stores
                // an empty string.
                return ContainsKey("type") && this["type"] != null ? (string)this["type"] : null;
            }
            set
            {
                this["type"] = value;
            }
        }

        /// <summary>
        /// The data associated with the http request.
        /// </summary>
        public Hashtable data
        {
            get
            {
                // A missing key reads as null; a non-Hashtable value throws on the cast.
                return ContainsKey("data") ? (Hashtable)this["data"] : null;
            }
            set
            {
                this["data"] = value;
            }
        }
    }

    /// <summary>
    /// Defines the data object that will be sent to the server as part of the Request Object sent over to the server.
    /// </summary>
    internal class JsonRequestDataObject : Dictionary<string, object>
    {

    }
}
