/*
 * Starts a one-second timer on the first PlayerLoaded event and publishes a TimeTick on each tick;
 * both subscriptions are added to Disposer.
 */
using System;
using Assets._Scripts.Events.Time;
using Assets._Scripts.Events.User;
using UniRx;
using UnityEngine;

namespace Assets._Scripts.Services.Time
{
    /// <summary>
    /// Publishes a TimeTick event every second, starting after the first PlayerLoaded event
    /// </summary>
    public class TimeTickService : uFrame.Kernel.SystemServiceMonoBehavior
    {
        private bool firstload = true;

        public override void Setup()
        {
            this.OnEvent<PlayerLoaded>()
                .Subscribe(_ =>
                {
                    // Clearing the flag keeps later PlayerLoaded events from starting extra
                    // intervals, which would multiply the ticks published per second.
                    if (firstload) { startTicking(); firstload = false; }
                })
                .AddTo(Disposer);
        }

        void startTicking()
        {
            // Interval emits its first value one second after subscribing, not immediately.
            Observable.Interval(TimeSpan.FromSeconds(1))
                .Subscribe(_ =>
                {
                    sendtick();

                }).AddTo(Disposer);
        }

        void sendtick()
        {
            this.Publish(new TimeTick());
        }
    }
}
