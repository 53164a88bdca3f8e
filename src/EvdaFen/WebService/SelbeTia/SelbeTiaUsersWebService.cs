using EvdaFen.Net.Datamodel;
using EvdaFen.WebService;

namespace EvdaFen.WebService.SelbeTia
{
    /// <summary>
    /// Wraps the EvdaFen_SelbeTia_Users data model; each method maps to one action named in the
    /// constructor's action list, and the string passed to GetModelRequest must match that name
    /// exactly.
    /// </summary>
    class SelbeTiaUsersWebService : DataModel        
    {

        /// <summary>
        /// Instantiate the users data model with its fields and actions
        /// </summary>
        public SelbeTiaUsersWebService()
            : base(
            "EvdaFen_SelbeTia_Users",
            "user_id,device_id,username,email,facebook_user,version_name",
            "findUsers:;actionFindUser:device_id,version_name;actionAddUser:device_id,username,email,is_facebook_user,version_name;actionDeleteUser:username")
        {            
        }

        /// <summary>
        /// Calls findUsers without conditions using
        /// a DataMatrixHandler.
        /// 
        /// When the client receives findUsers response a DataMatrix will be returned
        /// and the dataMatrixHandler method will be called.
        /// </summary>
        /// <param name="dataMatrixHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest FindUsers(
            DataModel.DataMatrixHandler dataMatrixHandler)
        {
            // An empty Conditions set means findUsers is sent with no filter, matching the empty
            // parameter list declared for findUsers.
            DataModel.Conditions conditions = new DataModel.Conditions();
            
            // Delegates to the overload taking conditions, so both paths build the request the
            // same way.
            return FindUsers(conditions, dataMatrixHandler);
        }
        /// <summary>
        /// Calls findUsers with conditions and using
        /// a DataMatrixHandler.
        /// 
        /// When the client receives findUsers response a DataMatrix will be returned
        /// and the dataMatrixHandler method will be called.
        /// </summary>
        /// <param name="dataMatrixHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest FindUsers(
            DataModel.Conditions conditions,
            DataModel.DataMatrixHandler dataMatrixHandler)
        {
            // findUsers answers with a DataMatrix, so it takes a DataMatrixHandler, while the
            // other actions take a JsonResponseHandler.
            return this.GetModelRequest("findUsers", dataMatrixHandler, conditions);
        }
        /// <summary>
        /// Calls actionFindUser with
        /// device_id and version_name conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionFindUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionFindUser(
            object device_id,
            object version_name,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            // The keys added here must match the parameter names declared for actionFindUser:
            // device_id and version_name.
            DataModel.Conditions conditions = new DataModel.Conditions();
            conditions.Add("device_id", device_id);
            conditions.Add("version_name", version_name);
            return ActionFindUser(conditions, jsonResponseHandler);
        }
        /// <summary>
        /// Calls actionFindUser with
        /// the given conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionFindUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionFindUser(
            DataModel.Conditions conditions,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            // Callers of this overload must supply the condition keys themselves; nothing here
            // checks them against the declared parameters.
            return this.GetModelRequest("actionFindUser", jsonResponseHandler, conditions);
        }        
        /// <summary>
        /// Calls actionAddUser with
        /// device_id, username, email, is_facebook_user and version_name conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionAddUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionAddUser(
            object device_id,
            object username,
            object email,
            object is_facebook_user,
            object version_name,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            // Keys follow the declared order for actionAddUser. Note is_facebook_user is the
            // action parameter name, while the model field is facebook_user.
            DataModel.Conditions conditions = new DataModel.Conditions();
            conditions.Add("device_id", device_id);
            conditions.Add("username", username);
            conditions.Add("email", email);
            // The value is passed as an object with no conversion, so its type reaches
            // GetModelRequest unchanged.
            conditions.Add("is_facebook_user", is_facebook_user);
            conditions.Add("version_name", version_name);
            return ActionAddUser(conditions, jsonResponseHandler);
        }
        /// <summary>
        /// Calls actionAddUser with
        /// the given conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionAddUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionAddUser(
            DataModel.Conditions conditions,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            return this.GetModelRequest("actionAddUser", jsonResponseHandler, conditions);
        }
        /// <summary>
        /// Calls actionDeleteUser with
        /// username conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionDeleteUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionDeleteUser(
            object username,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            // Deletion is keyed only by username, the sole parameter declared for
            // actionDeleteUser.
            DataModel.Conditions conditions = new DataModel.Conditions();
            conditions.Add("username", username);
            return ActionDeleteUser(conditions, jsonResponseHandler);
        }
        /// <summary>
        /// Calls actionDeleteUser with
        /// the given conditions using a JsonResponseHandler.
        /// 
        /// When the client receives actionDeleteUser response a JSON string will be returned.
        /// </summary>
        /// <param name="jsonResponseHandler">Handler</param>
        /// <returns>DataModelRequest</returns>
        public DataModelRequest ActionDeleteUser(
            DataModel.Conditions conditions,
            DataModel.JsonResponseHandler jsonResponseHandler)
        {
            return this.GetModelRequest("actionDeleteUser", jsonResponseHandler, conditions);
        }
    }
}
