/*
 * Button whose action publishes a coming-soon info message event. Unity's RequireComponent makes
 * sure an OnClickScaler sits on the same object.
 */
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Entities.Enums;
using UnityEngine;
using uFrame.Kernel;

[RequireComponent(typeof(OnClickScaler))]
class ComingSoonButton : uFrameComponent , IButton
{
    public ComingSoonButton()
    {
    }

    public void startAction()
    {
        Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.COMMING_SOON));
    }
}
