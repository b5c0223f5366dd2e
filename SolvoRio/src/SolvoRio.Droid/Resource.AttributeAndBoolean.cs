/*
 * Holds integer IDs for Android boolean resources as constants, plus the static setup for
 * Attribute, both nested in Resource. Each class calls ResourceIdManager.UpdateIdValues in its
 * static constructor and has a private constructor so it cannot be instantiated. Warning 1591, for
 * public members lacking XML doc comments, stays off until the restore at the end.
 */
#pragma warning disable 1591
namespace SolvoRio.Droid
{
    public partial class Resource
    {
        public partial class Attribute
        {
            static Attribute()
            {
                // Runs at most once per type, before its first static access; reading a const
                // field is compiled into the caller and does not trigger it.
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }

        public class Boolean
        {
            // aapt resource value: 2130968576
            public const int abc_action_bar_embed_tabs = 2130968576;

            // aapt resource value: 2130968577
            public const int abc_config_actionMenuItemAllCaps = 2130968577;

            // aapt resource value: 2130968578
            public const int enable_system_alarm_service_default = 2130968578;

            // aapt resource value: 2130968579
            public const int enable_system_foreground_service_default = 2130968579;

            // aapt resource value: 2130968580
            public const int enable_system_job_service_default = 2130968580;

            // aapt resource value: 2130968581
            public const int mtrl_btn_textappearance_all_caps = 2130968581;

            // aapt resource value: 2130968582
            public const int workmanager_test_configuration = 2130968582;

            static Boolean()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Boolean()
            {
            }
        }
    }
}
#pragma warning restore 1591
