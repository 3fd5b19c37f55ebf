/*
 * At density 2.75, a 200 by 40 box is expected to get a 550 by 110 pixel outline with radius 55,
 * which is half the height. Clearing the effects should turn clipping off and put back the
 * renderer's earlier outline provider.
 */
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Component.Wellbeing.Onboarding.Droid.Tests
{
    public class RoundedCornerEffectTests
    {
        [Fact]
        public void ClipsRendererOfElementWithoutControlToPillUntilEffectsAreCleared()
        {
            Android.Content.Res.Resources.System.DisplayMetrics.Density = 2.75f;
            Startup.Init();
            Forms.Init(null, null);
            var renderer = new VisualElementRenderer();
            // This is read before the effect is attached so that the last assertion can check the
            // same provider was restored.
            var originalProvider = renderer.OutlineProvider;
            var box = new BoxView { EffectControlProvider = renderer };
            box.Effects.Add(Effect.Resolve("Component.Wellbeing.Onboarding.RoundedCornerEffect"));
            box.Layout(new Rectangle(0, 0, 200, 40));
            var outline = new Android.Graphics.Outline();
            renderer.OutlineProvider.GetOutline(renderer, outline);

            Assert.True(renderer.ClipToOutline);
            Assert.Equal(new Android.Graphics.Rect(0, 0, 550, 110), outline.Rect);
            Assert.Equal(55, outline.Radius);

            box.Effects.Clear();

            Assert.False(renderer.ClipToOutline);
            Assert.Same(originalProvider, renderer.OutlineProvider);
        }
    }
}
