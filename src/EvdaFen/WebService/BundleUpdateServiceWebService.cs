/*
 * Builds requests for the remote actionLatestVersion call. The typed overload packs its eight
 * arguments into a Conditions set keyed by parameter name, and the second overload passes that
 * set, the action name and the handler to the inherited GetModelRequest.
 */
using EvdaFen.Net.Datamodel;
using EvdaFen.Net;

namespace EvdaFen.WebService
{
    /**
     * Web Methods:
     * actionLatestVersion - Params: app_version, platform, texture_quality, image_quality, tag, version_hash, update_service_dm, quick_check
     * 
     */
    public class BundleUpdateServiceWebService : DataModel
    {
        /// <summary>
        /// The third argument names the action and, after the colon, its parameters in the same
        /// order the typed overload adds them.
        /// </summary>
        public BundleUpdateServiceWebService() : base("MobileApplication_BundleUpdateService", string.Empty, "actionLatestVersion:app_version,platform,texture_quality,image_quality,tag,version_hash,update_service_dm,quick_check")
        {
        }
        
        /// <summary>
        /// Omitted arguments stay null, and quick_check defaults to false, but all eight keys are
        /// still added.
        /// </summary>
        public DataModelRequest ActionLatestVersion(object app_version = null,
			object platform = null,
			object texture_quality = null,
			object image_quality = null,
			object tag = null,
			object version_hash = null,
			object update_service_dm = null,
			bool quick_check = false,
			JsonResponseHandler jsonResponseHandler = null
			)
		{
			Conditions conditions = new Conditions();
			conditions.Add("app_version", app_version);
			conditions.Add("platform", platform);
			conditions.Add("texture_quality", texture_quality);
			conditions.Add("image_quality", image_quality);
			conditions.Add("tag", tag);
			conditions.Add("version_hash", version_hash);
			conditions.Add("update_service_dm", update_service_dm);
			conditions.Add("quick_check", quick_check);
			
			return ActionLatestVersion(conditions, jsonResponseHandler);
		}
		
		/// <summary>
		/// Lets callers that already hold a Conditions set skip the typed overload.
		/// </summary>
		public DataModelRequest ActionLatestVersion(Conditions conditions, JsonResponseHandler jsonResponseHandler)
		{
			return GetModelRequest("actionLatestVersion", jsonResponseHandler, conditions);
		}
    }
}
