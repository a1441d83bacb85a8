// Stand-in for the OneSignal push SDK: after EndInit the device subscribes on the next frame with a generated user id and token.
using System;
using System.Collections.Generic;
using UnityEngine;

public class OSNotificationPayload
{
    public string body;
    public Dictionary<string, object> additionalData;
}

public class OSNotification
{
    public OSNotificationPayload payload = new OSNotificationPayload();
}

public class OSNotificationOpenedResult
{
    public OSNotification notification;
}

public class OSSubscriptionState
{
    public bool subscribed;
    public string userId;
    public string pushToken;
}

public class OSSubscriptionStateChanges
{
    public OSSubscriptionState to;
    public OSSubscriptionState from;
}

public class OneSignal
{
    public enum OSInFocusDisplayOption { None, InAppAlert, Notification }

    public delegate void NotificationReceived(OSNotification notification);
    public delegate void NotificationOpened(OSNotificationOpenedResult result);
    public delegate void SubscriptionObservable(OSSubscriptionStateChanges stateChanges);

    public static event SubscriptionObservable subscriptionObserver;

    public static bool vibrate = true;
    public static bool sound = true;
    public static OSInFocusDisplayOption inFocusDisplayType = OSInFocusDisplayOption.InAppAlert;
    public static OSSubscriptionState subscriptionState = new OSSubscriptionState();

    private static UnityBuilder builder;
    private static OSSubscriptionStateChanges pendingChanges;

    static OneSignal()
    {
        FrameLoop.resetHooks += () => { subscriptionObserver = null; builder = null; pendingChanges = null; subscriptionState = new OSSubscriptionState(); };
    }

    public class UnityBuilder
    {
        public string appID;
        public NotificationReceived notificationReceivedDelegate;
        public NotificationOpened notificationOpenedDelegate;
        public Dictionary<string, bool> iOSSettings;

        public UnityBuilder HandleNotificationReceived(NotificationReceived inNotificationReceivedDelegate)
        {
            notificationReceivedDelegate = inNotificationReceivedDelegate;
            return this;
        }

        public UnityBuilder HandleNotificationOpened(NotificationOpened inNotificationOpenedDelegate)
        {
            notificationOpenedDelegate = inNotificationOpenedDelegate;
            return this;
        }

        public UnityBuilder InFocusDisplaying(OSInFocusDisplayOption display)
        {
            inFocusDisplayType = display;
            return this;
        }

        public UnityBuilder Settings(Dictionary<string, bool> settings)
        {
            iOSSettings = settings;
            return this;
        }

        public void EndInit()
        {
            builder = this;
            var to = new OSSubscriptionState { subscribed = true, userId = Guid.NewGuid().ToString(), pushToken = Guid.NewGuid().ToString("N") };
            pendingChanges = new OSSubscriptionStateChanges { from = subscriptionState, to = to };
            subscriptionState = to;
            new GameObject("OneSignalRuntimeObject").AddComponent<OneSignalRuntime>();
        }
    }

    public static UnityBuilder StartInit(string appID)
    {
        return new UnityBuilder { appID = appID };
    }

    public static void EnableVibrate(bool enable)
    {
        vibrate = enable;
    }

    public static void EnableSound(bool enable)
    {
        sound = enable;
    }

    public static void simulateNotificationReceived(OSNotification notification)
    {
        builder?.notificationReceivedDelegate?.Invoke(notification);
    }

    public static void simulateNotificationOpened(OSNotification notification)
    {
        builder?.notificationOpenedDelegate?.Invoke(new OSNotificationOpenedResult { notification = notification });
    }

    internal static void deliverSubscriptionChange()
    {
        if (pendingChanges != null && subscriptionObserver != null)
        {
            var changes = pendingChanges;
            pendingChanges = null;
            subscriptionObserver(changes);
        }
    }
}

internal class OneSignalRuntime : MonoBehaviour
{
    private void Update()
    {
        OneSignal.deliverSubscriptionChange();
    }
}
