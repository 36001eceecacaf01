using UnityEngine;

namespace Defines
{
    /// <summary>
    /// Prefab paths of the shop and inventory preview model (ShopInvenChar), one per character.
    /// </summary>
    public class ShopInvenCharPath
    {
        public const string steveShopInven = ("Prefabs/RiderShop/ShopInvenSteve");
        public const string synezaShopInven = ("Prefabs/RiderShop/ShopInvenSyneza");
        public const string marieShopInven = ("Prefabs/RiderShop/ShopInvenMarie");

        /// <summary>
        /// The preview model of the character the data belongs to; any other body (or no data)
        /// gets Steve's, as the look-out paths do.
        /// </summary>
        public static string Get_CharacterPath(CharacterDB characterDB)
        {
            if (characterDB == null)
            {
                return steveShopInven;
            }

            switch ((KEY_CHARACTER_LIST)characterDB.bodyID)
            {
                case KEY_CHARACTER_LIST.KEY_CHARACTER_SYNEZA:
                    return synezaShopInven;

                case KEY_CHARACTER_LIST.KEY_CHARACTER_MARIE:
                    return marieShopInven;
            }
            return steveShopInven;
        }
    }
}
