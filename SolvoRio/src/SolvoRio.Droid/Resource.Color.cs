/*
 * Nested partial class whose static constructor runs once, on first use, and has the Android
 * runtime's ResourceIdManager update ID values.
 */
#pragma warning disable CS1591, CS0169, CS0219, CS0649
#pragma warning disable CA1716, CA1707, CA1720
namespace SolvoRio.Droid {
    public partial class Resource {
        
        
        public partial class Color {
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            /// <summary>
            /// Private, so no instance can be created from outside the class.
            /// </summary>
            private Color() {
            }
        }
    }
}
#pragma warning restore CA1716, CA1707, CA1720
