/*
 * Connects the app to the OneSignal push service and turns incoming notifications into events.
 * Setup initialises OneSignal with the handlers in this class and subscribes to subscription
 * changes. When a user id becomes available, it is published as PushNotificationTokenAvailable.
 * Received notifications that carry a FUNCTION entry in their additional data are dispatched by
 * name through Invoke to methods that publish message-related events.
 */
namespace Assets._Scripts.Services.PushNotification
{
    using Assets._Scripts.Events.Log;
    using Assets._Scripts.Events.Messages;
    using Assets._Scripts.Events.Online;
    using Assets._Scripts.Events.PushNotification;
    using System;
    using System.Collections.Generic;
    using uFrame.Kernel;
    using UnityEngine;

    public class PushNotificationService : SystemServiceMonoBehavior
    {
        private const string OneSignalId = "YOUR_ONESIGNAL_APP_ID";

        public PushNotificationService()
        {
        }

        public override void Setup()
        {
            base.Setup();

            // Passed to OneSignal through Settings. Setting kOSSettingsAutoPrompt to true lets the
            // SDK ask for notification permission during init.
            var additionalFlags = new Dictionary<string, bool>() { { "kOSSettingsAutoPrompt", true } };

            // The handlers are attached before EndInit. InFocusDisplaying None means OneSignal
            // shows nothing itself when a notification arrives while the app is in the foreground,
            // leaving HandleNotificationReceived to react.
            OneSignal.StartInit(OneSignalId)
                     .HandleNotificationOpened(HandleNotificationOpened)
                     .HandleNotificationReceived(HandleNotificationReceived)
                     .Settings(additionalFlags)
                     .InFocusDisplaying(OneSignal.OSInFocusDisplayOption.None)
                     .EndInit();

            OneSignal.EnableVibrate(false);
            OneSignal.EnableSound(false);
            // The push token is delivered through this observer rather than through the init
            // chain.
            OneSignal.subscriptionObserver += OneSignal_subscriptionObserver;            
        }

        private void OneSignal_subscriptionObserver(OSSubscriptionStateChanges stateChanges)
        {
            try
            {
                
                // A null userId means there is no token yet, so only a log line is published and
                // no token event.
                if (stateChanges.to.userId != null)
                {
                    Publish(new ShowLog("Push Token" + stateChanges.to.userId));
                    Publish(new PushNotificationTokenAvailable(stateChanges.to.userId));
                }
                else
                {
                    Publish(new ShowLog("KEINE PUSH ID"));
                }
            }
            catch (Exception e)
            {
                Publish(new ShowLog("Push Error: "+e.Message));
            }
        }

        private void HandleNotificationOpened(OSNotificationOpenedResult result)
        {
        }

        private void HandleNotificationReceived(OSNotification notification)
        {

            OSNotificationPayload payload = notification.payload;
            Dictionary<string, object> additionalData = payload.additionalData;
            string message = payload.body;

            // Notifications without additional data, or without a FUNCTION key, are ignored.
            // Otherwise the value is cast to string and used as a method name.
            if (additionalData != null)
            {
                if (additionalData.ContainsKey("FUNCTION"))
                {
                    this.Invoke((string)additionalData["FUNCTION"]);
                }
            }
        }

        /// <summary>
        /// Names other than the two cases fall through the switch and do nothing.
        /// </summary>
        public void Invoke(string methodName)
        {
            switch (methodName)
            {
                case "DailyMessageAvailable":
                    this.DailyMessageAvailable();
                    break;
                case "GiftRecieved":
                    this.GiftRecieved();
                    break;
            }
        }

        public void DailyMessageAvailable()
        {
            Publish(new CheckHaveDailyFreeSpinn());
        }

        public void GiftRecieved()
        {
            // Each gift notification raises the new-message count by one.
            Publish(new AddToNewMessageCount(1));
        }
    }
}
