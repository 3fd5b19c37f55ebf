// Stand-in for the Android views and the Xamarin.Forms Android platform, which run only on Android.
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using System;
using System.Reflection;
using Xamarin.Forms.Internals;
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
        /// <summary>
        /// This starts as null in this stub, whereas an Android view starts with the background
        /// outline provider.
        /// </summary>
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

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// Both arguments are ignored in this stub, unlike Xamarin.Forms, which keeps the activity
        /// as its context. The stub only installs the assembly-listing services and registers what
        /// they find.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle)
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, Services>();
            Registrar.RegisterAll(new Type[0]);
        }

        // Registrar.RegisterAll asks the platform services only for GetAssemblies.
        private class Services : DispatchProxy
        {
            protected override object Invoke(MethodInfo method, object[] args) => AppDomain.CurrentDomain.GetAssemblies();
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public abstract class PlatformEffect : PlatformEffect<global::Android.Views.ViewGroup, AView>
    {
    }

    public class VisualElementRenderer : global::Android.Views.ViewGroup, IEffectControlProvider
    {
        public AView Control { get; set; }

        public void RegisterEffect(Effect effect)
        {
            if (effect is PlatformEffect platformEffect)
            {
                platformEffect.SetContainer(this);
                platformEffect.SetControl(Control);
            }
        }
    }
}
