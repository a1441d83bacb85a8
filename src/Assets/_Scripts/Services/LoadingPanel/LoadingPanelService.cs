/*
 * Provides a single loading overlay that other code controls only through events. Setup
 * instantiates the LoadingPanel prefab from Resources once, moves it to the last sibling position
 * and calls the overlay's own Setup. After that, the show events switch it into full or lite mode
 * before activating it. A text event updates the displayed text, and the hide event only
 * deactivates the panel, so the same instance is reused.
 */
using Assets._Scripts.Events.LoadingPanel;
using Assets._Scripts.UI.LoadingPanel;
using UniRx;
using UnityEngine;
using uFrame.Kernel;

namespace Assets._Scripts.Services.LoadingPanel
{
    public class LoadingPanelService : SystemServiceMonoBehavior
    {
        LoadingOverlayView loadingpanel;
        
        public override void Setup()
        {
            base.Setup();

            // Resources.Load needs a prefab named exactly "LoadingPanel" in a Resources folder,
            // and the cast expects it to be a GameObject.
            GameObject prefab = (GameObject)Resources.Load("LoadingPanel");
            GameObject panel = GameObject.Instantiate(prefab);
            panel.transform.SetAsLastSibling();

            loadingpanel = panel.GetComponent<LoadingOverlayView>();
            loadingpanel.Setup();

            this.OnEvent<ShowLoadingPanel>().Subscribe(_ =>
            {
                loadingpanel.setFull();
                loadingpanel.gameObject.SetActive(true);
            }).AddTo(Disposer);

            this.OnEvent<ShowLoadingPanelLite>().Subscribe(_ =>
            {
                loadingpanel.setLite();
                loadingpanel.gameObject.SetActive(true);
            }).AddTo(Disposer);

            this.OnEvent<SetLoadingPanelText>().Subscribe(a =>
            {
                this.setLoadingText(a.text);
            }).AddTo(Disposer);

            this.OnEvent<HideLoadingPanel>().Subscribe(_ =>
            {
                loadingpanel.gameObject.SetActive(false);
            }).AddTo(Disposer);
        }

        void setLoadingText(string text)
        {
            loadingpanel.setLoadingText(text);
        }
    }
}
