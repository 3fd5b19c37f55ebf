// Plays the app's part: starts the component, then rounds a button's native control.
using System;
using Component.Wellbeing.Onboarding.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

// Parses a layout width and height and a display density from the arguments. It attaches the
// effect by name to a button that is backed by a bare native view. It then prints that view's
// clipping flag, outline size and radius, and prints the flag again once the effects are cleared.
double width = double.Parse(args[0]), height = double.Parse(args[1]);
Android.Content.Res.Resources.System.DisplayMetrics.Density = float.Parse(args[2]);
Startup.Init();
Forms.Init(new Android.App.Activity(), null);
var control = new Android.Views.View();
var button = new Button { EffectControlProvider = new VisualElementRenderer { Control = control } };
button.Effects.Add(Effect.Resolve("Component.Wellbeing.Onboarding.RoundedCornerEffect"));
button.Layout(new Rectangle(0, 0, width, height));
var outline = new Android.Graphics.Outline();
// Nothing draws the view here, so the outline provider the effect installed is called directly to
// fill the outline.
control.OutlineProvider.GetOutline(control, outline);
Console.WriteLine($"clips: {control.ClipToOutline}, outline: {outline.Rect.Right}x{outline.Rect.Bottom}, radius: {outline.Radius}");
button.Effects.Clear();
Console.WriteLine($"clips after clearing: {control.ClipToOutline}");
