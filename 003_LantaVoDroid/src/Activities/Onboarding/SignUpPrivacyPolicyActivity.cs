/*
 * Shows MorePrivacyPolicyFragment as the whole content of a bare activity that has no layout,
 * toolbar or event handlers of its own.
 */
using Android.App;
using Android.OS;
using LantaVo.Droid.Fragments.More;

namespace LantaVo.Droid.Activities.Onboarding
{
    [Activity(Label = "SignUpPrivacyPolicyActivity")]
    public class SignUpPrivacyPolicyActivity : ActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Adds the fragment only on first creation; a recreated activity restores it.
            if (savedInstanceState == null)
            {
                FragmentManager.BeginTransaction()
                    .Add(Android.Resource.Id.Content, new MorePrivacyPolicyFragment())
                    .Commit();
            }
        }

        /// <summary>
        /// This screen wires no events, so both base hooks are overridden with empty bodies.
        /// </summary>
        protected override void RegisterEvents()
        {
        }

        protected override void UnregisterEvents()
        {
        }
    }
}
