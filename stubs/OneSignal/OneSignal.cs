// Stand-in for the OneSignal push SDK: after EndInit the device subscribes on the next frame with a generated user id; a received notification can be simulated.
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
}

public class OSSubscriptionState
{
    public string userId;
}

public class OSSubscriptionStateChanges
{
    public OSSubscriptionState to;
}

public class OneSignal
{
    public enum OSInFocusDisplayOption { None }

    public delegate void NotificationReceived(OSNotification notification);
    public delegate void NotificationOpened(OSNotificationOpenedResult result);
    public delegate void SubscriptionObservable(OSSubscriptionStateChanges stateChanges);

    public static event SubscriptionObservable subscriptionObserver;

    public static OSSubscriptionState subscriptionState = new OSSubscriptionState();

    private static UnityBuilder builder;
    private static OSSubscriptionStateChanges pendingChanges;

    static OneSignal()
    {
        FrameLoop.resetHooks += () => { subscriptionObserver = null; builder = null; pendingChanges = null; subscriptionState = new OSSubscriptionState(); };
    }

    public class UnityBuilder
    {
        public NotificationReceived notificationReceivedDelegate;

        public UnityBuilder HandleNotificationReceived(NotificationReceived inNotificationReceivedDelegate)
        {
            notificationReceivedDelegate = inNotificationReceivedDelegate;
            return this;
        }

        public UnityBuilder HandleNotificationOpened(NotificationOpened inNotificationOpenedDelegate)
        {
            return this;
        }

        public UnityBuilder InFocusDisplaying(OSInFocusDisplayOption display)
        {
            return this;
        }

        public UnityBuilder Settings(Dictionary<string, bool> settings)
        {
            return this;
        }

        public void EndInit()
        {
            builder = this;
            subscriptionState = new OSSubscriptionState { userId = Guid.NewGuid().ToString() };
            pendingChanges = new OSSubscriptionStateChanges { to = subscriptionState };
            new GameObject("OneSignalRuntimeObject").AddComponent<OneSignalRuntime>();
        }
    }

    public static UnityBuilder StartInit(string appID)
    {
        return new UnityBuilder();
    }

    public static void EnableVibrate(bool enable)
    {
    }

    public static void EnableSound(bool enable)
    {
    }

    public static void simulateNotificationReceived(OSNotification notification)
    {
        builder?.notificationReceivedDelegate?.Invoke(notification);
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
