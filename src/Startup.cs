/*
 * Declares a static class whose parameterless Init method has an empty body, so calling it does
 * nothing.
 */
using Xamarin.Forms;

namespace Component.Wellbeing.Onboarding.Droid
{
    public static class Startup
    {
        public static void Init()
        {
        }
    }
}
