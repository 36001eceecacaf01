/*
 * Holds shared numeric constants: the upper bound for status values and each character's six base
 * ability values.
 */
using UnityEngine;

namespace Defines
{
    public class StatusBarVal
    {
        /// <summary>
        /// Declared as a float so dividing a stat by it gives a fraction, for example 150 / 300.0f
        /// = 0.5, rather than integer division.
        /// </summary>
        public const float statusMaxVal = 300.0f;
    }

    /// <summary>
    /// Base ability values for each character. Totals are Steve 71, Syneza 67 and Marie 66, so the
    /// three are not evenly balanced.
    /// </summary>
    public class InvenAbilityVal
    {
        /// <summary>
        /// Steve's standout value is ZToH at 18. Syneza leads in durability at 15, and Marie leads
        /// in jump and booster charge at 12 each.
        /// </summary>
        public const int SteveSpeedVal = 11;
        public const int SteveZToHVal = 18;
        public const int SteveDurabilityVal = 10;
        public const int SteveJumpVal = 11;
        public const int SteveHandlingVal = 10;
        public const int SteveBoosterChargeVal = 11;

        public const int SynezaSpeedVal = 11;
        public const int SynezaZToHVal = 11;
        public const int SynezaDurabilityVal = 15;
        public const int SynezaJumpVal = 10;
        public const int SynezaHandlingVal = 10;
        public const int SynezaBoosterChargeVal = 10;

        public const int MarieSpeedVal = 11;
        public const int MarieZToHVal = 11;
        public const int MarieDurabilityVal = 10;
        public const int MarieJumpVal = 12;
        public const int MarieHandlingVal = 10;
        public const int MarieBoosterChargeVal = 12;
    }
}
