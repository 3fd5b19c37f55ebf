// Stand-in for the Android views and the Xamarin.Forms Android platform, which run only on Android.
using Android.Content.Res;
using Android.Graphics;
using AView = Android.Views.View;

namespace Android.App
{
    public class Activity
    {
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public static Resources System { get; } = new();
        public DisplayMetrics DisplayMetrics { get; } = new();
    }

    public class DisplayMetrics
    {
        public float Density = 1;
    }
}

namespace Android.Graphics
{
    public record Rect(int Left, int Top, int Right, int Bottom);

    public class Outline
    {
        public Rect Rect;
        public float Radius;

        public void SetRoundRect(Rect rect, float radius)
        {
            Rect = rect;
            Radius = radius;
        }
    }
}

namespace Android.Views
{
    public class View
    {
        public ViewOutlineProvider OutlineProvider;
        public bool ClipToOutline;
        public Resources Resources => Resources.System;
    }

    public class ViewGroup : View
    {
    }

    public abstract class ViewOutlineProvider
    {
        public abstract void GetOutline(View view, Outline outline);
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView>
    {
    }
}
