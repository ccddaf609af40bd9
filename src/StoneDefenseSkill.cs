/*
 * Summons a CatWall unit in front of the caster, with hit points that scale with level and stack
 * count, and assigns its side from the caster's tag. All the work happens in Cast. The skill
 * instance itself lives only until its first ProcessEffect call, which destroys it.
 */
using System;
using Framework;
using UnityEngine;

public class StoneDefenseSkill : BaseSkill
{
	private int count = 1;

	public StoneDefenseSkill()
	{
		this.SetId(SkillConst.Stone_Defense_ID);
		this.SetTexturePath("StoneDefenseIcon");
		this.SetSkillDetails(string.Format(SkillConst.Stone_Defense_Description, this.CaculateCatWallBlood()));
		this.SetSkillRank(SkillRank.Combe);
		this.SetSkillType(SkillType.Attack);
		this.SetAIAttackPower(SkillConst.Stone_Defense_AI_Demage);
		this.SetLevelPrice(SkillConst.Stone_Defense_Level_Price);
	}

	public override void EnemyCast(ControlBase controlBase, int count)
	{
		this.Cast(controlBase, count);
	}

	public override void Cast(ControlBase controlBase, int count)
	{
		StoneDefenseSkill stoneDefenseSkill = new StoneDefenseSkill();
		stoneDefenseSkill.count = count;
		stoneDefenseSkill.SetCaster(controlBase);
		stoneDefenseSkill.SetSkillLevel(this.CaculateSkillLevel());
		stoneDefenseSkill.Create();
		ControlBase unit = SingletonMono<UnitManager>.Instance.GetUnit(EnemyType.CatWall);
		// Places the wall ahead of the caster's weapon along its facing, between 0.5 and 0.7 units
		// forward with a small random jitter, and slightly raised.
		Vector3 pos = controlBase.weaponPosition.transform.position + controlBase.transform.right * (0.6f + UnityEngine.Random.Range(-0.1f, 0.1f)) + controlBase.transform.up * 0.18f;
		CatWallControl catWallControl = unit.Create(pos, EnemyType.CatWall) as CatWallControl;
		// The wall joins the player's side only when the caster is tagged GamePlayer.
		catWallControl.SetCamp(controlBase.tag == "GamePlayer");
		catWallControl.SetHp(stoneDefenseSkill.CaculateCatWallBlood());
	}

	public override void ProcessEffect()
	{
		this.Destroy();
	}

	private int CaculateCatWallBlood()
	{
		// Truncates the level bonus before multiplying by count. Base 100, level 3 and factor 0.25
		// give 100 + 50 = 150, and count 2 makes it 300.
		return (SkillConst.Stone_Defense_Blood + (int)(SkillConst.Stone_Defense_Blood * (float)(this.CaculateSkillLevel() - 1) * SkillConst.Stone_Defense_LevelUp_Add_Blood)) * this.count;
	}
}
