using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Events.InfoMessage;
using Assets._Scripts.Events.Messages;
using Assets._Scripts.Events.PopUp;
using Assets._Scripts.Events.User;
using Assets._Scripts.ScrollController;
using Assets._Scripts.Server;
using Assets._Scripts.Server.Events;
using Assets._Scripts.Services.StartUp;
using Assets._Scripts.UI.Friends;
using Assets._Scripts.UI.Messages;
using Assets._Scripts.UI.PopUp;
using I2.Loc;
using static Game.Tests.GameFixture;

namespace Game.Tests;

[Collection("game")]
public class FriendMessageTests
{
    // Another player of the server, logged in from elsewhere; made my friend (who then sends me gifts) when asked.
    static long other(string name, bool friend = false, int gifts = 0)
    {
        long id = (long)call("v1/Player/login", new { Player = new { Playerid = Guid.NewGuid().ToString(), Name = name } })["Playerid"];
        if (friend) call("v1/Friend/addfriend", new { Userid = id, Friendid = OnlineService.DBuserID });
        for (int i = 0; i < gifts; i++) call("v1/Friend/sendgift", new { Userid = id, Friendid = OnlineService.DBuserID });
        return id;
    }

    static List<FriendItemView> friends() => GameScene.view<FriendController>().scroller.ActiveCellViews.Cast<FriendItemView>().ToList();
    static List<MessageItemView> messages() => GameScene.view<MessageController>().scroller.ActiveCellViews.Cast<MessageItemView>().ToList();

    static void wait<T>(int count = 1) => Assert.True(GameScene.until(() => events<T>() >= count));
    static int events<T>() => all.Count(e => e is T);
    static readonly List<object> all = new();

    static PlayerService start(string deeplink = null)
    {
        var player = bootNewUser(deeplink);
        all.Clear();
        uFrame.Kernel.EventAggregator.published += all.Add;
        GameScene.until(() => published<NewMessageCountChanged>());
        return player;
    }

    static bool shown(INFO_MESSAGE_TYPE type, string text = null) =>
        GameScene.until(() => all.OfType<ShowInfoMessage>().Any(m => m.message == type && (text == null || m.message_string == text)));
    static long me => OnlineService.DBuserID;
    static List<string> friendsOnServer(long id) => call("v1/Friend/myfriends/" + id)["Friends"].Select(f => (string)f["Name"]).ToList();

    [Fact]
    public void friends_panel_lists_friends_and_reloads()
    {
        start();
        other("Anna", true); other("Ben", true);
        GameScene.tap("menu_SOCIAL");
        wait<FriendsLoadedSuccess>();
        Assert.Equal(new[] { "Anna", "Ben" }, friends().Select(c => c.tname.text).OrderBy(n => n));
        other("Carla", true);
        GameScene.tap("friendsreload");
        wait<FriendsLoadedSuccess>(2);
        Assert.Equal(3, friends().Count);
    }

    [Fact]
    public void friend_is_added_by_code_from_the_add_panel()
    {
        var player = start();
        long bob = other("Bob");
        GameScene.tap("menu_SOCIAL");
        wait<FriendsLoadedSuccess>();
        GameScene.tap("addfriend");
        var panel = GameScene.view<AddFriendsPopUp>();
        Assert.True(panel.isShowed);
        Assert.Equal("#" + me, panel.myfriendcode.text);
        panel.friendcodeinput.text = "#" + bob;
        panel.addbutton.startAction();
        wait<AddFriendSuccess>();
        Assert.True(shown(INFO_MESSAGE_TYPE.ADDFRIENDSUCCESS));
        Assert.Equal("Bob", friends().Single().tname.text);
        Assert.Equal(new[] { player.Player.Name }, friendsOnServer(bob));
    }

    [Fact]
    public void adding_oneself_a_stranger_a_non_number_or_a_friend_again_fails()
    {
        start();
        long cid = other("Cid", true);
        foreach (var code in new[] { "#" + me, "#abc" })
            GameScene.publish(new ServerAddFriend(code));
        Assert.Equal(2, events<AddFriendFailed>());
        Assert.Equal(2, all.OfType<ShowInfoMessage>().Count(m => m.message == INFO_MESSAGE_TYPE.ADDFRIENDFAILED));
        GameScene.publish(new ServerAddFriend("#999999"));
        Assert.True(shown(INFO_MESSAGE_TYPE.STRING, ScriptLocalization.Infos.NOPLAYERFROUNDWITHFREIDNCODE));
        GameScene.publish(new ServerAddFriend("#" + cid));
        Assert.True(shown(INFO_MESSAGE_TYPE.STRING, ScriptLocalization.Infos.YOUAREALREADYFRIENDS));
        Assert.Equal(4, events<AddFriendFailed>());
        Assert.Equal(new[] { "Cid" }, friendsOnServer(me));
    }

    [Fact]
    public void deep_link_opens_the_add_panel_with_the_code()
    {
        long dana = other("Dana");
        start("cardgame://addfriend/" + dana);
        var panel = GameScene.view<AddFriendsPopUp>();
        Assert.True(panel.isShowed);
        Assert.Equal("#" + dana, panel.friendcodeinput.text);
        panel.addbutton.startAction();
        wait<AddFriendSuccess>();
        Assert.Equal(new[] { "Dana" }, friendsOnServer(me));
    }

    [Fact]
    public void friend_is_deleted_from_the_friend_view()
    {
        start();
        long eve = other("Eve", true); other("Finn", true);
        GameScene.publish(new ShowFriendsPanel());
        wait<FriendsLoadedSuccess>();
        friends().Single(c => c.tname.text == "Eve").selectbutton.startAction();
        var view = GameScene.view<FriendViewPopUp>();
        Assert.True(view.isShowed);
        Assert.Equal(("Eve", "1", "0", "#" + eve), (view.tname.text, view.level.text, view.trophies.text, view.friendcode.text));
        view.deletebutton.startAction();
        Assert.Equal("Finn", friends().Single().tname.text);
        Assert.True(shown(INFO_MESSAGE_TYPE.DELETEFRIENDSUCCESS));
        Assert.Equal(new[] { "Finn" }, friendsOnServer(me));

        friends().Single().selectbutton.startAction();
        Environment.SetEnvironmentVariable("GAME_ONLINE", "0");
        try { view.deletebutton.startAction(); }
        finally { Environment.SetEnvironmentVariable("GAME_ONLINE", null); }
        Assert.Equal("Finn", friends().Single().tname.text);
        Assert.True(shown(INFO_MESSAGE_TYPE.DELETEFRIENDFAILED));
    }

    [Fact]
    public void gift_is_sent_once_a_day_to_a_friend()
    {
        start();
        long gil = other("Gil", true);
        GameScene.publish(new ShowFriendsPanel());
        wait<FriendsLoadedSuccess>();
        var cell = friends().Single();
        Assert.True(cell.sendgiftbutton.gameObject.activeSelf);
        cell.sendgiftbutton.startAction();
        wait<SendGiftSuccess>();
        Assert.False(cell.sendgiftbutton.gameObject.activeSelf);
        Assert.True(cell.trophiesview.activeSelf);
        Assert.Equal(1, (int)call("v1/Messages/getnewmessagecount/" + gil + "/0")["Count"]);
        GameScene.publish(new SendGiftToFriend(last<SendGiftSuccess>().friend));
        Assert.True(shown(INFO_MESSAGE_TYPE.STRING, ScriptLocalization.Infos.GIFTALREADYSENDED));
        Assert.Equal(1, (int)call("v1/Messages/getnewmessagecount/" + gil + "/0")["Count"]);
    }

    [Fact]
    public void invite_shares_my_friend_code()
    {
        start();
        GameScene.publish(new ShowAddFriendsPanel(string.Empty));
        GameScene.view<AddFriendsPopUp>().invitebutton.startAction();
        Assert.EndsWith("#" + me, NativeShare.shared.Single().Key);
        Assert.Null(NativeShare.shared.Single().Value);
    }

    [Fact]
    public void rename_sets_the_name_and_saves_it_to_the_server_but_not_an_empty_one()
    {
        var player = start();
        long hal = other("Hal", true);
        GameScene.tap("menu_SOCIAL");
        GameScene.tap("renameuser");
        var panel = GameScene.view<RenameUserPopUp>();
        panel.nameinput.text = "Alice";
        panel.renamebutton.startAction();
        Assert.Equal("Alice", player.Player.Name);
        Assert.True(GameScene.until(() => friendsOnServer(hal).Contains("Alice")));
        GameScene.publish(new ShowRenamePanel());
        panel.renamebutton.startAction();
        Assert.Equal(1, events<RenameUserFailed>());
        Assert.Equal("Alice", player.Player.Name);
    }

    [Fact]
    public void new_message_count_comes_from_the_server_and_grows_with_pushes()
    {
        start();
        other("Ida", true, 1); other("Jon", true, 1);
        GameScene.publish(new LoadNewMessageCount());
        Assert.True(GameScene.until(() => last<NewMessageCountChanged>().count == 2));
        GameScene.publish(new AddToNewMessageCount(1));
        Assert.Equal(3, last<NewMessageCountChanged>().count);
    }

    [Fact]
    public void message_panel_lists_messages_reloads_and_hides()
    {
        start();
        other("Kai", true, 1); other("Lea", true, 1);
        GameScene.tap("menu_SOCIAL");
        GameScene.tap("messages");
        Assert.True(GameScene.view<MessagesPopUp>().isShowed);
        wait<MessagesChanged>();
        Assert.Equal(new[] { "Kai", "Lea" }, messages().Select(c => c.from.text).OrderBy(n => n));
        Assert.All(last<MessagesChanged>().messages, m => Assert.IsType<GiftMessage>(m));
        other("Mia", true, 1);
        GameScene.publish(new ReloadMessages());
        wait<MessagesChanged>(2);
        Assert.Equal(3, messages().Count);
        GameScene.tap("messages_close");
        Assert.False(GameScene.view<MessagesPopUp>().isShowed);
    }

    [Fact]
    public void opened_message_is_shown_and_marked_read()
    {
        start();
        other("Ned", true, 1);
        GameScene.publish(new ShowMessagePanel());
        wait<MessagesChanged>();
        var cell = messages().Single();
        Assert.True(cell.unreaded.activeSelf);
        cell.openbutton.startAction();
        var popup = GameScene.view<SimpleMessagePopUp>();
        Assert.True(popup.isShowed);
        Assert.Equal(("Gift", "Ned", "Ned sent you 25 gold"), (popup.title.text, popup.from.text, popup.text.text));
        Assert.False(cell.unreaded.activeSelf);
        Assert.Equal(0, last<NewMessageCountChanged>().count);
        Assert.True(GameScene.until(() => (int)call("v1/Messages/getnewmessagecount/" + me + "/0")["Count"] == 0));
    }

    [Fact]
    public void deleted_message_leaves_the_list()
    {
        start();
        other("Ole", true, 1); other("Pia", true, 1);
        GameScene.publish(new ShowMessagePanel());
        wait<MessagesChanged>();
        messages().Single(c => c.from.text == "Ole").deletebutton.startAction();
        wait<MessageDeletedSuccess>();
        Assert.Equal("Pia", messages().Single().from.text);
        Assert.True(shown(INFO_MESSAGE_TYPE.DELETEMESSAGESUCCESS));
    }

    [Fact]
    public void gift_is_claimed_once()
    {
        var player = start();
        other("Quin", true, 1);
        GameScene.publish(new ShowMessagePanel());
        wait<MessagesChanged>();
        long gold = player.Player.Gold;
        var cell = messages().Single();
        cell.claimbutton.startAction();
        wait<ClaimGiftSuccess>();
        Assert.Equal(gold + 25, player.Player.Gold);
        Assert.False(cell.claimbutton.gameObject.activeSelf);
        GameScene.publish(new ClaimGift(last<ClaimGiftSuccess>().message));
        wait<ClaimGiftFailed>();
        Assert.Equal(gold + 25, player.Player.Gold);
    }

    [Fact]
    public void filter_shows_messages_by_visibility()
    {
        start();
        other("Rex", true, 1);
        GameScene.publish(new ShowMessagePanel());
        wait<MessagesChanged>();
        var panel = GameScene.view<MessagesPopUp>();
        panel.globalbutton.startAction();
        Assert.Empty(messages());
        panel.privatebutton.startAction();
        Assert.Single(messages());
    }

    // The game against a second server holding a global gem gift (id 1) and a plain global message (id 2).
    static void onGlobalServer(Action test)
    {
        int port = freePort();
        using var server = startServer(port, "--global Gift:For_you:GEMS:50 --global News:Hello");
        Environment.SetEnvironmentVariable("GAME_SERVER_URL", CSSettings.ApiPathMaintenance = "http://127.0.0.1:" + port + "/");
        try { test(); }
        finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", CSSettings.ApiPathMaintenance = Url); server.Kill(); }
    }

    [Fact]
    public void global_gem_gift_comes_from_the_system_and_each_player_claims_it_once() => onGlobalServer(() =>
    {
        for (int i = 0; i < 2; i++)
        {
            var player = start();
            GameScene.publish(new ShowMessagePanel());
            wait<MessagesChanged>();
            GameScene.view<MessagesPopUp>().globalbutton.startAction();
            Assert.Equal(new[] { ScriptLocalization.Utils.systemmessage, ScriptLocalization.Utils.systemmessage }, messages().Select(c => c.from.text));
            long gems = player.Player.Gems;
            messages().Single(c => c.claimbutton.gameObject.activeSelf).claimbutton.startAction();
            wait<ClaimGiftSuccess>();
            Assert.Equal(gems + 50, player.Player.Gems);
            GameScene.publish(new ClaimGift(last<ClaimGiftSuccess>().message));
            wait<ClaimGiftFailed>();
            Assert.Equal(gems + 50, player.Player.Gems);
        }
    });

    [Fact]
    public void global_messages_count_as_new_until_they_were_loaded() => onGlobalServer(() =>
    {
        boot();
        Assert.True(GameScene.until(() => last<NewMessageCountChanged>()?.count == 2));
        GameScene.publish(new ShowMessagePanel());
        Assert.True(GameScene.until(() => published<MessagesLoadedSuccess>()));
        GameScene.publish(new Assets._Scripts.Events.SaveGame.SaveGameManuell());
        boot(keepSave: true);
        Assert.True(GameScene.until(() => published<NewMessageCountChanged>()));
        Assert.Equal(0, last<NewMessageCountChanged>().count);
    });

    [Fact]
    public void offline_friends_and_messages_fail_to_load()
    {
        start();
        Environment.SetEnvironmentVariable("GAME_ONLINE", "0");
        try
        {
            GameScene.publish(new ShowFriendsPanel());
            GameScene.publish(new ShowMessagePanel());
        }
        finally { Environment.SetEnvironmentVariable("GAME_ONLINE", null); }
        Assert.Equal(1, events<FriendsLoadedFailed>());
        Assert.Equal(1, events<MessagesLoadedFailed>());
    }
}
