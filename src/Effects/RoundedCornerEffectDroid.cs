/*
 * Clips an Android view to a rounded rectangle whose corner radius is half its shorter side,
 * giving pill or circle shapes. On attach, the effect swaps the native view's outline provider for
 * a rounded one and turns on outline clipping. It keeps the previous provider so that detach can
 * restore it.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ResolutionGroupName("Component.Wellbeing.Onboarding")]
[assembly: ExportEffect(typeof(Component.Wellbeing.Onboarding.Droid.Effects.RoundedCornerEffectDroid), "RoundedCornerEffect")]

namespace Component.Wellbeing.Onboarding.Droid.Effects
{
    /// <summary>
    /// Rounded corner effect for Android
    /// </summary>
    public class RoundedCornerEffectDroid : PlatformEffect
    {
        private ViewOutlineProvider _originalProvider;
        private Android.Views.View _effectTarget;

        /// <summary>
        /// Android-specific OnAttached method
        /// </summary>
        protected override void OnAttached()
        {
            try
            {
                // The native control is used when there is one, otherwise the container.
                _effectTarget = Control ?? Container;
                // Saved so OnDetached can put the original outline back.
                _originalProvider = _effectTarget.OutlineProvider;
                _effectTarget.OutlineProvider = new RoundedOutlineProvider(Element);
                // Clipping makes the outline shape the drawn content, not only shadows.
                _effectTarget.ClipToOutline = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Android-specific OnDetached method
        /// </summary>
        protected override void OnDetached()
        {
            // The target stays null if attach failed before assigning it.
            if (_effectTarget != null)
            {
                _effectTarget.OutlineProvider = _originalProvider;
                _effectTarget.ClipToOutline = false;
            }
        }

        private class RoundedOutlineProvider : ViewOutlineProvider
        {
            private readonly Element _element;

            public RoundedOutlineProvider(Element formsElement)
            {
                _element = formsElement;
            }

            public override void GetOutline(Android.Views.View view, Outline outline)
            {
                // Forms sizes are in device-independent units, so they are multiplied by density
                // to get pixels. For example, 40 units at density 2.5 gives 100 pixels.
                var density = view.Resources.DisplayMetrics.Density;

                var width = (double)_element.GetValue(VisualElement.WidthProperty) * density;
                var height = (double)_element.GetValue(VisualElement.HeightProperty) * density;

                // Half the shorter side: 100 by 60 pixels gives a radius of 30, making the short
                // ends full semicircles.
                var cornerRadius = (float)Math.Min(height, width) / 2;

                var rect = new Android.Graphics.Rect(0, 0, (int)width, (int)height);
                outline.SetRoundRect(rect, cornerRadius);
            }
        }
    }
}
