using Assets._Scripts.Events.Social;
using uFrame.Kernel;
using UnityEngine;

[RequireComponent(typeof(OnClickScaler))]
public class SocialButton : uFrameComponent, IButton
{
    public enum SOCIAL_TYPE
    {
        FACEBOOK,
        TWITTER,
        INSTAGRAM
    }

    public SOCIAL_TYPE type;

    public void startAction()
    {
        Publish(new OpenSocialLink(type));
    }
}
