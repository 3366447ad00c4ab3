using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// 动画拓展方法
    /// </summary>
    public static class DOTweenAnimationExtensions
    {

        /// <summary>Returns TRUE if this is the given type or a subclass of it</summary>
        public static bool IsSameOrSubclassOf<T>(this Component t)
        {
            // This is also true when the runtime type implements interface T.
            return t is T;
        }
    }
}
