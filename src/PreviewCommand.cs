/*
 * Shows a skill's input sequence by splitting its numeric key into decimal digits and setting the
 * flip of one arrow sprite per digit.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class PreviewCommand : MonoBehaviour {
    [SerializeField] UISprite[] commands;

    public void SetCommandPreview(SkillCommand command)
    {
        // Digits come back most significant first, so key 1213 gives 1,2,1,3: sprites 0 and 2 stay
        // unflipped and sprites 1 and 3 are mirrored.
        int[] keyArray = GetIntArray(command.key);

        for(int i = 0; i < keyArray.Length; i++)
        {
            SetSpriteInfo(commands[i], keyArray[i]);
        }
    }

    void SetSpriteInfo(UISprite sprite, int key)
    {
        if(key == 1)
            sprite.flip = UIBasicSprite.Flip.Nothing;
        else
            sprite.flip = UIBasicSprite.Flip.Horizontally;
    }

    int[] GetIntArray(int key)
    {
        // Zero has no digits for the loop, so a single 0 is returned instead, which mirrors the
        // first sprite.
        if (key == 0)
            return new int[1];

        List<int> result = new List<int>();

        while(key > 0)
        {
            result.Add(key % 10);
            key /= 10;
        }
        
        result.Reverse();
        return result.ToArray();
    }
}
