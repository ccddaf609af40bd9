/*
 * Plain data holder: a SkillEnum-to-int map plus Diamond and Checkpoint values.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserInfo
{
     public Dictionary<SkillEnum,int> UserCurrentSkills;
     public long Diamond;
     public int Checkpoint; 
}
