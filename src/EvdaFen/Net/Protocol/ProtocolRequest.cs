namespace EvdaFen.Net.Protocol
{
    /// <summary>
    /// Handles an individual protocol request that will be sent to the server.
    /// Dispatches the results to the children's callback handlers.
    /// </summary>
    internal class ProtocolRequest : HeaderRequest
    {
        /**//// <summary>
        /// Creates a new instance of the <c>ProtocolRequest</c> class.
        /// </summary>
        /// <param name="protocolName">The name of the protocol.</param>
        public ProtocolRequest(string protocolName) : this(protocolName, null, null, 0) { }

        /**//// <summary>
        /// Creates a new instance of the <c>ProtocolRequest</c> class.
        /// </summary>
        /// <param name="protocolName">The name of the protocol.</param>
        /// <param name="param">The parameter hash object associated with the protocol request.</param>
        public ProtocolRequest(string protocolName, RequestParams param) : this(protocolName, param, null, 0) { }

        /**//// <summary>
        /// Creates a new instance of the <c>ProtocolRequest</c> class.
        /// </summary>
        /// <param name="protocolName">The name of the protocol.</param>
        /// <param name="param">The parameter hash object associated with the protocol request.</param>
        /// <param name="bind">The object that will be bound to the protocol request.</param>
        /// <param name="priority">The priority level at which this request gets queued into the server.</param>
        public ProtocolRequest(string protocolName, RequestParams param, object bind, int priority = 0) : base(JsonRequestType.Protocol, bind)
        {
            this.Priority = priority;
            // The module name and params are stored under the "module" and "params" keys of the
            // request data, which is what the server reads.
            this.SetData("module", protocolName);
            // param is dereferenced without a null check, so the one-argument constructor, which
            // passes null, throws here unless ToHashtable is an extension method that accepts
            // null.
            this.SetData("params", param.ToHashtable());
        }

        /// <summary>
        /// This property hides the JsonResponseHandler of the base class and is called
        /// when the request for the web service is finished.
        /// </summary>
        JsonResponse.CallbackHandler jsonResponseHandler;
        /// <summary>
        /// Declared with new, so callers holding a base HeaderRequest reference get the base
        /// member, not this one.
        /// </summary>
        public new JsonResponse.CallbackHandler JsonResponseHandler
        {
            get
            {
                // The default delegate is created lazily once and cached, so repeated reads return
                // the same instance until a setter replaces it.
                if (jsonResponseHandler == null)
                {
                    jsonResponseHandler = delegate(JsonResponse jsonResponse)
                    {
                        // Routes through this instance's responseHandler, so reading the property
                        // still dispatches to the response's children.
                        return responseHandler(jsonResponse);
                    };
                }
                return jsonResponseHandler;
            }
            set
            {
                jsonResponseHandler = value;
            }
        }

        /// <summary>
        /// Handles the response from the server by executing the response's children.
        /// </summary>
        /// <param name="jsonResponse">The response from the server.</param>
        private bool responseHandler(JsonResponse jsonResponse)
        {
            // A missing response reports failure and dispatches nothing.
            if (jsonResponse == null)
            {
                return false;
            }

            // Children run before true is returned; an exception in a child propagates out of the
            // handler.
            jsonResponse.ExecuteChildren();
            return true;
        }
    }
}
