/*
 * Every handler casts the command payload to its response type, finds the EquipModel by bag uid,
 * and then either changes it in place (progress, attributes, lock flag, appraisal) or deletes it
 * and re-adds a new model built from the server struct. Some handlers recompute fight power after
 * the change. Some broadcast Mvc notices so the bag UI and red points can refresh. TakeServer
 * requests the bag list; S_GetEquipList loads it into selfDB, stores the equipment and wing
 * amounts, refreshes bag point data, and reports Loading_Init_Finish.
 */
using System;
using UnityEngine;
using game;
using UnityEngine.EventSystems;
using game.constant;
using game.model;
using game.proto;
using game.protocol;
using game.tab;
using com.fentavan.mvc;
using com.fentavan.net.socket;
using Newtonsoft.Json;
using Script.core.fairy;

namespace game
{
    /// <summary>
    /// Applies server updates for equipment and wings to EquipDB; Init registers the bag list, the
    /// appraisal, intensify, cultivate, re-roll (wash, replace), lock and recycle handlers, and the wing
    /// handlers.
    /// </summary>
    public class EquipModule : FairyBaseModule<EquipDB>
    {
        private EquipDetailsView EquipDetailsView;
        /// <summary>
        /// S_GetEquipList refreshes this view only when the field is non-null.
        /// </summary>
        private BagView bagView;
        public EquipModule()
        {
            GameLog.WenDebug("==================装备数据初始化开始==================");
        }

        /// <summary>
        /// Each onCmd pairs a server command with the handler that applies its payload.
        /// </summary>
        public override void Init()
        {
            onCmd(CmdConst.S_GetEquipBagList, S_GetEquipList);
            onCmd(CmdConst.S_EquipAuthenticate, RefreshIndentifyView);
            onCmd(CmdConst.S_IntensifyHeroEquip, IntensifyHeroEquip);
            onCmd(CmdConst.S_CultivateHeroEquip, CultivaHeroEquip);
            onCmd(CmdConst.S_SophisticationHeroEquip, SophisticationHeroEquip);
            onCmd(CmdConst.S_ReplaceEquipAttribute, ReplaceEquipAttribute);
            onCmd(CmdConst.S_BagEquipLock, LockEquip);
            onCmd(CmdConst.S_EquipBreakDown, RefreshRecycleEquipMore);
            /////////////////////////////翅膀/////////////////////////////
            onCmd(CmdConst.S_WingBreakThrough,RefreshWingBreakThrough);
            onCmd(CmdConst.S_WingTalent,RefreahWingTalent);
            onCmd(CmdConst.S_WingAdvance,WingCultivate);

            GameLog.WenDebug("==================装备数据初始化完毕==================");
        }

        /// <summary>
        /// 翅膀培养
        /// </summary>
        /// <param name="data">Data.</param>
        private void WingCultivate(object data)
        {
            // Overwrites the wing's progress and recomputes fight power, so values derived from
            // power reflect the new progress.
            WingAdvanceResponse response = (WingAdvanceResponse) data;
            var model = DB.EquipDB.GetEquipModelByUid(response.equipBagId);
            model.severData.progress = response.progress;
            model.CalculateFightPower();
            
        }

        /// <summary>
        /// 装备炼化
        /// </summary>
        private void ResolveConfirm(object data)
        {
            ReforgeConfirmResponse response = (ReforgeConfirmResponse) data;
            GameLog.WenDebug("装备回炉更新");
        }

        /// <summary>
        /// 装备删除
        /// </summary>
        private void PushRemoveEquipBagId(object data)
        {
            GameLog.WenDebug("装备批量删除");
            var response = (PushRemoveEquipBagIdResponse) data;
            // Each listed bag id is removed. The red-point and bag-full notices are sent once
            // after the loop, not once per id.
            for (int i = 0; i < response.bagIds.Length; i++)
            {
                selfDB.DelEquipOrWing(response.bagIds[i]);
            }

            Mvc.Send(NC.WorldBag_RedPoint, null);
            Mvc.Send(NC.Bag_Full, null);
        }

        /// <summary>
        /// 推送新装备信息
        /// </summary>
        private void PushEquipInfo(object data)
        {
            GameLog.WenDebug("新装备数据推送");
            var response = (PushEquipInfoResponse) data;
            //装备替换
            selfDB.DelEquipOrWing(response.bagStruct.id);
            selfDB.AddEquip(new EquipModel(response.bagStruct));

            Mvc.Send(NC.WorldBag_RedPoint, null);
            Mvc.Send(NC.Bag_Full, null);
        }

        /// <summary>
        /// 培养属性更新
        /// </summary>
        private void RefreahWingTalent(object data)
        {
            WingTalentResponse response = (WingTalentResponse) data;
            var model = selfDB.GetEquipModelByUid(response.equipBagId);
            // Progress and the added-attribute list are replaced with the server's copy.
            model.severData.progress = response.info.progress;
            model.severData.addList = response.info.addList;
            GameLog.WenDebug("新的进度：" + model.severData.progress);
        }

        /// <summary>
        /// 突破
        /// </summary>
        private void RefreshWingBreakThrough(object data)
        {
            WingBreakThroughResponse response = (WingBreakThroughResponse) data;
            // A breakthrough swaps the whole wing model for one built from response.info under the
            // same flow.
            selfDB.DelWing(response.equipBagId);
            selfDB.AddWing(new EquipModel(response.info));
        }

        /// <summary>
        /// 单个装备回收
        /// </summary>
        private void RefreshRecycleEquip(object data)
        {
            EquipBreakDownByIdResponse response = (EquipBreakDownByIdResponse) data;
            // msg equal to 1 is treated as success. Only then are the model and the PlayerPrefs
            // key named by the item id removed and Equip_Recycle sent with the response.
            if (response.msg == 1)
            {
                selfDB.DelEquipOrWing(response.id);
                PlayerPrefs.DeleteKey(response.id);
                Mvc.Send(NC.Equip_Recycle, response);
            }
        }

        /// <summary>
        /// 批量装备回收
        /// </summary>
        private void RefreshRecycleEquipMore(object data)
        {
            var response = (EquipBreakDownResponse) data;
            GameLog.WenDebug("批量回收成功");

            // Items are deleted only on msg equal to 1. The red-point data and recycle points
            // below are updated whatever msg holds.
            if (response.msg == 1)
            {
                for (int i = 0; i < response.idList.Count; i++)
                {
                    var id = response.idList[i];
                    selfDB.DelEquipOrWing(id);
                    PlayerPrefs.SetString(id, "1");
                    PlayerPrefs.DeleteKey(id);
                }

                Mvc.Send(NC.WorldBag_RedPoint, null);
            }

            //更新背包红点数量
            DB.BagDB.InitBagPointData(2);
            //更新回收积分
            var config = DB.MainDB.configStruct;
            // Each entry has the form key:value, and keys 1 to 5 pick the recycle field. For
            // example, "3:120" sets recycle3 to 120. Other keys are ignored, and a non-numeric
            // value makes Convert.ToInt32 throw.
            for (int num = 0; num < response.str.Length; num++)
            {
                var keyValue = response.str[num].Split(':');
                if (keyValue[0] == "1")
                    config.recycle1 = Convert.ToInt32(keyValue[1]);
                if (keyValue[0] == "2")
                    config.recycle2 = Convert.ToInt32(keyValue[1]);
                if (keyValue[0] == "3")
                    config.recycle3 = Convert.ToInt32(keyValue[1]);
                if (keyValue[0] == "4")
                    config.recycle4 = Convert.ToInt32(keyValue[1]);
                if (keyValue[0] == "5")
                    config.recycle5 = Convert.ToInt32(keyValue[1]);
            }
        }

        /// <summary>
        /// 刷新新装备
        /// </summary>
        private void RefreshNewEquipDate(object data)
        {
            var response = (PushEquipBagInfoResponse) data;
            selfDB.AddEquipRange(response.bagStructList);
        }

        /// <summary>
        /// 装备鉴定
        /// </summary>
        public void RefreshIndentifyView(object data)
        {
            EquipAuthenticateResponse response = (EquipAuthenticateResponse) data;
            if (response.msg == 1)
            {
                SetAuthenticate(response.equipBagId);
            }
        }

        /// <summary>
        /// 设置鉴定
        /// </summary>
        public void SetAuthenticate(string uid)
        {
            // Every model with a matching id is marked appraised and has its fight power
            // recomputed.
            var list = selfDB.GetAllEquipList();
            for (int i = 0; i < list.Count; i++)
            {
                var equipModel = list[i];
                if (equipModel.severData.id == uid)
                {
                    equipModel.severData.authenticate = 1;
                    equipModel.CalculateFightPower();
                }
            }
        }

        /// <summary>
        /// 穿脱装备
        /// </summary>
        private void UpEquip(object data)
        {
        }

        /// <summary>
        /// 锁定装备
        /// </summary>
        private void LockEquip(object data)
        {
            GameLog.WenDebug("锁定协议触发");
            var response = (BagEquipLockResponse) data;
            var list = selfDB.GetAllEquipList();
            for (int i = 0; i < list.Count; i++)
            {
                var equipModel = list[i];
                // A Lock_Change notice carrying the model is sent for each matching entry.
                if (response.bagId == equipModel.severData.id)
                {
                    equipModel.severData.haveLock = response.haveLock;
                    GameLog.WenDebug("发送事件");
                    Mvc.Send(NC.Lock_Change, equipModel);
                }
            }
        }

        /// <summary>
        /// 洗练替换
        /// </summary>
        private void ReplaceEquipAttribute(object data)
        {
            ReplaceEquipAttributeResponse response = (ReplaceEquipAttributeResponse) data;
            var updateResponse = selfDB.GetEquipModelByUid(response.equipBagId);

            // An unknown bag id is only logged. No model changes.
            if (updateResponse != null)
            {
                updateResponse.ReplaceWashAttr(response.aList);
                GameLog.LiInfo("装备" + updateResponse.severData.id + "洗练替换成功");
            }
            else
            {
                GameLog.LiInfo("装备" + response.equipBagId + "不存在, 洗练替换失败");
            }
        }

        /// <summary>
        /// 装备强化
        /// </summary>
        /// <param name="data">Data.</param>
        private void IntensifyHeroEquip(object data)
        {
            IntensifyHeroEquipResponse response = (IntensifyHeroEquipResponse) data;
            var updateResponse = selfDB.GetEquipModelByUid(response.equipBagId);
            // Applies the new level and fixed attributes through the model's Intensify.
            updateResponse.Intensify(response.equipLv, response.fixedList);
            GameLog.LiInfo("装备强化更新");
        }

        /// <summary>
        /// 装备锻造
        /// </summary>
        private void CultivaHeroEquip(object data)
        {
            CultivateHeroEquipResponse response = (CultivateHeroEquipResponse) data;
            var updateResponse = selfDB.GetEquipModelByUid(response.equipBagId);

            if (updateResponse != null)
            {
                // Passes the star count, fixed attributes and star progress to Enchant. An unknown
                // id is skipped silently.
                updateResponse.Enchant(response.star, response.fixedList, response.startProgress);
                GameLog.WenDebug("新的星：" + response.star);
                GameLog.WenDebug("===================================");
                GameLog.WenDebug("装备进阶更新");
            }
        }

        /// <summary>
        /// 装备洗炼
        /// </summary>
        private void SophisticationHeroEquip(object data)
        {
            SophisticationHeroEquipResponse response = (SophisticationHeroEquipResponse) data;
            var updateResponse = selfDB.GetEquipModelByUid(response.equipBagId);
            if (updateResponse != null)
            {
                // Wash receives the new re-roll results. An unknown id is only logged.
                updateResponse.Wash(response.aList);
                GameLog.LiInfo("装备" + response.equipBagId + "洗练成功");
            }
            else
            {
                GameLog.LiInfo("装备" + response.equipBagId + "不存在, 洗练失败");
            }
        }

        /// <summary>
        /// 请求装备背包数据
        /// </summary>
        /// <param name="data"></param>
        private void S_GetEquipList(object data)
        {
            GameLog.WenDebug("==================请求装备数据==================");
            GetEquipBagListResponse response = (GetEquipBagListResponse) data;
            GameLog.WenDebug("请求装备数据数量" + response.equipBagList.Count);
            GameLog.WenDebug("请求的装备amount：" + response.equipAmount);
            GameLog.WenDebug("请求的翅膀amount：" + response.wingAmount);
            // Loads the list first, then refreshes bag point data, so that refresh runs after the
            // equipment is present in selfDB.
            selfDB.AddEquipRange(response.equipBagList);
            DB.BagDB.InitBagPointData(2);
            selfDB.equipAmount = response.equipAmount;
            selfDB.wingsAmount = response.wingAmount;
            if (bagView != null)
            {
                bagView.RefreshList();
            }

            // Tells the loading flow that this module's data is in, tagged "EquipModule".
            Mvc.Send(NC.Loading_Init_Finish, "EquipModule");
        }

        public override void TakeServer()
        {
            // The answer arrives as S_GetEquipBagList, handled by S_GetEquipList as registered in
            // Init.
            SocketRequests.GetEquipBagList();
        }
    }
}
