using System.Collections.Generic;
using Assets._Scripts.Entities.Enums;
using Assets._Scripts.Events.Friends;
using Assets._Scripts.Events.Menu;
using Assets._Scripts.Events.PanelController;
using Assets._Scripts.UI.MainPanelViews;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.PanelController
{
    public class PanelControllerService : SystemServiceMonoBehavior
    {
        public IMainViewPanel panel_shop;
        public IMainViewPanel panel_cards;
        public IMainViewPanel panel_battle;
        public IMainViewPanel panel_social;
        public IMainViewPanel panel_events;

        public GameObject mainview;
        public GameObject upgradecardview;
        public GameObject chestopeningview;

        Dictionary<MAIN_MENU_TYPE, IMainViewPanel> panels;

        public override void Setup()
        {
            base.Setup();
            panels = new Dictionary<MAIN_MENU_TYPE, IMainViewPanel>
            {
                { MAIN_MENU_TYPE.SHOP, panel_shop },
                { MAIN_MENU_TYPE.CARDS, panel_cards },
                { MAIN_MENU_TYPE.BATTLE, panel_battle },
                { MAIN_MENU_TYPE.SOCIAL, panel_social },
                { MAIN_MENU_TYPE.EVENTS, panel_events }
            };

            this.OnEvent<ClickOnMenu>().Subscribe(a =>
            {
                Publish(new SelectMenu(a._item.type));
                Publish(new ChangeMainPanel(a._item.type));
            }).AddTo(Disposer);

            this.OnEvent<ChangeMainPanel>().Subscribe(a =>
            {
                changePanel(a._paneltype);
                if (a._paneltype == MAIN_MENU_TYPE.SOCIAL)
                {
                    Publish(new ShowFriendsPanel());
                }
            }).AddTo(Disposer);

            this.OnEvent<ShowMainView>().Subscribe(_ =>
            {
                showView(mainview);
            }).AddTo(Disposer);

            this.OnEvent<ShowUpgradeCardView>().Subscribe(_ =>
            {
                showView(upgradecardview);
            }).AddTo(Disposer);

            this.OnEvent<ShowChestOpeningView>().Subscribe(_ =>
            {
                showView(chestopeningview);
            }).AddTo(Disposer);
        }

        void changePanel(MAIN_MENU_TYPE type)
        {
            foreach (var panel in panels)
            {
                if (panel.Key == type)
                {
                    panel.Value.show();
                }
                else
                {
                    panel.Value.hide();
                }
            }
        }

        void showView(GameObject view)
        {
            mainview.SetActive(view == mainview);
            upgradecardview.SetActive(view == upgradecardview);
            chestopeningview.SetActive(view == chestopeningview);
        }
    }
}
