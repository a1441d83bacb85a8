using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.Utils;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.Networking.Settings;
using Assets._Scripts.Services.StartUp;
using I2.Loc;
using uFrame.Kernel;
using UniRx;

namespace Assets._Scripts.Services.Friends
{
    public class FriendsService : SystemServiceMonoBehavior
    {
        public override void Setup()
        {
            base.Setup();

            this.OnEvent<AddFriendFromDeepLink>().Subscribe(a =>
            {
                this.Publish(new ShowAddFriendsPanel("#" + a.friendcode));
            }).AddTo(Disposer);

            this.OnEvent<InviteFriend>().Subscribe(_ =>
            {
                this.Publish(new ShareTextInviteFriend(string.Format(ScriptLocalization.Utils.bestchestsimulator, NetworkSettings.LinkForDownload) + " #" + OnlineService.DBuserID));
            }).AddTo(Disposer);

            this.OnEvent<SendGiftSuccess>().Subscribe(a =>
            {
                a.friend.SendedGift = true;
                this.Publish(new RefreshFriendScroller());
            }).AddTo(Disposer);

            this.OnEvent<SendGiftFailed>().Subscribe(_ =>
            {
                this.Publish(new RefreshFriendScroller());
            }).AddTo(Disposer);

            this.OnEvent<CheckRenameUser>().Subscribe(a =>
            {
                if (a.newname.Length > 3)
                {
                    this.Publish(new RenameUserSuccess(a.newname));
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.RENAMEUSERSUCCESS));
                }
                else
                {
                    this.Publish(new RenameUserFailed());
                    this.Publish(new ShowInfoMessage(INFO_MESSAGE_TYPE.USERNAMEMUSTBELONGERTHAN3CHARS));
                }
            }).AddTo(Disposer);
        }
    }
}
