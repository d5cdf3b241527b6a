/*
 * Handles expedition server responses and writes them into the shared PlayExpeditionDB (selfDB).
 * listData holds attempt counts and difficulty progress, layerData holds the current layer's
 * grids, items, storey and integral, and dictionaries hold NPC and hero HP. The shop, attribute
 * and artifact pushes only open selection popups with the raw response. The views' own handlers
 * for the same commands read selfDB, so what they show depends on these writes. GetExpeditionInfo
 * and StartExpedition replace listData and layerData whole, and the other handlers dereference
 * those objects, so those responses must have arrived first.
 */
using com.fentavan.mvc;
using game.constant;
using game.proto;
using Script.core.fairy;

namespace game
{
public class PlayExpeditionModule : FairyBaseModule<PlayExpeditionDB>
{
    public override void Init()
    {
        onCmd(CmdConst.S_ActivateArtifact, ActivateArtifact);
        onCmd(CmdConst.S_GetExpeditionInfo, GetExpeditionInfo);
        onCmd(CmdConst.S_StartExpedition, StartExpedition);
        onCmd(CmdConst.S_BuyShopItem, BuyShopItem);
        onCmd(CmdConst.S_HitMonsterResult, HitMonsterResult);
        onCmd(CmdConst.S_ClickGridEvent, ClickGridEvent);
        onCmd(CmdConst.S_StartNextExpedition, StartNextExpedition);
        onCmd(CmdConst.S_BuyExpeditionDegree, BuyExpeditionDegree);
        onCmd(CmdConst.S_BriberyMonster, BriberyMonster);
        onCmd(CmdConst.S_PushExpeditionShop, PushExpeditionShop);
        onCmd(CmdConst.S_PushExpeditionAttr, PushExpeditionAttr);
        onCmd(CmdConst.S_PushExpeditionItems, PushExpeditionItems);
        onCmd(CmdConst.S_PushExpeditionIntegral, PushExpeditionIntegral);
        onCmd(CmdConst.S_PushExpeditionArtifact, PushExpeditionArtifact);
        onCmd(CmdConst.S_PushExpeditionTurnSoil, PushExpeditionTurnSoil);
        onCmd(CmdConst.S_PushExpeditionSecKill, PushExpeditionSecKill);
        onCmd(CmdConst.S_PushExpeditionHeroBlood, PushExpeditionHeroBlood);
        onCmd(CmdConst.S_PushExpeditionExport, PushExpeditionExport);
        onCmd(CmdConst.S_PushExpeditionNpcBlood, PushExpeditionNpcBlood);
        onCmd(CmdConst.S_PushExpeditionHarm, PushExpeditionHarm);
    }

    private void PushExpeditionHarm(object data)
    {
    }

    private void PushExpeditionNpcBlood(object data)
    {
        var res = (PushExpeditionNpcBloodResponse)data;
        // Keyed by grid index; a later push for the same index replaces the stored response rather
        // than merging into it.
        selfDB.npcHpDic[res.index] = res;
    }

    private void PushExpeditionExport(object data)
    {
        var res = (PushExpeditionExportResponse)data;
        // Writes state 1 at res.index, the same value that the monster, bribery and sec-kill
        // handlers write; the index must fall inside gridStates.
        selfDB.layerData.gridStates[res.index] = 1;
    }

    private void PushExpeditionHeroBlood(object data)
    {
        var res = (PushExpeditionHeroBloodResponse)data;
        for (int i = 0; i < res.heroList.Count; i++)
        {
            var hero = res.heroList[i];
            // Both dictionaries are keyed by heroUpId, so a repeated hero overwrites its entry,
            // and onlyUidDic records which heroes have had an HP update.
            selfDB.upHeroHp[hero.heroUpId] = hero;
            selfDB.onlyUidDic[hero.heroUpId] = true;
        }
    }

    private void PushExpeditionSecKill(object data)
    {
        var res = (PushExpeditionSecKillResponse)data;
        // An index of -1 carries no grid, so the handler returns before it uses it as an array
        // index.
        if (res.index == -1)
        {
            return;
        }
        selfDB.layerData.gridStates[res.index] = 1;
        selfDB.layerData.gridInfos[res.index] = res.indexId;
    }

    private void PushExpeditionTurnSoil(object data)
    {
        GameLog.LiInfo("自动翻地");
    }

    private void ActivateArtifact(object data)
    {
    }

    private void BriberyMonster(object data)
    {
        var res = (BriberyMonsterResponse)data;
        selfDB.layerData.gridStates[res.index] = 1;
        selfDB.layerData.gridInfos[res.index] = res.gridId;
        // The item list is replaced by the server's full total, not merged with the old one.
        selfDB.layerData.items = res.totalItems;
    }

    private void BuyExpeditionDegree(object data)
    {
        var res = (BuyExpeditionDegreeResponse)data;
        // Both counters come from the server; PlayExpeditionView's remaining-count label shows
        // residueDegree.
        selfDB.listData.residueDegree = res.residueDegree;
        selfDB.listData.buyDegree = res.buyDegree;
    }

    private void PushExpeditionIntegral(object data)
    {
        var res = (PushExpeditionIntegralResponse)data;
        selfDB.score = res.integral;
    }

    private void ClickGridEvent(object data)
    {
    }

    private void HitMonsterResult(object data)
    {
        var res = (HitMonsterResultResponse)data;
        selfDB.layerData.gridStates[res.index] = 1;
        selfDB.layerData.gridInfos[res.index] = res.gridId;
    }

    private void PushExpeditionItems(object data)
    {
        var res = (PushExpeditionItemsResponse)data;
        selfDB.layerData.items = res.totalItems;
    }

    private void PushExpeditionShop(object data)
    {
        // The response is passed on unchanged as the popup's parameter.
        Mvc.Open(PlayExpeditionSelectItemPopupView.Name, data);
    }

    private void PushExpeditionAttr(object data)
    {
        Mvc.Open(PlayExpeditionSelectAttrPopupView.Name, data);
    }

    private void PushExpeditionArtifact(object data)
    {
        Mvc.Open(PlayExpeditionArtifactPopupView.Name, data);
    }

    private void BuyShopItem(object data)
    {
        var res = (BuyShopItemResponse)data;
        selfDB.layerData.integral = res.integral;
    }

    private void StartNextExpedition(object data)
    {
        var res = (StartNextExpeditionResponse)data;
        selfDB.layerData.storey = res.storey;
        // The grid arrays are swapped for the new layer's; haveNext is reset locally to 0, which
        // the response does not supply.
        selfDB.layerData.gridInfos = res.gridInfos;
        selfDB.layerData.gridStates = res.gridStates;
        selfDB.layerData.keyIndex = res.keyIndex;
        selfDB.layerData.haveNext = 0;
    }

    private void StartExpedition(object data)
    {
        // The whole layer object becomes the response, and its residueDegree is copied so that
        // listData matches after starting.
        selfDB.layerData = (StartExpeditionResponse)data;
        selfDB.listData.residueDegree = selfDB.layerData.residueDegree;
    }

    private void GetExpeditionInfo(object data)
    {
        // Replaces listData entirely; the view reads pass rate, difficulties and storey from it
        // when this response arrives.
        selfDB.listData = (GetExpeditionInfoResponse)data;
    }
}
}
