/*
 * Editor-creatable asset holding the ordered stage list; its order sets stage numbers.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "StageConfig")]
public class StageConfig : ScriptableObject
{
    public List<StageInfo> stageInfos;

}
