using System.Collections.Generic;
using Assets._Scripts.Entities.Chests;
using Assets._Scripts.Events.Spinner;
using uFrame.Kernel;
using UnityEngine;

namespace Assets._Scripts.UI.Spinner
{
    public class SpinnerPanel : uFrameComponent
    {
        public Spinnerparts[] spinnerparts;
        public RectTransform wheel;
        public InvokeEventButton spinbutton;
        public GameObject closebutton;

        private int tickpart = -1;

        public override void KernelLoaded()
        {
            base.KernelLoaded();
            spinbutton.resetEvents();
            spinbutton.events.AddListener(() => { Publish(new StartSpinning()); });
        }

        public void Setup(List<ChestData> rewards)
        {
            for (int i = 0; i < spinnerparts.Length; i++)
            {
                spinnerparts[i].type = rewards[i].type;
                spinnerparts[i].part.Setup(rewards[i]);
            }
            wheel.localEulerAngles = Vector3.zero;
            spinbutton.setClickable(true, true);
            closebutton.SetActive(true);
            gameObject.SetActive(true);
        }

        public void beginSpinn()
        {
            spinbutton.setClickable(false, false);
            closebutton.SetActive(false);
            tickpart = 0;
        }

        public void endSpinn()
        {
            closebutton.SetActive(true);
            tickpart = -1;
        }

        // a tick for each part the wheel passes while it spins
        private void Update()
        {
            if (tickpart < 0)
            {
                return;
            }
            int angle = (int)(wheel.localEulerAngles.z % 360);
            int part = System.Array.FindIndex(spinnerparts, x => angle >= x.start && angle <= x.end);
            for (; part >= 0 && tickpart != part; tickpart = (tickpart + 1) % spinnerparts.Length)
            {
                Publish(new PlaySpinnTickSound());
            }
        }
    }
}
