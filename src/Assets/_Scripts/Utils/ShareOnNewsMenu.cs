/*
 * Share button used on the news popup: it publishes a named event, asks for the news popup to
 * hide, and then runs the inherited share.
 */
using Assets._Scripts.Events.Fabric;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Utils;
using Assets._Scripts.Services.Networking.Settings;


namespace Assets._Scripts.Utils.ButtonTypes
{
    class ShareOnNewsMenu : ShareButton
    {
        public override void share()
        {
            Publish(new SimpleFabricEvent("Share On News Panel"));

            Publish(new HidePopUpNews());

            // The inherited share runs only after both events have been published.
            base.share();
        }
    }
}
