using UnityEngine;

namespace Defines
{
    /// <summary>
    /// Sprite names of the money and stat icons, the icon names the look-out table
    /// (Data/ItemLookOutData) gives those items. A money or stat ITEM_TYPE has the value of its
    /// item's id, so the type picks the icon.
    /// </summary>
    public class StrSpriteName
    {
        public const string goldSprite = "Icon_Gold";
        public const string gemSprite = "Icon_Gem";
        public const string timeSprite = "Icon_Time";
        public const string expSprite = "Icon_Exp";
        public const string trickPointSprite = "Icon_TrickPoint";
        public const string healthPointSprite = "Icon_HealthPoint";
        public const string statSprite = "Icon_Stat";

        /// <summary>
        /// The icon of a money or stat type; any other type has none (empty).
        /// </summary>
        public static string Get_SpriteNamToType(ITEM_TYPE type)
        {
            switch (type)
            {
                case ITEM_TYPE.RESOURCE_GOLD:
                    return goldSprite;

                case ITEM_TYPE.RESOURCE_CASH:
                    return gemSprite;

                case ITEM_TYPE.RESOURCE_TIME:
                    return timeSprite;

                case ITEM_TYPE.RESOURCE_EXP:
                    return expSprite;

                case ITEM_TYPE.RESOURCE_TRICK:
                    return trickPointSprite;

                case ITEM_TYPE.RESOURCE_ACTION_POINT:
                    return healthPointSprite;

                case ITEM_TYPE.STAT_TOPSPEED:
                case ITEM_TYPE.STAT_ZERO_TO_HUNDRED:
                case ITEM_TYPE.STAT_RUNSPEED:
                case ITEM_TYPE.STAT_JUMP:
                case ITEM_TYPE.STAT_MAXBOOSTER:
                case ITEM_TYPE.STAT_BOOSTER_CHARGE:
                    return statSprite;
            }
            return string.Empty;
        }

        // 상품 가격 화폐 아이콘 (골드 / 젬)
        public static string Get_SpriteNamToType(PRICE_TYPE type)
        {
            return type == PRICE_TYPE.CASH ? gemSprite : goldSprite;
        }
    }
}
