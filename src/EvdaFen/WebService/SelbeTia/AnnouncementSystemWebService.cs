/*
 * Wraps one remote action, actionGetAnnouncement, as a DataModel: the constructor registers the
 * model name and the action's parameter list, and both ActionGetAnnouncement overloads build a
 * request through GetModelRequest. The first packs its four optional arguments into Conditions and
 * delegates to the second, which passes the conditions and handler straight through.
 */
using EvdaFen.Net.Datamodel;

namespace EvdaFen.WebService.SelbeTia
{
    ////<summary>
    /// Web API for EvdaFenGame_SelbeTia_AnnouncementSystem
    ///</summary> 
    internal class AnnouncementSystemWebService : DataModel
    {

		/// <summary>
		/// The action string lists parameter names after the colon in the same order the first
		/// overload adds its conditions.
		/// </summary>
		public AnnouncementSystemWebService ()
			: base( "EvdaFen_SelbeTia_AnnouncementSystem", string.Empty, "actionGetAnnouncement:version,appId,platform,maxAnnouncementId" )
		{

		}

        ////<summary>
        /// Get Announcement data by condition and apply requests
        ///</summary> 
        public DataModelRequest ActionGetAnnouncement( object version=null, object appId=null, object platform=null, object maxAnnouncementId=null, DataModel.JsonResponseHandler jsonResponseHandler=null )
        {
            DataModel.Conditions conditions = new DataModel.Conditions();
            conditions.Add( "version", version );
            conditions.Add( "appId", appId );
            conditions.Add( "platform", platform );
            conditions.Add( "maxAnnouncementId", maxAnnouncementId );			
            return ActionGetAnnouncement( conditions, jsonResponseHandler );
        }
        
        ////<summary>
        /// Get Announcement data by condition and apply requests
        ///</summary> 
        public DataModelRequest ActionGetAnnouncement( DataModel.Conditions conditions, DataModel.JsonResponseHandler jsonResponseHandler )
        {
            return GetModelRequest( "actionGetAnnouncement", jsonResponseHandler, conditions );
        }
        
    }
}
