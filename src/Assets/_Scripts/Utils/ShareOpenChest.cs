/*
 * Share button for an opened chest: it publishes a named event, hides its own game object, and
 * then runs the inherited share.
 */
using Assets._Scripts.Events.Fabric;
using Assets._Scripts.Events.Utils;
using Assets._Scripts.Services.Networking.Settings;
using UnityEngine.UI;

namespace Assets._Scripts.Utils.ButtonTypes
{
    public class ShareOpenChest : ShareButton
    {
        public override void share()
        {
            Publish(new SimpleFabricEvent("Share Chest Open"));
            // The button's game object is already inactive when the inherited share runs.
            gameObject.SetActive(false);
            base.share();
        }
    }
}
