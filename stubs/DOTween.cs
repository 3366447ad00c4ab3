// Stand-in for DOTween (DG.Tweening), which no registry serves: the two tweens that the game's
// scripts start, run on the stand-in engine's frames and stopped when their object is destroyed.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 from = target.position;
            Tween(target.gameObject, duration, p => target.position = new Vector3(
                from.x + (endValue.x - from.x) * p, from.y + (endValue.y - from.y) * p, from.z + (endValue.z - from.z) * p));
        }

        public static void DOColor(this Graphic target, Color endValue, float duration)
        {
            Color from = target.color;
            Tween(target.gameObject, duration, p => target.color = new Color(
                from.r + (endValue.r - from.r) * p, from.g + (endValue.g - from.g) * p,
                from.b + (endValue.b - from.b) * p, from.a + (endValue.a - from.a) * p));
        }

        /// <summary>Applies the share of the duration gone, once a frame, until it reaches 1.</summary>
        static void Tween(GameObject owner, float duration, Action<float> apply)
        {
            double start = PlayerLoop.time;
            void Tick()
            {
                float part = (float)Math.Min(1.0, (PlayerLoop.time - start) / duration);
                apply(part);
                if (part < 1f) { PlayerLoop.Schedule(PlayerLoop.FrameLength, owner, Tick); }
            }
            PlayerLoop.Schedule(PlayerLoop.FrameLength, owner, Tick);
        }
    }
}
