using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// The player's save data (diamonds, checkpoint, skill levels), kept as JSON in PlayerPrefs. A
/// player with no save starts with 0 diamonds, checkpoint 1, every skill at level 1 and the guides
/// on.
/// </summary>
public class UserManager : Singleton<UserManager>
{
    private const string USER_INFO_KEY = "UserInfo";
    private const int PLAYER_SKILL_COUNT = 21;
    private static readonly string[] GUIDE_KEYS = { "SkillGuide", "UserBattleGuide", "BattleSkillGuide" };

    public Action<long> DiamondChange;

    public long GetUserDiamond()
    {
        return LoadUserInfo().Diamond;
    }

    public void SetUserDiamond(long diamond)
    {
        UserInfo userInfo = LoadUserInfo();
        userInfo.Diamond = diamond;
        SaveUserInfo(userInfo);
        DiamondChange?.Invoke(diamond);
    }

    public int GetCheckpoint()
    {
        return LoadUserInfo().Checkpoint;
    }

    public void SetUserCheckPoint(int checkpoint)
    {
        UserInfo userInfo = LoadUserInfo();
        userInfo.Checkpoint = checkpoint;
        SaveUserInfo(userInfo);
    }

    /// <summary>
    /// A new instance of every player skill, in id order, at its saved level. Each class is the
    /// SkillId name plus "Skill".
    /// </summary>
    public IEnumerable<ISkill> GetUserSkill()
    {
        UserInfo userInfo = LoadUserInfo();
        List<ISkill> skills = new List<ISkill>();
        for (int id = 1; id <= PLAYER_SKILL_COUNT; id++)
        {
            ISkill skill = (ISkill)Activator.CreateInstance(Type.GetType((SkillId)id + "Skill"));
            skill.SetSkillLevel(userInfo.UserCurrentSkills[(SkillEnum)id]);
            skills.Add(skill);
        }
        return skills;
    }

    private UserInfo LoadUserInfo()
    {
        string json = PlayerPrefs.GetString(USER_INFO_KEY);
        if (!string.IsNullOrEmpty(json))
        {
            return JsonConvert.DeserializeObject<UserInfo>(json);
        }

        UserInfo userInfo = new UserInfo();
        userInfo.Diamond = 0;
        userInfo.Checkpoint = 1;
        userInfo.UserCurrentSkills = new Dictionary<SkillEnum, int>();
        for (int id = 1; id <= PLAYER_SKILL_COUNT; id++)
        {
            userInfo.UserCurrentSkills[(SkillEnum)id] = 1;
        }
        foreach (string key in GUIDE_KEYS)
        {
            PlayerPrefs.SetString(key, "true");
        }
        SaveUserInfo(userInfo);
        return userInfo;
    }

    private void SaveUserInfo(UserInfo userInfo)
    {
        PlayerPrefs.SetString(USER_INFO_KEY, JsonConvert.SerializeObject(userInfo));
        PlayerPrefs.Save();
    }
}
