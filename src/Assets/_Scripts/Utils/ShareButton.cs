/*
 * When pressed, calls an optional subscriber callback, then publishes an app-share event and a
 * screenshot-share event carrying a localized message. Any exception raised in these steps is
 * replaced by a share-failed info message. startAction routes button presses into share, which
 * subclasses may override.
 */
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Achievements;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Utils;
using Assets._Scripts.Services.Networking.Settings;
using I2.Loc;
using System;
using uFrame.Kernel;
using UnityEngine;

/// <summary>
/// Kapselt den Share Mechanismus
/// </summary>
[RequireComponent(typeof(OnClickScaler))]
public class ShareButton : uFrameComponent, IButton
{
    public delegate void StartSharingScreen();

    public StartSharingScreen startSharingScreenEvent;

    /// <summary>
    /// Share wird aufgerufen wenn Button gedrückt wird
    /// </summary>
    public virtual void share()
    {
        try
        {
            // An unset callback is skipped, so sharing works without a subscriber.
            if (startSharingScreenEvent != null)
            {
                startSharingScreenEvent();
            }

            Publish(new AShareApp());
            // The download link fills the localized text's first placeholder.
            string message = string.Format(ScriptLocalization.Utils.bestchestsimulator, NetworkSettings.LinkForDownload);
            Publish(new ShareScreenshot(message));
        }
        catch (Exception)
        {
            // An exception in the callback or an earlier publish skips the remaining steps.
            Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.SHAREFAILED));
        }
    }

    public void startAction()
    {
        share();
    }
}
