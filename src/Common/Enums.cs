/*
 * Nests two enums in a static class: one private, one public.
 */
namespace Common {
    public static class Enums {
        private enum AndroidTestDeviceIDs {
            BFAE2EEC8B45F0B893625CC37671B3CE,
            CCB3B41E151B0A3416E0319B096021D0
        }

        /// <summary>
        /// Members take values 0, 1 and 2 in declaration order.
        /// </summary>
        public enum Shenes {
            Init,
            Title,
            Game
        }
    }
}
