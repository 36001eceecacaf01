/*
 * Serializable record of one character's name, age, description text and job key; the four getters
 * return the stored fields unchanged, with no conversion or null checks.
 */
using System;
namespace DownHillMasters
{
    [Serializable]
    public class CharacterDescriptionString
    {
        public string sName;
        public int jobKey;
        public string sAge;
        public string sDescription;

        public string Get_Name()
        {
            return this.sName;
        }

        public int Get_JobKey()
        {
            return this.jobKey;
        }

        public string Get_Age()
        {
            return this.sAge;
        }

        public string Get_Description()
        {
            return this.sDescription;
        }
    } 
}
