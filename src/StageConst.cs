/*
 * Holds a compile-time table of wave setup values for a tutorial block and for the numbered stage
 * blocks. Each stage block has a MapType, some blocks also have a LEVEL, and each wave has one or
 * more monster entries of four constants: an ID, a COUNT, a SPAWN_TIME and a SPAWN_TIME_SPAN. Only
 * the shared STAGE_xx_WAVE_yy_MONSTER_zz prefix in their names ties an entry's four values
 * together; no type or array groups them. Every value is a literal or a constant from WaveConst,
 * MonsterIdConst or the MapType enum, so nothing here is computed at run time. C# copies const
 * values into each assembly that reads them, so callers pick up an edited value only after they
 * are rebuilt.
 */
using Debug = UnityEngine.Debug;
using UnityEngine;

/// <summary>
/// The class has no instance members, so its constants are read through the type name, as in
/// StageConst.MAX_STAGE. An instance of it would expose nothing.
/// </summary>
public class StageConst
{
    #region 스테이지 별 몬스터 웨이브

    #region 튜토리얼 시작

    /// <summary>
    /// Map for the STAGE_00 entries further down, although it sits above the tutorial entries. A C#
    /// const can hold MapType.Field because enum members are compile-time constants, and the same
    /// MAP pattern opens each later stage block.
    /// </summary>
    public const MapType STAGE_00_MAP = MapType.Field;
    /// <summary>
    /// 18 matches the suffix of the last stage block in the class, STAGE_18, whose map is
    /// MapType.LavaCave. If a later stage block is added, this value and that block's suffix would
    /// no longer agree unless both are edited.
    /// </summary>
    public const int MAX_STAGE = 18;

    /// <summary>
    /// Tutorial entries use literal integer IDs rather than MonsterIdConst names. Wave 01 declares
    /// four entries with IDs 100, 101, 102 and 103 and a COUNT of 1 each, so the wave's counts add
    /// up to 1 + 1 + 1 + 1 = 4.
    /// </summary>
    public const int STAGE_TEACH_WAVE_01_MONSTER_01_ID = 100;
    public const int STAGE_TEACH_WAVE_01_MONSTER_01_COUNT = 1;
    /// <summary>
    /// Every tutorial entry except one takes its SPAWN_TIME from
    /// WaveConst.DEFAULT_SPAWN_START_TIME, so editing that shared value moves these entries too.
    /// </summary>
    public const float STAGE_TEACH_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// Each of the four wave 01 entries pairs a COUNT of 1 with a SPAWN_TIME_SPAN of 0f.
    /// </summary>
    public const float STAGE_TEACH_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = 0f;

    /// <summary>
    /// Second wave 01 entry. Its ID 101 differs from the first entry's ID, and its other three
    /// values are the same.
    /// </summary>
    public const int STAGE_TEACH_WAVE_01_MONSTER_02_ID = 101;
    public const int STAGE_TEACH_WAVE_01_MONSTER_02_COUNT = 1;
    public const float STAGE_TEACH_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_TEACH_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = 0f;

    /// <summary>
    /// Third wave 01 entry, with ID 102 and the same COUNT, SPAWN_TIME and SPAWN_TIME_SPAN as the
    /// two entries above.
    /// </summary>
    public const int STAGE_TEACH_WAVE_01_MONSTER_03_ID = 102;
    public const int STAGE_TEACH_WAVE_01_MONSTER_03_COUNT = 1;
    public const float STAGE_TEACH_WAVE_01_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_TEACH_WAVE_01_MONSTER_03_SPAWN_TIME_SPAN = 0f;

    /// <summary>
    /// Fourth and last wave 01 entry, with ID 103. The literal IDs in this wave run without a gap
    /// from 100 to 103.
    /// </summary>
    public const int STAGE_TEACH_WAVE_01_MONSTER_04_ID = 103;
    public const int STAGE_TEACH_WAVE_01_MONSTER_04_COUNT = 1;
    public const float STAGE_TEACH_WAVE_01_MONSTER_04_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_TEACH_WAVE_01_MONSTER_04_SPAWN_TIME_SPAN = 0f;

    /// <summary>
    /// Wave 02 reuses literal ID 100 from wave 01, now with a COUNT of 3. The same ID can appear in
    /// several waves, each with its own count.
    /// </summary>
    public const int STAGE_TEACH_WAVE_02_MONSTER_01_ID = 100;
    /// <summary>
    /// With the single 104 entry below, wave 02 adds up to 3 + 1 = 4, the same total as wave 01 but
    /// spread over two IDs.
    /// </summary>
    public const int STAGE_TEACH_WAVE_02_MONSTER_01_COUNT = 3;
    public const float STAGE_TEACH_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_TEACH_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = 0f;

    /// <summary>
    /// ID 104 is the only tutorial ID that does not appear in wave 01.
    /// </summary>
    public const int STAGE_TEACH_WAVE_02_MONSTER_02_ID = 104;
    public const int STAGE_TEACH_WAVE_02_MONSTER_02_COUNT = 1;
    /// <summary>
    /// 0.2f is the only SPAWN_TIME in the class that is not WaveConst.DEFAULT_SPAWN_START_TIME.
    /// Every other entry, in the tutorial and in all stages, uses the shared default, so editing
    /// that default moves all of them but leaves this entry at 0.2f.
    /// </summary>
    public const float STAGE_TEACH_WAVE_02_MONSTER_02_SPAWN_TIME = 0.2f;
    /// <summary>
    /// This SPAWN_TIME_SPAN stays at 0f, like the others in the tutorial, even though this entry's
    /// SPAWN_TIME differs.
    /// </summary>
    public const float STAGE_TEACH_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = 0f;

    #endregion 튜토리얼 종료

    #region 스테이지 시작

    /// <summary>
    /// From here on, IDs come from MonsterIdConst by name instead of literals. A const initializer
    /// must be a constant expression, so MonsterIdConst.ORC and every other ID used below must
    /// themselves be compile-time constants.
    /// </summary>
    public const int STAGE_00_WAVE_01_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_00_WAVE_01_MONSTER_01_COUNT = 1;
    public const float STAGE_00_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// Stage 00 spans are literals, not the WaveConst default. Here the span is 0f for a wave with
    /// a COUNT of 1.
    /// </summary>
    public const float STAGE_00_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = 0f;

    public const int STAGE_00_WAVE_02_MONSTER_01_ID = MonsterIdConst.ORC;
    /// <summary>
    /// Wave 02 of stage 00 doubles the count to 2 ORC, so the two waves add up to 1 + 2 = 3 across
    /// the stage.
    /// </summary>
    public const int STAGE_00_WAVE_02_MONSTER_01_COUNT = 2;
    public const float STAGE_00_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// Written as 3F, the same float literal as 3f. It is the first non-zero SPAWN_TIME_SPAN in the
    /// class, paired here with a COUNT of 2.
    /// </summary>
    public const float STAGE_00_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = 3F;

    /// <summary>
    /// Stage 02 also uses MapType.Field, as stages 03, 04 and 05 do below, so every stage in the
    /// Field group shares one map value.
    /// </summary>
    public const MapType STAGE_02_MAP = MapType.Field;

    /// <summary>
    /// Stage 02 has two waves, each a single ORC entry with a COUNT of 5, for a total of 10.
    /// </summary>
    public const int STAGE_02_WAVE_01_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_02_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_02_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// Stage 02 still uses literal spans: 4F for wave 01 here and 3F for wave 02 below. These are
    /// the last literal spans in the class.
    /// </summary>
    public const float STAGE_02_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = 4F;

    public const int STAGE_02_WAVE_02_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_02_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_02_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// 3F matches the span of stage 00 wave 02 but is a separate literal, so changing one does not
    /// change the other.
    /// </summary>
    public const float STAGE_02_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = 3F;

    /// <summary>
    /// From stage 03 through stage 18, every SPAWN_TIME_SPAN is WaveConst.DEFAULT_SPAWN_TIME_SPAN,
    /// so one edit in WaveConst retunes the spacing of all those entries at once. Stages 00 and 02
    /// keep their own literals.
    /// </summary>
    public const MapType STAGE_03_MAP = MapType.Field;

    /// <summary>
    /// LEVEL rises with the stage number: 1 in stages 03 to 05, 2 in stages 10 to 13, 3 in stages
    /// 14 and 15, 4 in stages 16 and 17, and 5 in stage 18.
    /// </summary>
    public const int STAGE_03_LEVEL = 1;

    /// <summary>
    /// Stage 03 is the first block with three waves, and every later stage block also declares
    /// waves 01, 02 and 03. Its counts are 8 ORC, 8 ORC, then one BIG_ORC.
    /// </summary>
    public const int STAGE_03_WAVE_01_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_03_WAVE_01_MONSTER_01_COUNT = 8;
    public const float STAGE_03_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_03_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_03_WAVE_02_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_03_WAVE_02_MONSTER_01_COUNT = 8;
    public const float STAGE_03_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_03_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// First use of MonsterIdConst.BIG_ORC, as the single entry of stage 03's last wave.
    /// </summary>
    public const int STAGE_03_WAVE_03_MONSTER_01_ID = MonsterIdConst.BIG_ORC;
    public const int STAGE_03_WAVE_03_MONSTER_01_COUNT = 1;
    public const float STAGE_03_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_03_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 04 stays on the Field map with LEVEL 1.
    /// </summary>
    public const MapType STAGE_04_MAP = MapType.Field;

    public const int STAGE_04_LEVEL = 1;

    /// <summary>
    /// Stage 04 raises the first two waves to 10 ORC each, from 8 in stage 03.
    /// </summary>
    public const int STAGE_04_WAVE_01_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_04_WAVE_01_MONSTER_01_COUNT = 10;
    public const float STAGE_04_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_04_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_04_WAVE_02_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_04_WAVE_02_MONSTER_01_COUNT = 10;
    public const float STAGE_04_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_04_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 of stage 04 holds two entries, MONSTER_01 and MONSTER_02, which add up to 8 + 1 = 9.
    /// The MONSTER number starts again at 01 in every wave.
    /// </summary>
    public const int STAGE_04_WAVE_03_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_04_WAVE_03_MONSTER_01_COUNT = 8;
    public const float STAGE_04_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_04_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// The second entry of a wave has its own ID, COUNT, SPAWN_TIME and SPAWN_TIME_SPAN. Here its
    /// time and span equal those of MONSTER_01 because both read the same WaveConst defaults.
    /// </summary>
    public const int STAGE_04_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_ORC;
    public const int STAGE_04_WAVE_03_MONSTER_02_COUNT = 1;
    public const float STAGE_04_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_04_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 05 is the last Field stage and keeps LEVEL 1. Its waves add up to 10, 15 and 5 + 2 =
    /// 7.
    /// </summary>
    public const MapType STAGE_05_MAP = MapType.Field;

    public const int STAGE_05_LEVEL = 1;

    public const int STAGE_05_WAVE_01_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_05_WAVE_01_MONSTER_01_COUNT = 10;
    public const float STAGE_05_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_05_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_05_WAVE_02_MONSTER_01_ID = MonsterIdConst.ORC;
    /// <summary>
    /// 15 is the largest single COUNT among the Field stages 00 to 05.
    /// </summary>
    public const int STAGE_05_WAVE_02_MONSTER_01_COUNT = 15;
    public const float STAGE_05_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_05_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_05_WAVE_03_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_05_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_05_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_05_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Two BIG_ORC here, up from one in stages 03 and 04.
    /// </summary>
    public const int STAGE_05_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_ORC;
    public const int STAGE_05_WAVE_03_MONSTER_02_COUNT = 2;
    public const float STAGE_05_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_05_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// MapType.Desert covers stages 06 to 10. Stage 06 uses only MonsterIdConst.DAMDARI, whose
    /// first use is here, in counts of 5, 5 and 10.
    /// </summary>
    public const MapType STAGE_06_MAP = MapType.Desert;

    public const int STAGE_06_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_06_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_06_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_06_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_06_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_06_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_06_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_06_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_06_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    /// <summary>
    /// The last wave doubles the count of the first two, 10 against 5, with the same single ID.
    /// </summary>
    public const int STAGE_06_WAVE_03_MONSTER_01_COUNT = 10;
    public const float STAGE_06_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_06_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 07 keeps DAMDARI at 5 per wave and adds a second ID only in wave 03, so its totals are
    /// 5, 5 and 5 + 5 = 10.
    /// </summary>
    public const MapType STAGE_07_MAP = MapType.Desert;

    public const int STAGE_07_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_07_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_07_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_07_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_07_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_07_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_07_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_07_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_07_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_07_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_07_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_07_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// First use of MonsterIdConst.DOMAT, as MONSTER_02 of stage 07 wave 03.
    /// </summary>
    public const int STAGE_07_WAVE_03_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_07_WAVE_03_MONSTER_02_COUNT = 5;
    public const float STAGE_07_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_07_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// In stage 08 every wave holds two entries of 5, so each wave adds up to 10.
    /// </summary>
    public const MapType STAGE_08_MAP = MapType.Desert;

    public const int STAGE_08_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_08_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_08_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// DOMAT moves up from a last-wave extra in stage 07 to an entry in every wave of stage 08.
    /// </summary>
    public const int STAGE_08_WAVE_01_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_08_WAVE_01_MONSTER_02_COUNT = 5;
    public const float STAGE_08_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_08_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_08_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_08_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_08_WAVE_02_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_08_WAVE_02_MONSTER_02_COUNT = 5;
    public const float STAGE_08_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 drops DAMDARI and pairs DOMAT with CHARGER.
    /// </summary>
    public const int STAGE_08_WAVE_03_MONSTER_01_ID = MonsterIdConst.DOMAT;
    public const int STAGE_08_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_08_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// First use of MonsterIdConst.CHARGER.
    /// </summary>
    public const int STAGE_08_WAVE_03_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_08_WAVE_03_MONSTER_02_COUNT = 5;
    public const float STAGE_08_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_08_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 09 is the first block in which every wave has three entries.
    /// </summary>
    public const MapType STAGE_09_MAP = MapType.Desert;

    /// <summary>
    /// Waves 01 and 02 each add up to 5 DAMDARI + 3 DOMAT + 2 CHARGER = 10.
    /// </summary>
    public const int STAGE_09_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_09_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_09_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_01_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_09_WAVE_01_MONSTER_02_COUNT = 3;
    public const float STAGE_09_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_01_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_09_WAVE_01_MONSTER_03_COUNT = 2;
    public const float STAGE_09_WAVE_01_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_01_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_09_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_09_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_02_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_09_WAVE_02_MONSTER_02_COUNT = 3;
    public const float STAGE_09_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_02_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_09_WAVE_02_MONSTER_03_COUNT = 2;
    public const float STAGE_09_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 raises all three entries to 5, for 5 + 5 + 5 = 15.
    /// </summary>
    public const int STAGE_09_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_09_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_09_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_03_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_09_WAVE_03_MONSTER_02_COUNT = 5;
    public const float STAGE_09_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_09_WAVE_03_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_09_WAVE_03_MONSTER_03_COUNT = 5;
    public const float STAGE_09_WAVE_03_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_09_WAVE_03_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 10 is the last Desert stage and the first with LEVEL 2.
    /// </summary>
    public const MapType STAGE_10_MAP = MapType.Desert;

    public const int STAGE_10_LEVEL = 2;

    /// <summary>
    /// Waves 01 and 02 each add up to 2 + 5 + 5 = 12. DAMDARI drops to 2 while DOMAT and CHARGER
    /// stay at 5.
    /// </summary>
    public const int STAGE_10_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_10_WAVE_01_MONSTER_01_COUNT = 2;
    public const float STAGE_10_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_10_WAVE_01_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_10_WAVE_01_MONSTER_02_COUNT = 5;
    public const float STAGE_10_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_10_WAVE_01_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_10_WAVE_01_MONSTER_03_COUNT = 5;
    public const float STAGE_10_WAVE_01_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_01_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_10_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_10_WAVE_02_MONSTER_01_COUNT = 2;
    public const float STAGE_10_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_10_WAVE_02_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_10_WAVE_02_MONSTER_02_COUNT = 5;
    public const float STAGE_10_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_10_WAVE_02_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_10_WAVE_02_MONSTER_03_COUNT = 5;
    public const float STAGE_10_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 has two entries, 5 DAMDARI and one BIG_DOMAT, for a total of 6.
    /// </summary>
    public const int STAGE_10_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_10_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_10_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// First use of MonsterIdConst.BIG_DOMAT, as a single entry, just as BIG_ORC first appeared in
    /// stage 03.
    /// </summary>
    public const int STAGE_10_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_10_WAVE_03_MONSTER_02_COUNT = 1;
    public const float STAGE_10_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_10_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// MapType.SnowMountain covers stages 11 to 13, all at LEVEL 2.
    /// </summary>
    public const MapType STAGE_11_MAP = MapType.SnowMountain;

    public const int STAGE_11_LEVEL = 2;

    /// <summary>
    /// Stage 11 waves 01 and 02 each add up to 10 DAMDARI + 10 CHARGER = 20. Wave 03 is 10 DAMDARI
    /// + 1 BIG_DOMAT = 11.
    /// </summary>
    public const int STAGE_11_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_11_WAVE_01_MONSTER_01_COUNT = 10;
    public const float STAGE_11_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_11_WAVE_01_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_11_WAVE_01_MONSTER_02_COUNT = 10;
    public const float STAGE_11_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_11_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_11_WAVE_02_MONSTER_01_COUNT = 10;
    public const float STAGE_11_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_11_WAVE_02_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_11_WAVE_02_MONSTER_02_COUNT = 10;
    public const float STAGE_11_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_11_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_11_WAVE_03_MONSTER_01_COUNT = 10;
    public const float STAGE_11_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// BIG_DOMAT keeps a COUNT of 1 in its second appearance.
    /// </summary>
    public const int STAGE_11_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_11_WAVE_03_MONSTER_02_COUNT = 1;
    public const float STAGE_11_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_11_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const MapType STAGE_12_MAP = MapType.SnowMountain;

    public const int STAGE_12_LEVEL = 2;

    /// <summary>
    /// Stage 12 opens with 10 DOMAT + 10 CHARGER = 20 in wave 01.
    /// </summary>
    public const int STAGE_12_WAVE_01_MONSTER_01_ID = MonsterIdConst.DOMAT;
    public const int STAGE_12_WAVE_01_MONSTER_01_COUNT = 10;
    public const float STAGE_12_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_12_WAVE_01_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_12_WAVE_01_MONSTER_02_COUNT = 10;
    public const float STAGE_12_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_12_WAVE_02_MONSTER_01_ID = MonsterIdConst.DOMAT;
    public const int STAGE_12_WAVE_02_MONSTER_01_COUNT = 10;
    public const float STAGE_12_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_12_WAVE_02_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_12_WAVE_02_MONSTER_02_COUNT = 10;
    public const float STAGE_12_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Adding one BIG_DOMAT as MONSTER_03 makes wave 02 add up to 10 + 10 + 1 = 21.
    /// </summary>
    public const int STAGE_12_WAVE_02_MONSTER_03_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_12_WAVE_02_MONSTER_03_COUNT = 1;
    public const float STAGE_12_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 adds up to 10 DAMDARI + 2 BIG_DOMAT = 12.
    /// </summary>
    public const int STAGE_12_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_12_WAVE_03_MONSTER_01_COUNT = 10;
    public const float STAGE_12_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_12_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_12_WAVE_03_MONSTER_02_COUNT = 2;
    public const float STAGE_12_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_12_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 13 is the last SnowMountain stage.
    /// </summary>
    public const MapType STAGE_13_MAP = MapType.SnowMountain;

    public const int STAGE_13_LEVEL = 2;

    /// <summary>
    /// Waves 01 and 02 each add up to 5 DOMAT + 3 CHARGER + 1 BIG_DOMAT = 9, so both waves are
    /// smaller than those of stage 12.
    /// </summary>
    public const int STAGE_13_WAVE_01_MONSTER_01_ID = MonsterIdConst.DOMAT;
    public const int STAGE_13_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_13_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_01_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_13_WAVE_01_MONSTER_02_COUNT = 3;
    public const float STAGE_13_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_01_MONSTER_03_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_13_WAVE_01_MONSTER_03_COUNT = 1;
    public const float STAGE_13_WAVE_01_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_01_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_02_MONSTER_01_ID = MonsterIdConst.DOMAT;
    public const int STAGE_13_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_13_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_02_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_13_WAVE_02_MONSTER_02_COUNT = 3;
    public const float STAGE_13_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_02_MONSTER_03_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_13_WAVE_02_MONSTER_03_COUNT = 1;
    public const float STAGE_13_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Wave 03 adds up to 5 DAMDARI + 5 CHARGER + 3 BIG_DOMAT = 13, the highest BIG_DOMAT count so
    /// far.
    /// </summary>
    public const int STAGE_13_WAVE_03_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_13_WAVE_03_MONSTER_01_COUNT = 5;
    public const float STAGE_13_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_03_MONSTER_02_ID = MonsterIdConst.CHARGER;
    public const int STAGE_13_WAVE_03_MONSTER_02_COUNT = 5;
    public const float STAGE_13_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_13_WAVE_03_MONSTER_03_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_13_WAVE_03_MONSTER_03_COUNT = 3;
    public const float STAGE_13_WAVE_03_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_13_WAVE_03_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// MapType.Cave covers stages 14 to 17. Stage 14 sets LEVEL 3.
    /// </summary>
    public const MapType STAGE_14_MAP = MapType.Cave;

    public const int STAGE_14_LEVEL = 3;

    /// <summary>
    /// Wave 01 adds up to 5 CHARGER + 2 BIG_DOMAT = 7, and wave 02 to 5 DAMDARI + 5 DOMAT + 2
    /// BIG_DOMAT = 12.
    /// </summary>
    public const int STAGE_14_WAVE_01_MONSTER_01_ID = MonsterIdConst.CHARGER;
    public const int STAGE_14_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_14_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_14_WAVE_01_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_14_WAVE_01_MONSTER_02_COUNT = 2;
    public const float STAGE_14_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_14_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_14_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_14_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_14_WAVE_02_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_14_WAVE_02_MONSTER_02_COUNT = 5;
    public const float STAGE_14_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_14_WAVE_02_MONSTER_03_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_14_WAVE_02_MONSTER_03_COUNT = 2;
    public const float STAGE_14_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// First use of MonsterIdConst.DARK_DAMDARI, alone in wave 03 with a COUNT of 1.
    /// </summary>
    public const int STAGE_14_WAVE_03_MONSTER_01_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_14_WAVE_03_MONSTER_01_COUNT = 1;
    public const float STAGE_14_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_14_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 15 keeps LEVEL 3. Its waves add up to 5 + 2 = 7, 5 + 2 = 7, then 2 DARK_DAMDARI.
    /// </summary>
    public const MapType STAGE_15_MAP = MapType.Cave;

    public const int STAGE_15_LEVEL = 3;

    public const int STAGE_15_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_15_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_15_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_15_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_15_WAVE_01_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_15_WAVE_01_MONSTER_02_COUNT = 2;
    public const float STAGE_15_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_15_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_15_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_15_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_15_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_15_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_15_WAVE_02_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_15_WAVE_02_MONSTER_02_COUNT = 2;
    public const float STAGE_15_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_15_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_15_WAVE_03_MONSTER_01_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_15_WAVE_03_MONSTER_01_COUNT = 2;
    public const float STAGE_15_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_15_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const MapType STAGE_16_MAP = MapType.Cave;

    public const int STAGE_16_LEVEL = 4;

    /// <summary>
    /// Stage 16 is the first with LEVEL 4. Every wave opens with 3 BIG_DOMAT, and the waves add up
    /// to 3, 3 + 1 = 4 and 3 + 2 = 5.
    /// </summary>
    public const int STAGE_16_WAVE_01_MONSTER_01_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_16_WAVE_01_MONSTER_01_COUNT = 3;
    public const float STAGE_16_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_16_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_16_WAVE_02_MONSTER_01_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_16_WAVE_02_MONSTER_01_COUNT = 3;
    public const float STAGE_16_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_16_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// DARK_DAMDARI appears here outside a last wave for the first time.
    /// </summary>
    public const int STAGE_16_WAVE_02_MONSTER_02_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_16_WAVE_02_MONSTER_02_COUNT = 1;
    public const float STAGE_16_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_16_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_16_WAVE_03_MONSTER_01_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_16_WAVE_03_MONSTER_01_COUNT = 3;
    public const float STAGE_16_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_16_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_16_WAVE_03_MONSTER_02_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_16_WAVE_03_MONSTER_02_COUNT = 2;
    public const float STAGE_16_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_16_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// Stage 17 keeps LEVEL 4 and declares the most entries per wave: four in wave 01, five in wave
    /// 02 and seven in wave 03.
    /// </summary>
    public const MapType STAGE_17_MAP = MapType.Cave;

    public const int STAGE_17_LEVEL = 4;

    /// <summary>
    /// Wave 01 adds up to 5 DAMDARI + 5 DOMAT + 5 CHARGER + 2 BIG_DOMAT = 17.
    /// </summary>
    public const int STAGE_17_WAVE_01_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_17_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_17_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_01_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_17_WAVE_01_MONSTER_02_COUNT = 5;
    public const float STAGE_17_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_01_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_17_WAVE_01_MONSTER_03_COUNT = 5;
    public const float STAGE_17_WAVE_01_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_01_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_01_MONSTER_04_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_17_WAVE_01_MONSTER_04_COUNT = 2;
    public const float STAGE_17_WAVE_01_MONSTER_04_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_01_MONSTER_04_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_02_MONSTER_01_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_17_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_17_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_02_MONSTER_02_ID = MonsterIdConst.DOMAT;
    public const int STAGE_17_WAVE_02_MONSTER_02_COUNT = 5;
    public const float STAGE_17_WAVE_02_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_02_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_02_MONSTER_03_ID = MonsterIdConst.CHARGER;
    public const int STAGE_17_WAVE_02_MONSTER_03_COUNT = 5;
    public const float STAGE_17_WAVE_02_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_02_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_02_MONSTER_04_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_17_WAVE_02_MONSTER_04_COUNT = 2;
    public const float STAGE_17_WAVE_02_MONSTER_04_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_02_MONSTER_04_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// With this fifth entry, wave 02 adds up to 17 + 1 = 18.
    /// </summary>
    public const int STAGE_17_WAVE_02_MONSTER_05_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_17_WAVE_02_MONSTER_05_COUNT = 1;
    public const float STAGE_17_WAVE_02_MONSTER_05_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_02_MONSTER_05_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// ORC and BIG_ORC appear here for the first time since stage 05. Wave 03 adds up to 10 + 5 +
    /// 10 + 5 + 5 + 5 + 2 = 42, the largest wave total in the class.
    /// </summary>
    public const int STAGE_17_WAVE_03_MONSTER_01_ID = MonsterIdConst.ORC;
    public const int STAGE_17_WAVE_03_MONSTER_01_COUNT = 10;
    public const float STAGE_17_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_03_MONSTER_02_ID = MonsterIdConst.BIG_ORC;
    public const int STAGE_17_WAVE_03_MONSTER_02_COUNT = 5;
    public const float STAGE_17_WAVE_03_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_03_MONSTER_03_ID = MonsterIdConst.DAMDARI;
    public const int STAGE_17_WAVE_03_MONSTER_03_COUNT = 10;
    public const float STAGE_17_WAVE_03_MONSTER_03_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_03_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_03_MONSTER_04_ID = MonsterIdConst.DOMAT;
    public const int STAGE_17_WAVE_03_MONSTER_04_COUNT = 5;
    public const float STAGE_17_WAVE_03_MONSTER_04_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_04_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_03_MONSTER_05_ID = MonsterIdConst.CHARGER;
    public const int STAGE_17_WAVE_03_MONSTER_05_COUNT = 5;
    public const float STAGE_17_WAVE_03_MONSTER_05_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_05_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_17_WAVE_03_MONSTER_06_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_17_WAVE_03_MONSTER_06_COUNT = 5;
    public const float STAGE_17_WAVE_03_MONSTER_06_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_06_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// MONSTER_07 is the highest MONSTER number in the class.
    /// </summary>
    public const int STAGE_17_WAVE_03_MONSTER_07_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_17_WAVE_03_MONSTER_07_COUNT = 2;
    public const float STAGE_17_WAVE_03_MONSTER_07_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_17_WAVE_03_MONSTER_07_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// MapType.LavaCave is used only by stage 18, which is also the only stage with LEVEL 5.
    /// </summary>
    public const MapType STAGE_18_MAP = MapType.LavaCave;

    public const int STAGE_18_LEVEL = 5;

    /// <summary>
    /// Wave 01 adds up to 5 BIG_ORC + 5 BIG_DOMAT = 10, and wave 02 is a single entry of 5
    /// DARK_DAMDARI.
    /// </summary>
    public const int STAGE_18_WAVE_01_MONSTER_01_ID = MonsterIdConst.BIG_ORC;
    public const int STAGE_18_WAVE_01_MONSTER_01_COUNT = 5;
    public const float STAGE_18_WAVE_01_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_18_WAVE_01_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_18_WAVE_01_MONSTER_02_ID = MonsterIdConst.BIG_DOMAT;
    public const int STAGE_18_WAVE_01_MONSTER_02_COUNT = 5;
    public const float STAGE_18_WAVE_01_MONSTER_02_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_18_WAVE_01_MONSTER_02_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    public const int STAGE_18_WAVE_02_MONSTER_01_ID = MonsterIdConst.DARK_DAMDARI;
    public const int STAGE_18_WAVE_02_MONSTER_01_COUNT = 5;
    public const float STAGE_18_WAVE_02_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    public const float STAGE_18_WAVE_02_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;

    /// <summary>
    /// The only use of MonsterIdConst.DARK_SUPERIOR_DAMDARI, as a single entry with a COUNT of 1 in
    /// the last wave of the last stage.
    /// </summary>
    public const int STAGE_18_WAVE_03_MONSTER_01_ID = MonsterIdConst.DARK_SUPERIOR_DAMDARI;
    public const int STAGE_18_WAVE_03_MONSTER_01_COUNT = 1;
    public const float STAGE_18_WAVE_03_MONSTER_01_SPAWN_TIME = WaveConst.DEFAULT_SPAWN_START_TIME;
    /// <summary>
    /// Like every entry from stage 03 on, this last entry takes both its time and its span from the
    /// WaveConst defaults.
    /// </summary>
    public const float STAGE_18_WAVE_03_MONSTER_01_SPAWN_TIME_SPAN = WaveConst.DEFAULT_SPAWN_TIME_SPAN;
    
    #endregion 스테이지 종료
    #endregion
}
