/// <summary>
/// Holds the tuning numbers for 23 entries, IDs 1 through 23, as public constants and static
/// fields, with no logic of its own. Most entries pair an integer ID with a base value, per-level
/// increments, a ten-entry price table keyed by level, an icon resource name and a description
/// format string. The Middle entries, Arrow and Melee carry fewer of these. How a base and its
/// increment combine, and which number fills which description placeholder, is left to calling
/// code. The const members are copied into callers when they compile, while the static fields are
/// read at run time.
/// </summary>
public class SkillConst
{
    /// <summary>
    /// Matches the highest key, 10, in every price table in this class. Raising it without adding
    /// keys to the tables leaves the new levels with no price entry.
    /// </summary>
    public const int Max_Level = 10;
    #region Water_Low

    /// <summary>
    /// IDs run 1 to 23 in declaration order with no gaps or repeats across the class, so a new
    /// entry would take 24 to keep that pattern.
    /// </summary>
    public const int Water_Low_ID = 1;

    /// <summary>
    /// Attack is an int but its level increment is a float, and in C# int times float yields float,
    /// so a result stored back as an int needs an explicit cast.
    /// </summary>
    public const int Water_Low_Attack = 80;
    /// <summary>
    /// Held apart from Water_Low_Attack even though both are 80 now, so editing one leaves the
    /// other unchanged.
    /// </summary>
    public const int Water_Low_AI_DEMAGE = 80;

    public const float Water_Low_LevelUp_Add_Attack = 0.5f;

    /// <summary>
    /// Each skill gets its own Dictionary instance with identical contents, so editing one table
    /// does not touch the others. The keys are 1 to 10: the indexer throws KeyNotFoundException for
    /// 0 or 11, while TryGetValue returns false. Summing every value gives
    /// 500+500+800+1200+1800+2500+3600+5000+7000+10000 = 32900.
    /// </summary>
    public static System.Collections.Generic.Dictionary<int, int> Water_Low_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    /// <summary>
    /// A bare resource name with no folder or extension; how it is resolved to an asset is up to
    /// the loader.
    /// </summary>
    public const string Water_Low_Texture_Path = "WaterLowIcon";

    /// <summary>
    /// Has no placeholder, so string.Format returns it unchanged whatever arguments are passed.
    /// Being static rather than const, it can be reassigned at run time.
    /// </summary>
    public static string Water_Low_Description = "基础水魔法，能够造成较高的直接伤害触发连消可获得10%的加成";

    #endregion

    #region Fire_Low

    public const int Fire_Low_ID = 2;

    /// <summary>
    /// The direct hit (Fire_Low_Attack) and the lingering damage (Fire_Low_Last_Attack) are both
    /// 20, and each has its own 0.2 increment, so they can be tuned apart.
    /// </summary>
    public const int Fire_Low_Attack = 20;

    public const float Fire_Low_LevelUp_Add_Attack = 0.2f;

    public const int Fire_Low_Last_Attack = 20;

    public const float Fire_Low_LevelUp_Last_Add_Attack = 0.2f;

    public const int Fire_Low_AI_DEMAGE = 80;

    public const float Fire_Low_LevelUp_Add_AI_Demage = 0.2f;

    /// <summary>
    /// Duration and tick are both in the same float form, and Last_Time / Last_Tick works out to
    /// 3.0 / 1.0 = 3.
    /// </summary>
    public const float Fire_Low_Last_Time = 3f;

    public const float Fire_Low_LevelUp_Last_Add_Time = 1f;

    public const float Fire_Low_Last_Tick = 1f;

    /// <summary>
    /// The count is a whole number while the range is a float; their units are not fixed in this
    /// class.
    /// </summary>
    public const int Fire_Low_Last_Target_Count = 3;

    public const float Fire_Low_Last_Target_Range = 0.3f;

    public static System.Collections.Generic.Dictionary<int, int> Fire_Low_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Fire_Low_Texture_Path = "FireLowIcon";

    /// <summary>
    /// Needs one format argument for {0}, which sits in front of the word for seconds.
    /// </summary>
    public static string Fire_Low_Description = "基础火魔法，可对若干个敌人造成持续伤害，持续{0}秒触发连消可获得10%的加成";

    #endregion

    #region Stone_Low

    public const int Stone_Low_ID = 3;

    //伤害
    public const int Stone_Low_Attack = 50;

    public const float Stone_Low_LevelUp_Add_Attack = 0.2f;

    public const int Stone_Low_AI_DEMAGE = 50;

    //眩晕时间
    public const float Stone_Low_Dizzy_Time = 2f;

    public const float Stone_Low_Dizzy_LevelUp_Add_Time = 1f;

    public static System.Collections.Generic.Dictionary<int, int> Stone_Low_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Stone_Low_Texture_Path = "StoneLowIcon";

    /// <summary>
    /// Takes one argument, {0}, shown as a number of seconds.
    /// </summary>
    public static string Stone_Low_Description = "基础土魔法，可冻结敌人的行动，持续{0}秒触发连消可获得10%的加成";

    #endregion

    #region Defense_Low

    public const int Defense_Low_ID = 4;

    /// <summary>
    /// Stored as a fraction, but the description prints a literal % after {0}. To show 10%, a
    /// caller has to pass 0.1 × 100 = 10, not 0.1.
    /// </summary>
    public const float Defense_Low_Cure_Percentage = 0.1f;

    public const float Defense_Low_LevelUp_Add_Cure_percentage = 0.05f;

    /// <summary>
    /// Spelled AI_Demage here but AI_DEMAGE in most other entries; C# names are case-sensitive, so
    /// searches must cover both spellings.
    /// </summary>
    public const int Defense_Low_AI_Demage = 0;

    public static System.Collections.Generic.Dictionary<int, int> Defense_Low_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Defense_Low_Texture_Path = "DefenseLowIcon";

    public static string Defense_Low_Description = "基础治愈魔方，可恢复HP总血量的{0}%触发连消可获得10%的加成";
    #endregion

    #region Middle

    /// <summary>
    /// IDs 5 to 8 have no price table, no level increments and no AI damage value, so code that
    /// looks those up by skill has nothing to find for these four.
    /// </summary>
    public const int Water_Middle_ID = 5;

    /// <summary>
    /// 1.1f cannot be stored exactly in binary floating point, so products built from it can carry
    /// small rounding error.
    /// </summary>
    public const float Water_Middle_Attack_Percentage = 1.1f;

    public const string Water_Middle_Texture_Path = "WaterMiddleIcon";

    /// <summary>
    /// A fixed sentence with no placeholders.
    /// </summary>
    public static string Water_Middle_Description = "这是中级水技能";

    public const int Fire_Middle_ID = 6;

    public const float Fire_Middle_Attack_Percentage = 1.1f;

    public const string Fire_Middle_Texture_Path = "FireMiddleIcon";

    public static string Fire_Middle_Description = "这是中级火技能";

    public const int Stone_Middle_ID = 7;

    public const float Stone_Middle_Attack_Percentage = 1.1f;

    public const string Stone_Middle_Texture_Path = "StoneMiddleIcon";

    public static string Stone_Middle_Description = "这是岩石+技能";



    /// <summary>
    /// Uses a Cure_Percentage name where the other three Middle entries use Attack_Percentage, but
    /// holds the same 1.1f.
    /// </summary>
    public const int Defense_Middle_ID = 8;

    public const float Defense_Middle_Cure_Percentage = 1.1f;

    public const string Defense_Middle_Texture_Path = "DefenseMiddleIcon";

    public static string Defense_Middle_Description = "这是治愈+技能";

    #endregion

    #region Water_High

    public const int Water_High_ID = 9;

    //攻击力
    public const int Water_High_Attack = 300;

    /// <summary>
    /// Both the attack and the AI damage are 300, the largest base attack in this class.
    /// </summary>
    public const int Water_High_AI_DEMAGE = 300;

    public const float Water_High_LevelUp_Add_Attack = 0.5f;

    //暴击率
    public const float Water_High_Crit_Rate = 0.1f;

    //依附伤害
    public const float Water_High_Attach_Attack = 1.2f;

    //暴击概率
    public const float Water_High_Crit_Rate_Add = 0.05f;

    //追加百数
    public const float Water_High_Crit_Attack_Add = 0.1f;

    public static System.Collections.Generic.Dictionary<int, int> Water_High_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Water_High_Texture_Path = "WaterHighIcon";

    /// <summary>
    /// Two string literals joined by + are folded into one constant string at compile time. The
    /// result has placeholders {0} and {1}, so string.Format with only one argument throws
    /// FormatException.
    /// </summary>
    public static string Water_High_Description = "在命中敌人后，有{0}%的概率对目标敌人造成{1}%额外伤害" + "该魔法可叠加多个一次释放";

    #endregion

    #region Water_Fire

    public const int Water_Fire_ID = 10;

    public const int Water_Fire_Attack = 250;

    public const int Water_Fire_AI_DEMAGE = 250;

    public const float Water_Fire_LevelUp_Add_Attack = 0.2f;
    //飞散
    public const float Water_Fire_Sputtering = 0.1f;

    public const float Water_Fire_LevelUp_Add_Sputtering = 0.05f;

    public static System.Collections.Generic.Dictionary<int, int> Water_Fire_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Water_Fire_Texture_Path = "WaterFireIcon";

    /// <summary>
    /// One placeholder, {0}, followed by a literal %.
    /// </summary>
    public static string Water_Fire_Description = "在命中敌人后，会对后方敌人一次性造成{0}%伤害" + "该魔法可叠加多个一次释放";

    #endregion

    #region Water_Defense

    public const int Water_Defense_ID = 11;

    /// <summary>
    /// The base fraction is 0.2, and the duration fields that follow hold 5 seconds plus 1 per
    /// step.
    /// </summary>
    public const float Water_Defense_Suck = 0.2f;

    public const float Water_Defense_LevelUp_Add_Suck = 0.05f;

    public const float Water_Defense_Last_Time = 5f;

    public const float Water_Defense_LevelUp_Add_Last_Time = 1f;

    public const int Water_Defense_AI_DEMAGE = 0;

    public static System.Collections.Generic.Dictionary<int, int> Water_Defense_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Water_Defense_Texture_Path = "WaterDefenseIcon";

    /// <summary>
    /// {0} is the seconds and {1} is the percent, which is the reverse of the order the Suck and
    /// Last_Time fields are declared in. Arguments bind by index, so the duration must be passed
    /// first.
    /// </summary>
    public static string Water_Defense_Description = "在{0}秒内，将自己造成伤害的{1}%变为自身血量" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Fire_Stone

    public const int Fire_Stone_ID = 12;

    /// <summary>
    /// The direct damage is an int (150), while the lingering damage below is a float fraction
    /// (0.2), so the two are in different forms.
    /// </summary>
    public const int Fire_Stone_Attack = 150;

    public const int Fire_Stone_AI_DEMAGE = 150;

    public const float Fire_Stone_LevelUp_Add_Attack = 0.15f;
    //持续伤害
    public const float Fire_Stone_Last_Attack = 0.2f;

    public const float Fire_Stone_LevelUp_Add_Last_Attack = 0.05f;
    //持续时间
    public const float Fire_Stone_Last_Tick = 1f;

    /// <summary>
    /// Unlike Fire_Low, this duration has no level increment, so it stays at 5 here.
    /// </summary>
    public const float Fire_Stone_Last_Time = 5f;

    public static System.Collections.Generic.Dictionary<int, int> Fire_Stone_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Fire_Stone_Texture_Path = "FireStoneIcon";

    /// <summary>
    /// {0} is the percent of lingering damage and {1} the seconds; both must be supplied.
    /// </summary>
    public static string Fire_Stone_Description = "天降陨石爆炸，对所有敌人造成直接伤害，并伴随{0}%的持续伤害，持续{1}秒" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Fire_Water

    public const int Fire_Water_ID = 13;
    //攻击力
    public const int Fire_Water_Attack = 250;

    public const int Fire_Water_AI_DEMAGE = 250;

    public const float Fire_Water_LevelUp_Add_Attack = 0.25f;

    public static System.Collections.Generic.Dictionary<int, int> Fire_Water_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Fire_Water_Texture_Path = "FireWaterIcon";

    /// <summary>
    /// The 80%~20% falloff is literal text, and no constant in this class holds those two numbers.
    /// </summary>
    public static string Fire_Water_Description = "命中敌人后产生爆炸，并对后方敌人产生80%~20%依次减弱的冲击波伤害" + "该魔法可叠加多个一次释放";

    #endregion

    #region Fire_Defense

    public const int Fire_Defense_ID = 14;

    /// <summary>
    /// Starts at 0.1 and has a 0.02 step, the smallest increment in this class.
    /// </summary>
    public const float Fire_Defense_Reflex = 0.1f;

    public const float Fire_Defense_LevelUp_Add_Reflex = 0.02f;

    public const float Fire_Defense_Last_Time = 5f;

    /// <summary>
    /// Written as the int literal 1, which C# converts implicitly to float 1f for this const.
    /// </summary>
    public const float Fire_Defense_LevelUp_Add_Last_Time = 1;

    public static System.Collections.Generic.Dictionary<int, int> Fire_Defense_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Fire_Defense_Texture_Path = "FireDefenseIcon";

    public static string Fire_Defense_Description = "在{0}秒内，将自己收到伤害的{1}%反弹给施加者" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Stone_High

    public const int Stone_High_ID = 15;

    public const int Stone_High_Attack = 250;

    public const int Stone_High_AI_DEMAGE = 250;


    public const float Stone_High_LevelUp_Add_Attack = 0.2f;
    //最大击退数量
    public const int Stone_High_BackUp_Count = 5;

    public const int Stone_High_LevelUp_Add_BackUp_Count = 1;

    /// <summary>
    /// These fields use BackOff while the count fields above use BackUp, so searches for the
    /// knock-back settings need both spellings.
    /// </summary>
    public const float Stone_High_BackOff_Time = 0.3f;

    public const float Stone_High_BackOff_Speed = 20f;

    public const float Stone_High_BackOff_Range = 0.5f;

    public static System.Collections.Generic.Dictionary<int, int> Stone_High_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Stone_High_Texture_Path = "StoneHighIcon";

    /// <summary>
    /// One placeholder, {0}, holding a count of enemies.
    /// </summary>
    public static string Stone_High_Description = "喷出火焰造对前方{0}个敌人造成伤害，并将它们吹飞" + "该魔法可叠加多个一次释放";

    #endregion

    #region Water_Stone

    public const int Water_Stone_ID = 16;

    public const int Water_Stone_Attack = 200;

    public const float Water_Stone_LevelUp_Add_Attack = 0.2f;

    public const int Water_Stone_AI_DEMAGE = 200;

    public const float Water_Stone_Last_Time = 5f;

    public const float Water_Stone_LevelUp_Add_Last_Time = 1f;

    //减速
    public const float Water_Stone_Decrease_Speed = 0.2f;

    public const float Water_Stone_LevelUp_Add_Decrease_Speed = 0.05f;

    public static System.Collections.Generic.Dictionary<int, int> Water_Stone_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Water_Stone_Texture_Path = "WaterStoneIcon";

    /// <summary>
    /// {0} is the seconds and {1} the percent, in that order.
    /// </summary>
    public static string Water_Stone_Description = "对所有敌人造成伤害，并在{0}秒内将它们的移动速度减缓{1}%" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Stone_Defense

    public const int Stone_Defense_ID = 17;
    //血量
    public const int Stone_Defense_Blood = 1500;

    public const int Stone_Defense_AI_Demage = 0;

    public const float Stone_Defense_LevelUp_Add_Blood = 0.1f;

    public static System.Collections.Generic.Dictionary<int, int> Stone_Defense_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Stone_Defense_Texture_Path = "StoneDefenseIcon";

    /// <summary>
    /// {0} shows the shield's hit points.
    /// </summary>
    public static string Stone_Defense_Description = "召唤一只黑猫，制造一个{0}血量的防御罩" + "该魔法可叠加多个一次释放";

    #endregion

    #region Defense_Fire

    public const int Defense_Fire_ID = 18;
    //增伤
    public const float Defense_Fire_Increase_Demage = 0.5f;

    public const float Defense_Fire_LevelUp_Add_Increase_Demage = 0.1f;

    public const float Defense_Fire_Last_Time = 5f;

    public const float Defense_Fire_LevelUp_Add_Last_Time = 1f;

    public static System.Collections.Generic.Dictionary<int, int> Defense_Fire_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Defense_Fire_Texture_Path = "DefenseFireIcon";

    /// <summary>
    /// {0} is the seconds and {1} the percent bonus.
    /// </summary>
    public static string Defense_Fire_Description = "在{0}秒内，使自身伤害得到{1}%的加成" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Defense_Water

    public const int Defense_Water_ID = 19;
    //减伤
    public const float Defense_Water_Decrease_Demage = 0.2f;

    public const float Defense_Water_LevelUp_Add_Decrease_Demage = 0.05f;

    public const float Defense_Water_Last_Time = 5f;

    public const float Defense_Water_LevelUp_Add_Last_Time = 1f;

    public static System.Collections.Generic.Dictionary<int, int> Defense_Water_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Defense_Water_Texture_Path = "DefenseWaterIcon";

    /// <summary>
    /// Two placeholders: the seconds first, then the percent.
    /// </summary>
    public static string Defense_Water_Description = "在{0}秒内，使得自身受到的伤害减少{1}%" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Defense_High

    public const int Defense_High_ID = 20;
    //无敌时间
    public const float Defense_High_Time = 3f;

    public const float Defense_High_LevelUp_Time = 1f;

    /// <summary>
    /// Named AI_Attack_Power where most entries use AI_DEMAGE, and set to 0, like the other
    /// zero-damage defensive entries.
    /// </summary>
    public const int Defense_High_AI_Attack_Power = 0;

    public static System.Collections.Generic.Dictionary<int, int> Defense_High_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Defense_High_Texture_Path = "DefenseHighIcon";

    /// <summary>
    /// One placeholder, {0}, for the seconds.
    /// </summary>
    public static string Defense_High_Description = "在{0}秒内，进入无敌状态" + "该魔法可叠加多个，施法后累积时长";

    #endregion

    #region Final_Skill

    public const int Final_Skill_ID = 21;

    public const int Final_Skill_Attack = 200;

    public const int Final_Skill_AI_Demage = 200;

    public const float Final_Skill_LevelUp_Add_Attack = 0.2f;

    /// <summary>
    /// Has no level increment, so it stays at 0.2 while the direct attack above it scales.
    /// </summary>
    public const float Final_Skill_Last_Attack = 0.2f;

    public const float Final_Skill_Time = 3f;

    public const float Final_Skill_LevelUp_Add_Time = 1f;

    /// <summary>
    /// Tick and duration are both floats, and 3 / 1 gives 3 at the base values.
    /// </summary>
    public const float Final_Skill_Time_Tick = 1f;

    public static System.Collections.Generic.Dictionary<int, int> Final_Skill_Level_Price = new System.Collections.Generic.Dictionary<int, int>()
                                 { {1,500 },
                                  {2,500 },
                                   { 3,800 },
                                    { 4,1200 },
                                     { 5,1800 },
                                      { 6,2500 },
                                       { 7,3600 },
                                        { 8,5000 },
                                         { 9,7000 },
                                          {10,10000 } };

    public const string Final_Skill_Texture_Path = "FinalSkillIcon";

    /// <summary>
    /// Three literals folded into one constant string; {0} is the seconds and {1} the percent.
    /// </summary>
    public static string Final_Skill_Description = "对全屏敌人造成直接伤害，并在{0}秒内造成晕眩效果与{1}%的持续伤害" + "同时随机获得一个新魔法" + "该魔法可叠加多个一次释放";

    #endregion

    #region Arrow

    /// <summary>
    /// Has an ID, attack values and an icon, but no price table, description or level increments.
    /// </summary>
    public const int Arrow_ID = 22;

    public const int Arrow_Attack = 250;

    /// <summary>
    /// Equal to Arrow_Attack at 250 but kept as a separate constant.
    /// </summary>
    public const int Arrow_AI_DEMAGE = 250;

    public const string Arrow_Texture_Path = "ArrowIcon";

    #endregion

    #region Melee

    /// <summary>
    /// Only an ID and an icon name are defined here, with no numeric stats.
    /// </summary>
    public const int Melee_ID = 23;

    public const string Melee_Texture_Path = "MeleeIcon";
    #endregion
}
