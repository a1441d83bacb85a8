/*
 * Keeps the most recent deep link reported by a DeepLinkDetected event and acts on it when
 * StartUpReady is published. An AddFriendDeepLink is logged and republished as
 * AddFriendFromDeepLink carrying its friend code as text, and then the stored link is cleared.
 */
using Assets._Scripts.Entities;
using Assets._Scripts.Entities.DeepLinks;
using Assets._Scripts.Events.DeepLinks;
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Events.Log;
using Assets._Scripts.Events.StartUp;
using System;
using UniRx;
using uFrame.Kernel;

namespace Assets._Scripts.Services.DeepLinks
{
    public class DeepLinkService : SystemService
    {
        private DeepLink detected_deep_link;

        public override void Setup()
        {
            base.Setup();
         
            this.OnEvent<DeepLinkDetected>().Subscribe(detected => {
                // A later detection before startup overwrites an earlier one, so only the last
                // link is acted on.
                this.detected_deep_link = detected.deeplink;       
            });

            this.OnEvent<StartUpReady>().Subscribe(_ => { this.checkDeepLink(); });
        }

        private void checkDeepLink()
        {

            try
            {



                if(this.detected_deep_link != null)
                {


                    if(this.detected_deep_link as AddFriendDeepLink != null)
                    {

                        this.Publish(new ShowLog("Detect Addfriend DeepLinkkkkk"));
                        var deeplink = this.detected_deep_link as AddFriendDeepLink;
                        this.Publish(new AddFriendFromDeepLink(deeplink.friendcode.ToString()));

                    }

                }


                // Clearing also drops links of other types, but is skipped if an exception is
                // thrown above.
                this.detected_deep_link = null;
                
            }
            catch(Exception e)
            {
                // Errors are reported as a log event instead of propagating to the event stream.
                this.Publish(new ShowLog(e.Message));
            }
           
           

        }

    }
}
