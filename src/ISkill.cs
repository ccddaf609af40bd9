using System;
using UnityEngine;

/// <summary>
/// A skill: the registered instance holds id and level; Cast and EnemyCast build a fresh instance
/// for each cast, which runs ProcessEffect every frame from Create until Destroy.
/// </summary>
public interface ISkill
{
    int GetId();
    void SetSkillLevel(int level);
    int GetSkillLevel();
    void Cast(ControlBase controlBase, int count);
    void EnemyCast(ControlBase controlBase, int count);
    void ProcessEffect();
    void Destroy();
    void Create();
    void SetCaster(ControlBase controlBase);
    ControlBase GetCaster();
    string GetCasterTag();
    void SetSkillMono(SkillMono skillMono);
    SkillMono GetSkillMono();
    string GetTexturePath();
    void SetDestory(Action onDestroy);
    void SetCreate(Action onCreate);
    void SetEffectUnit(ControlBase controlBase);
    bool IsLinking();
    bool CanLink();
    int GetNextLinkSkillId();
    bool IsOneLinkingLeft();
    float GetLinkTimerLeft();
    Texture GetIcon();
    bool GetUnLockCondition();
}
