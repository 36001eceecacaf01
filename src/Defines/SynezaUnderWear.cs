/*
 * Supplies Syneza's default outfit asset paths by equipment slot. Get_Setup returns the model
 * setup and Get_Material returns the material for the same slot. Both methods use an identical
 * switch order, so asking each with one category gives a pair that belongs together.
 */
using UnityEngine;

namespace Defines
{
    /// <summary>
    /// Default outfit paths for Syneza, one model setup and one material per equipment slot. The
    /// pants and shoes come from the 16 set, while the other slots use the 04 set.
    /// </summary>
    public class SynezaUnderWear
    {
        /// <summary>
        /// The slot letters follow the same scheme as Marie's paths: a for head, b for upper body,
        /// c for lower body, d for gloves and f for shoes.
        /// </summary>
        public const string dUWHeadSetup = ("FBXModels/AllModel/de_04_a_001_setup");
        public const string dUWHeadMaterial = ("FBXModels/AllModel/Materials/de_04_a_001");

        public const string dUWUpperBodySetup = ("FBXModels/AllModel/de_04_b_001_setup");
        /// <summary>
        /// The upper body material is number 002 while its setup is 001, so setup and material
        /// numbers need not match.
        /// </summary>
        public const string dUWUpperBodyMaterial = ("FBXModels/AllModel/Materials/de_04_b_002");

        public const string dUWLowerBodySetup = ("FBXModels/AllModel/de_16_c_001_setup");
        public const string dUWLowerBodyMaterial = ("FBXModels/AllModel/Materials/de_16_c_001");

        public const string dUWGloveSteup = ("FBXModels/AllModel/de_04_d_001_setup");
        public const string dUWGloveMaterials = ("FBXModels/AllModel/Materials/de_04_d_001");

        public const string dUWShoseSetup = ("FBXModels/AllModel/de_16_f_001_setup");
        public const string dUWShoseMaterial = ("FBXModels/AllModel/Materials/de_16_f_001");

        /// <summary>
        /// Any category other than the five wear slots falls back to the head setup rather than
        /// throwing or returning null.
        /// </summary>
        public static string Get_Setup(EQUIPMENT_CATEGORY parts)
        {
            switch (parts)
            {
                case EQUIPMENT_CATEGORY.Wear_Helmet:
                    return dUWHeadSetup;

                case EQUIPMENT_CATEGORY.Wear_Jersy:
                    return dUWUpperBodySetup;

                case EQUIPMENT_CATEGORY.Wear_Pants:
                    return dUWLowerBodySetup;

                case EQUIPMENT_CATEGORY.Wear_Gloves:
                    return dUWGloveSteup;

                case EQUIPMENT_CATEGORY.Wear_Shoes:
                    return dUWShoseSetup;

                default:
                    return dUWHeadSetup;
            }
        }

        /// <summary>
        /// Mirrors Get_Setup case by case. A category added to one switch must also go into the
        /// other, or the two would return paths for different slots.
        /// </summary>
        public static string Get_Material(EQUIPMENT_CATEGORY parts)
        {
            switch (parts)
            {
                case EQUIPMENT_CATEGORY.Wear_Helmet:
                    return dUWHeadMaterial;

                case EQUIPMENT_CATEGORY.Wear_Jersy:
                    return dUWUpperBodyMaterial;

                case EQUIPMENT_CATEGORY.Wear_Pants:
                    return dUWLowerBodyMaterial;

                case EQUIPMENT_CATEGORY.Wear_Gloves:
                    return dUWGloveMaterials;

                case EQUIPMENT_CATEGORY.Wear_Shoes:
                    return dUWShoseMaterial;

                default:
                    return dUWHeadMaterial;
            }
        }
    }
}
