/*
 * Shows one profile skill slot. When the player has the skill in skillKey, the icon is fully
 * visible and the badge shows the skill tier; otherwise the icon is made invisible and the badge
 * sprite is left as it was.
 */
using UnityEngine;

public class ProfileSkill : MonoBehaviour {

    public int skillKey;
    [SerializeField] UISprite skillSprite;
    [SerializeField] UISprite skillBadgeSprite;

    public void Refresh_SkillInfo()
    {
        if(ItemDB.Get_CharacterDB().skillManager.Check_SkillHave(skillKey))
        {
            int tier = ItemDB.Get_CharacterDB().skillManager.Get_SkillTier(skillKey);
            skillSprite.alpha =1f;
            skillBadgeSprite.spriteName = Get_BadgeName(tier);
        }
        else
        {
            skillSprite.alpha = 0;
        }
    }

    string Get_BadgeName(int tier)
    {
        // Tier 3 gives Icon_Badge_3.
        return string.Format("Icon_Badge_{0}", tier);
    }
}
