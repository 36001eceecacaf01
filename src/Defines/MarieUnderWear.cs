/*
 * Maps each equipment slot to the asset paths of Marie's default outfit, giving one model setup
 * path and one material path per slot. Get_Setup and Get_Material use the same switch layout. A
 * caller that asks both with the same category gets a model and material that belong together.
 */
using UnityEngine;

namespace Defines
{
    public class MarieUnderWear
    {
        /// <summary>
        /// Each slot pairs a setup path and a material path with the same a, b, c, d or f slot
        /// letter. For the upper and lower body the material numbers are 004 and 005 while the
        /// setup numbers are 001, so the two numbers need not match.
        /// </summary>
        public const string mUWHeadSetup = ("FBXModels/AllModel/ma_04_a_001_setup");
        public const string mUWHeadMaterial = ("FBXModels/AllModel/Materials/ma_04_a_001");

        public const string mUWUpperBodySetup = ("FBXModels/AllModel/ma_04_b_001_setup");
        public const string mUWUpperBodyMaterial = ("FBXModels/AllModel/Materials/ma_04_b_004");

        public const string mUWLowerBodySetup = ("FBXModels/AllModel/ma_04_c_001_setup");
        public const string mUWLowerBodyMaterial = ("FBXModels/AllModel/Materials/ma_04_c_005");

        public const string mUWGloveSteup = ("FBXModels/AllModel/ma_04_d_001_setup");
        public const string mUWGloveMaterials = ("FBXModels/AllModel/Materials/ma_04_d_001");

        /// <summary>
        /// The shoes pair comes from the 17 set, while the other four slots use the 04 set.
        /// </summary>
        public const string mUWShoseSetup = ("FBXModels/AllModel/ma_17_f_001_setup");
        public const string mUWShoseMaterial = ("FBXModels/AllModel/Materials/ma_17_f_001");

        /// <summary>
        /// Returns the setup path for a slot. Any category other than the five wear slots falls
        /// back to the head setup instead of returning null.
        /// </summary>
        public static string Get_Setup(EQUIPMENT_CATEGORY parts)
        {
            switch (parts)
            {
                case EQUIPMENT_CATEGORY.Wear_Helmet:
                    return mUWHeadSetup;

                case EQUIPMENT_CATEGORY.Wear_Jersy:
                    return mUWUpperBodySetup;

                case EQUIPMENT_CATEGORY.Wear_Pants:
                    return mUWLowerBodySetup;

                case EQUIPMENT_CATEGORY.Wear_Gloves:
                    return mUWGloveSteup;

                case EQUIPMENT_CATEGORY.Wear_Shoes:
                    return mUWShoseSetup;

                default:
                    return mUWHeadSetup;
            }
        }

        public static string Get_Material(EQUIPMENT_CATEGORY parts)
        {
            switch (parts)
            {
                case EQUIPMENT_CATEGORY.Wear_Helmet:
                    return mUWHeadMaterial;

                case EQUIPMENT_CATEGORY.Wear_Jersy:
                    return mUWUpperBodyMaterial;

                case EQUIPMENT_CATEGORY.Wear_Pants:
                    return mUWLowerBodyMaterial;

                case EQUIPMENT_CATEGORY.Wear_Gloves:
                    return mUWGloveMaterials;

                case EQUIPMENT_CATEGORY.Wear_Shoes:
                    return mUWShoseMaterial;

                // Unlisted categories return the head material, matching the head fallback in
                // Get_Setup so the pair still belongs together.
                default:
                    return mUWHeadMaterial;
            }
        }
    }
}
