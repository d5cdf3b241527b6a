/*
 * ChangeId parses a fight record from jsonText, sets each skill result's targetId to the first
 * target id of its first effect, and writes the re-serialized record into json.
 */
using game.model;
using game.tab;
using UnityEngine;

///老战报修改 第一个目标 到 targetId
public class OldFightDataChange : MonoBehaviour
{
    
    public TextAsset jsonText;
    public string json;

    public void ChangeId()
    {
        var fightStruct = XJson.FormJson(jsonText.text, default(game.proto.FightStruct));
        foreach (var roleActStruct in fightStruct.actList)
        foreach (var skillResultStruct in roleActStruct.skillList)
        {
            skillResultStruct.targetId = skillResultStruct.effectList[0].effectTargetList[0].id;
        }

        json = XJson.ToJson(fightStruct);
    }
}
