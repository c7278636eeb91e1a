// Stand-in for DOTween: there is no frame loop here, so a tween runs through at once, each step through the setter.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public static class DOTween
    {
        public static void To(Core.DOGetter<int> getter, Core.DOSetter<int> setter, int endValue, float duration)
        {
            int start = getter();
            int steps = (int)(duration * 10) + 1;
            for (int step = 1; step <= steps; step++)
            {
                setter(start + (endValue - start) * step / steps);
            }
        }
    }
}
