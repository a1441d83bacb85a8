using System.Collections.Generic;
using Assets._Scripts.Entities.Cards;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Entities.Messages;
using Assets._Scripts.Events.User;
using Assets._Scripts.Server.Models.Friends;
using Assets._Scripts.Services.StartUp;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.PopUp
{
    public class PopUpPanel : uFrameComponent
    {
        public bool isShowed;

        public virtual void show()
        {
            open();
        }

        public virtual void show(PlayerService pservice)
        {
            open();
        }

        public virtual void show(PlayerService pservice, bool isVideoAvailable)
        {
            open();
        }

        public virtual void show(PlayCard card, PlayerService pservice)
        {
            open();
        }

        public virtual void show(List<ChestCard> cards, Chest chest, PlayerService pservice, ChestService cservice)
        {
            open();
        }

        public virtual void show(Chest chest, PlayerService pservice, ChestService cservice)
        {
            open();
        }

        public virtual void show(string friendcode)
        {
            open();
        }

        public virtual void show(FriendDto friend)
        {
            open();
        }

        public virtual void show(Message message)
        {
            open();
        }

        public virtual void show(List<string> languages, GameObject languageViewItem, string currentlanguage)
        {
            open();
        }

        public virtual void hide()
        {
            isShowed = false;
            gameObject.SetActive(false);
        }

        protected void open()
        {
            isShowed = true;
            gameObject.SetActive(true);
        }
    }
}
