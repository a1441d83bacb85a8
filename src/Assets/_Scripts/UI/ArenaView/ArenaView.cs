/*
 * Turns clicks from the InvokeEventButton on the same GameObject into ClickOnArenaView events.
 */
using Assets._Scripts.Entities.Arena;
using Assets._Scripts.Events.ArenaView;
using I2.Loc;
using UnityEngine;
using uFrame.Kernel;
using UnityEngine.Events;

namespace Assets._Scripts.UI.ArenaView
{
    class ArenaView : uFrameComponent
    {
        private InvokeEventButton eventbutton;

        public void Awake()
        {
            // The null check attaches the listener only once, while the field is still unset.
            if (eventbutton == null)
            {
                eventbutton = gameObject.GetComponent<InvokeEventButton>();
                eventbutton.events.AddListener(() =>
                {
                    Publish(new ClickOnArenaView());
                });
            }
        }
    }
}
