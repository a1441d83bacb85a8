/*
 * Shows one arena prefab at a time on this component's RectTransform. Each
 * ShowNewArenaOnArenaField event replaces the shown arena and plays its entry animation.
 */
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Events.ArenaView;
using uFrame.Kernel;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.UI.ArenaView
{
    public class ArenaField : uFrameComponent
    {
        private GameObject current_arena_view;
        private Transform parent;
        private League currentdrawedLeague;

        public override void KernelLoaded()
        {
            base.KernelLoaded();
            // AddTo(Disposer) ties the subscription to this component's lifetime.
            this.OnEvent<ShowNewArenaOnArenaField>().Subscribe(a => { showNewArena(a._arena); }).AddTo(Disposer);
        }

        public void showNewArena(League arena)
        {
            if (parent == null)
            {
                parent = gameObject.GetComponent<RectTransform>();
            }           


            if (current_arena_view != null)
            {
                // The previous arena view is destroyed first, so only one stays under the parent.
                Destroy(current_arena_view);
            }

            var newview = Instantiate(arena.Prefab, parent);
            current_arena_view = newview;
            (current_arena_view.transform as RectTransform).anchoredPosition = Vector3.zero;
            // The prefab's root needs an Animator that has an "ArenaIn" state.
            newview.GetComponent<Animator>().Play("ArenaIn");
            currentdrawedLeague = arena;
        }
    }
}
