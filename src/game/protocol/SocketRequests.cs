/*
 * Turns client actions into outgoing socket messages. Each public static method copies its
 * arguments into the request object from game.proto that shares its name and passes it, with the
 * CmdConst command id of the same name, to one shared NetWebSocket. Methods without parameters
 * send the command id alone through the one-argument Send overload. The only state is the static
 * socket field: SetNetWebSocket fills it and every other method reads it, so it must run before
 * any sender is used. No method here checks or changes its arguments, waits for a reply or returns
 * a value.
 */
using System.Collections.Generic;
using game.proto;
using com.fentavan.net.socket;
using game.constant;
using UnityEngine;

namespace game.protocol
{
    /// <summary>
    /// 客户端发包
    /// </summary>
    public class SocketRequests
    {
        /// <summary>
        /// Static, so one socket is shared by every sender and every caller. It holds null until
        /// SetNetWebSocket assigns it, and no method in the class checks it for null before calling
        /// Send.
        /// </summary>
        static NetWebSocket netWebSocket;

        /// <summary>
        /// 设置socket
        /// </summary>
        public static void SetNetWebSocket(NetWebSocket _netWebSocket)
        {
            // Replaces any socket set earlier without touching the old one, so all later sends go
            // to the new instance. Passing null leaves the senders with no socket to use.
            netWebSocket = _netWebSocket;
        }
        /// <summary>
        /// 快速穿装备
        /// </summary>
        /// <param name="heroUpUid"></param>
        /// <param name="bagIdArray"></param>
        public static void FastWearEquip(string heroUpUid, string[] bagIdArray)
        {
            // heroUpUid and the whole bagIdArray travel in one request, so several bag ids go out
            // in a single message. A null or empty array is assigned as given; this method does
            // not filter or check it.
            FastWearEquipRequest request = new FastWearEquipRequest()
            {
                heroUpUid = heroUpUid,
                bagIdArray = bagIdArray,
            };
            // Command id and request type share the name FastWearEquip, the pairing used by every
            // sender in the class; a new sender should keep that match.
            netWebSocket.Send(CmdConst.C_FastWearEquip, request);
        }
        /// <summary>
        /// Uses the one-argument Send overload, so C_PlayerConfig goes out with no request object
        /// and nothing for the caller to fill in.
        /// </summary>
        public static void PlayerConfig()
        {
            netWebSocket.Send(CmdConst.C_PlayerConfig);
        }

        /// <summary>
        /// 开装备箱
        /// </summary>
        /// <param name="boxItemId"></param>
        /// <param name="amount"></param>
        /// <param name="itemId"></param>
        public static void OpenBoxEquip(int boxItemId, int amount, int itemId)
        {
            // Argument order is boxItemId, amount, itemId. NewOpenBoxEquip takes amount first and
            // names its box field bagItemId, so OpenBoxEquip(5001, 10, 7) and NewOpenBoxEquip(10,
            // 5001, 7) carry the same three numbers. Because all three are ints, swapping them
            // still compiles.
            OpenBoxEquipRequest request = new OpenBoxEquipRequest()
            {
                boxItemId = boxItemId,
                amount = amount,
                itemId = itemId,
            };
            netWebSocket.Send(CmdConst.C_OpenBoxEquip, request);
        }
        /// <summary>
        /// 充值
        /// </summary>
        /// <param name="id"></param>
        /// <param name="oid"></param>
        public static void Recharge(int id, string oid)
        {
            // The int id and the string oid are stored as given. Nothing is returned or awaited;
            // RechargeCard sends oid first and type second.
            RechargeRequest request = new RechargeRequest()
            {
                id = id,
                oid = oid,
            };
            netWebSocket.Send(CmdConst.C_Recharge, request);
        }
        /// <summary>
        /// 翅膀突破
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="ids"></param>
        public static void WingBreakThrough(string equipBagId, string[] ids)
        {
            // equipBagId is a single string and ids a string array; both are assigned under the
            // same names, and the array is not checked for null or duplicates here.
            WingBreakThroughRequest request = new WingBreakThroughRequest()
            {
                equipBagId = equipBagId,
                ids = ids,
            };
            netWebSocket.Send(CmdConst.C_WingBreakThrough, request);
        }
        /// <summary>
        /// 世界喊话
        /// </summary>
        public static void BroadCast()
        {
            // Bare command with no payload. BroadCastList and PopoutBroadCastList send their own
            // command ids, so each of the three must be called separately.
            netWebSocket.Send(CmdConst.C_BroadCast);
        }
        /// <summary>
        /// 翅膀进阶
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="num"></param>
        /// <param name="bagIds"></param>
        public static void WingAdvance(string equipBagId, int[] num, string[] bagIds)
        {
            // num is an int array and bagIds a string array. If the two are meant to line up by
            // index, nothing here compares their lengths; mismatched arrays are sent as they are.
            WingAdvanceRequest request = new WingAdvanceRequest()
            {
                equipBagId = equipBagId,
                num = num,
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_WingAdvance, request);
        }
        /// <summary>
        /// 活跃度领取奖励
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        public static void GetActiveReward(int id, int type)
        {
            // id and type are both ints placed side by side, so a swapped call still compiles;
            // keep the id-then-type order.
            GetActiveRewardRequest request = new GetActiveRewardRequest()
            {
                id = id,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_GetActiveReward, request);
        }
        /// <summary>
        /// 翅膀合成
        /// </summary>
        /// <param name="itemBagId"></param>
        /// <param name="count"></param>
        public static void WingSynthesis(string itemBagId, int count)
        {
            // count is forwarded unchanged, so a zero or negative count is not rejected on the
            // client side by this method.
            WingSynthesisRequest request = new WingSynthesisRequest()
            {
                itemBagId = itemBagId,
                count = count,
            };
            netWebSocket.Send(CmdConst.C_WingSynthesis, request);
        }
        /// <summary>
        /// 获取领奖状态
        /// </summary>
        public static void NobilityRewardList()
        {
            // Sends only C_NobilityRewardList. Any result arrives outside this method, which
            // returns immediately.
            netWebSocket.Send(CmdConst.C_NobilityRewardList);
        }
        /// <summary>
        /// 翅膀天赋
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="itemBagId"></param>
        public static void WingTalent(string equipBagId, string itemBagId)
        {
            // Both arguments are strings, equipBagId then itemBagId; a call that swaps them
            // compiles and sends the ids in the wrong fields.
            WingTalentRequest request = new WingTalentRequest()
            {
                equipBagId = equipBagId,
                itemBagId = itemBagId,
            };
            netWebSocket.Send(CmdConst.C_WingTalent, request);
        }
        /// <summary>
        /// 切换自动挑战任务
        /// </summary>
        /// <param name="isAuto"></param>
        /// <param name="type"></param>
        public static void AutoBoss(int isAuto, int type, string[] ids, int returnMap)
        {
            // Builds a four-field request: isAuto and type as ints, the ids array, and returnMap.
            // isAuto is an int rather than a bool, so whatever number the caller passes is sent as
            // is.
            AutoBossRequest request = new AutoBossRequest()
            {
                isAuto = isAuto,
                type = type,
                ids = ids,
                returnMap = returnMap
            };
            netWebSocket.Send(CmdConst.C_AutoBoss, request);
        }
        /// <summary>
        /// 首页活动图标
        /// </summary>
        public static void MainPageIcon()
        {
            // No payload, only the C_MainPageIcon command id; MainIconActivity is the variant that
            // carries an iconId.
            netWebSocket.Send(CmdConst.C_MainPageIcon);
        }
        /// <summary>
        /// GM修改技能
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="skillId"></param>
        /// <param name="subSkillList"></param>
        public static void GmChangeHeroSkill(int heroId, int skillId, List<int> subSkillList)
        {
            // subSkillList is a List<int>, unlike the int arrays most senders here take, and it is
            // assigned as the same list object the caller passed.
            GmChangeHeroSkillRequest request = new GmChangeHeroSkillRequest()
            {
                heroId = heroId,
                skillId = skillId,
                subSkillList = subSkillList,
            };
            netWebSocket.Send(CmdConst.C_GmChangeHeroSkill, request);
        }
        /// <summary>
        /// 装备分解  卖
        /// </summary>
        /// <param name="id"></param>
        /// <param name="str"></param>
        /// <param name="type"></param>
        public static void EquipBreakDown(string id, string[] str, int type, int equipPos)
        {
            // Carries one id, the str array, type and equipPos. ShowBreakDown sends the same str,
            // type and equipPos without the id, under its own command.
            EquipBreakDownRequest request = new EquipBreakDownRequest()
            {
                id = id,
                str = str,
                type = type,
                equipPos = equipPos,
            };
            netWebSocket.Send(CmdConst.C_EquipBreakDown, request);
        }
        /// <summary>
        /// 卸下装备
        /// </summary>
        /// <param name="heroEquipUid"></param>
        public static void DisboardHeroEquip(string heroEquipUid)
        {
            // Sends only heroEquipUid. FastDisboardHeroEquip and NewDisboardEquip use other
            // command ids and field sets.
            DisboardHeroEquipRequest request = new DisboardHeroEquipRequest()
            {
                heroEquipUid = heroEquipUid,
            };
            netWebSocket.Send(CmdConst.C_DisboardHeroEquip, request);
        }
        /// <summary>
        /// 单个出售装备
        /// </summary>
        /// <param name="id"></param>
        public static void EquipBreakDownById(string id)
        {
            // Single-id form beside EquipBreakDown: only the id string goes out, with no array,
            // type or equipPos fields.
            EquipBreakDownByIdRequest request = new EquipBreakDownByIdRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_EquipBreakDownById, request);
        }
        /// <summary>
        /// 获取小红点信息
        /// </summary>
        public static void RedDot()
        {
            // Bare command; the one-argument Send overload adds no request body.
            netWebSocket.Send(CmdConst.C_RedDot);
        }
        /// <summary>
        /// 获取出售信息
        /// </summary>
        /// <param name="str"></param>
        /// <param name="type"></param>
        public static void ShowBreakDown(string[] str, int type, int equipPos)
        {
            // Same three fields as EquipBreakDown minus the id, sent under C_ShowBreakDown.
            ShowBreakDownRequest request = new ShowBreakDownRequest()
            {
                str = str,
                type = type,
                equipPos = equipPos,
            };
            netWebSocket.Send(CmdConst.C_ShowBreakDown, request);
        }
        /// <summary>
        /// GM请求指令
        /// </summary>
        /// <param name="command"></param>
        /// <param name="type"></param>
        public static void GameMasterCommand(string command, int type)
        {
            // The command text is assigned verbatim, with no trimming, escaping or length check in
            // this method; type rides alongside as an int.
            GameMasterCommandRequest request = new GameMasterCommandRequest()
            {
                command = command,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_GameMasterCommand, request);
        }
        /// <summary>
        /// Only activityId is sent. ActivityMission, GetSignRecordInfo and GetActivityShopInfo key
        /// their requests by the same string field, and ActivityShopBuy adds a soleId to it.
        /// </summary>
        public static void ActivityShopRefresh(string activityId)
        {
            ActivityShopRefreshRequest request = new ActivityShopRefreshRequest()
            {
                activityId = activityId,
            };
            // Uses its own command id, so a refresh does not go out as a shop-info request even
            // though the body is the same single field.
            netWebSocket.Send(CmdConst.C_ActivityShopRefresh, request);
        }
        /// <summary>
        /// 洗练
        /// </summary>
        /// <param name="id"></param>
        public static void HeroWash(string id)
        {
            // Single-field request: the id string is the whole payload.
            HeroWashRequest request = new HeroWashRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroWash, request);
        }
        /// <summary>
        /// 跨服玩家名称
        /// </summary>
        /// <param name="funcId"></param>
        /// <param name="heroId"></param>
        public static void FuncPlayerName(int funcId, int heroId)
        {
            // funcId and heroId are two ints in that order; swapping them at a call site still
            // compiles.
            FuncPlayerNameRequest request = new FuncPlayerNameRequest()
            {
                funcId = funcId,
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_FuncPlayerName, request);
        }
        /// <summary>
        /// Request carries just activityId; ActivityMissionGetReward adds a missionId under a
        /// different command.
        /// </summary>
        public static void ActivityMission(string activityId)
        {
            ActivityMissionRequest request = new ActivityMissionRequest()
            {
                activityId = activityId,
            };
            netWebSocket.Send(CmdConst.C_ActivityMission, request);
        }
        /// <summary>
        /// 转生
        /// </summary>
        /// <param name="id"></param>
        public static void HeroRebirth(string id)
        {
            // Only id is sent; HeroRebirth, HeroWash, HeroReplace, HeroUpBurst and HeroUpLv share
            // this one-string shape under different commands.
            HeroRebirthRequest request = new HeroRebirthRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroRebirth, request);
        }
        /// <summary>
        /// 检查金币状态
        /// </summary>
        /// <param name="type"></param>
        public static void CheckPlayerGoldStatus(int type)
        {
            // The int type is the only field, passed through with no range check.
            CheckPlayerGoldStatusRequest request = new CheckPlayerGoldStatusRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_CheckPlayerGoldStatus, request);
        }
        /// <summary>
        /// Same activityId-only body as the other activity senders, told apart only by
        /// C_GetSignRecordInfo.
        /// </summary>
        public static void GetSignRecordInfo(string activityId)
        {
            GetSignRecordInfoRequest request = new GetSignRecordInfoRequest()
            {
                activityId = activityId,
            };
            netWebSocket.Send(CmdConst.C_GetSignRecordInfo, request);
        }
        /// <summary>
        /// 获取聚灵列表
        /// </summary>
        public static void GatherHeroList()
        {
            // No arguments; sends the bare C_GatherHeroList command.
            netWebSocket.Send(CmdConst.C_GatherHeroList);
        }
        /// <summary>
        /// 签到
        /// </summary>
        /// <param name="activityId"></param>
        /// <param name="index"></param>
        /// <param name="type"></param>
        public static void StartSignIn(string activityId, int index, int type)
        {
            // Three fields: activityId string, then index and type as ints. Keep index before
            // type, since swapping two ints compiles silently.
            StartSignInRequest request = new StartSignInRequest()
            {
                activityId = activityId,
                index = index,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_StartSignIn, request);
        }
        /// <summary>
        /// 觉醒
        /// </summary>
        /// <param name="id"></param>
        /// <param name="heroBagId"></param>
        public static void HeroAwaken(string id, string[] heroBagId)
        {
            // id is one string and heroBagId a string array; NewHeroAwaken sends only an id under
            // C_NewHeroAwaken.
            HeroAwakenRequest request = new HeroAwakenRequest()
            {
                id = id,
                heroBagId = heroBagId,
            };
            netWebSocket.Send(CmdConst.C_HeroAwaken, request);
        }
        /// <summary>
        /// 图标活动
        /// </summary>
        /// <param name="iconId"></param>
        public static void MainIconActivity(int iconId)
        {
            // Sends the iconId int alone.
            MainIconActivityRequest request = new MainIconActivityRequest()
            {
                iconId = iconId,
            };
            netWebSocket.Send(CmdConst.C_MainIconActivity, request);
        }
        /// <summary>
        /// 替身
        /// </summary>
        /// <param name="id"></param>
        public static void HeroReplace(string id)
        {
            // Request body is just the id string.
            HeroReplaceRequest request = new HeroReplaceRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroReplace, request);
        }
        /// <summary>
        /// 突破
        /// </summary>
        /// <param name="id"></param>
        public static void HeroUpBurst(string id)
        {
            // Only the id is sent, under C_HeroUpBurst.
            HeroUpBurstRequest request = new HeroUpBurstRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroUpBurst, request);
        }
        /// <summary>
        /// 活动任务领取奖励
        /// </summary>
        /// <param name="activityId"></param>
        /// <param name="missionId"></param>
        public static void ActivityMissionGetReward(string activityId, int missionId)
        {
            // activityId is a string while missionId is an int, so the compiler catches swapped
            // arguments here.
            ActivityMissionGetRewardRequest request = new ActivityMissionGetRewardRequest()
            {
                activityId = activityId,
                missionId = missionId,
            };
            netWebSocket.Send(CmdConst.C_ActivityMissionGetReward, request);
        }
        /// <summary>
        /// 培养
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="bagIds"></param>
        /// <param name="bigAmount"></param>
        /// <param name="midAmount"></param>
        /// <param name="amount"></param>
        public static void CultivateHeroEquip(string equipBagId, string[] bagIds, int bigAmount, int midAmount, int amount)
        {
            // Three int counts follow the two ids in the order bigAmount, midAmount, amount. For
            // example (id, bags, 1, 2, 3) sets bigAmount 1, midAmount 2 and amount 3; swapped
            // counts still compile.
            CultivateHeroEquipRequest request = new CultivateHeroEquipRequest()
            {
                equipBagId = equipBagId,
                bagIds = bagIds,
                bigAmount = bigAmount,
                midAmount = midAmount,
                amount = amount,
            };
            netWebSocket.Send(CmdConst.C_CultivateHeroEquip, request);
        }
        /// <summary>
        /// activityId-only request, like ActivityShopRefresh, but under C_GetActivityShopInfo.
        /// </summary>
        public static void GetActivityShopInfo(string activityId)
        {
            GetActivityShopInfoRequest request = new GetActivityShopInfoRequest()
            {
                activityId = activityId,
            };
            netWebSocket.Send(CmdConst.C_GetActivityShopInfo, request);
        }
        /// <summary>
        /// 获取升星当前及下一阶英雄列表
        /// </summary>
        public static void GetHeroUpList()
        {
            // Bare command with no request object.
            netWebSocket.Send(CmdConst.C_GetHeroUpList);
        }
        /// <summary>
        /// CD KEY 兑换礼包
        /// </summary>
        public static void CDKeyExchange(string CDKey, string token, string userKey)
        {
            // Sends CDKey together with token and userKey; Login carries a token and userKey pair
            // as well, and the values are copied in as the caller passes them.
            CDKeyExchangeRequest request = new CDKeyExchangeRequest()
            {
                CDKey = CDKey,
                token = token,
                userKey = userKey,
            };
            netWebSocket.Send(CmdConst.C_CDKeyExchange, request);
        }
        /// <summary>
        /// activityId and soleId are both strings, so their order is not checked by the compiler.
        /// </summary>
        public static void ActivityShopBuy(string activityId, string soleId)
        {
            ActivityShopBuyRequest request = new ActivityShopBuyRequest()
            {
                activityId = activityId,
                soleId = soleId,
            };
            netWebSocket.Send(CmdConst.C_ActivityShopBuy, request);
        }
        /// <summary>
        /// 英雄一键卸装
        /// </summary>
        /// <param name="heroUpUid"></param>
        public static void FastDisboardHeroEquip(string heroUpUid)
        {
            // Only heroUpUid is sent. NewFastDisboardEquip takes a heroBagId instead and uses a
            // separate command.
            FastDisboardHeroEquipRequest request = new FastDisboardHeroEquipRequest()
            {
                heroUpUid = heroUpUid,
            };
            // Command id matches the request type name, as for every sender here.
            netWebSocket.Send(CmdConst.C_FastDisboardHeroEquip, request);
        }
        /// <summary>
        /// 世界喊话列表
        /// </summary>
        public static void BroadCastList()
        {
            // Bare command, separate from BroadCast and PopoutBroadCastList.
            netWebSocket.Send(CmdConst.C_BroadCastList);
        }
        /// <summary>
        /// 提升等级
        /// </summary>
        /// <param name="id"></param>
        public static void HeroUpLv(string id)
        {
            // One-string request carrying the id.
            HeroUpLvRequest request = new HeroUpLvRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroUpLv, request);
        }
        /// <summary>
        /// talentGuide is the only field, an int forwarded unchanged.
        /// </summary>
        public static void UpdateTalentGuide(int talentGuide)
        {
            UpdateTalentGuideRequest request = new UpdateTalentGuideRequest()
            {
                talentGuide = talentGuide,
            };
            // Sent under C_UpdateTalentGuide; no local state is updated by this method.
            netWebSocket.Send(CmdConst.C_UpdateTalentGuide, request);
        }
        /// <summary>
        /// 获取英雄背包列表
        /// </summary>
        public static void GetHeroBagList()
        {
            // Bare command. NewGetHeroBagList sends a different command id with no body either.
            netWebSocket.Send(CmdConst.C_GetHeroBagList);
        }
        /// <summary>
        /// 获取世界广播列表
        /// </summary>
        public static void PopoutBroadCastList()
        {
            // No payload; only the C_PopoutBroadCastList command id goes out.
            netWebSocket.Send(CmdConst.C_PopoutBroadCastList);
        }
        /// <summary>
        /// 获取新英雄列表
        /// </summary>
        public static void PushNewHeroInfo()
        {
            // Despite the Push prefix, this is sent from the client like every other method here,
            // as a command id with no body.
            netWebSocket.Send(CmdConst.C_PushNewHeroInfo);
        }
        /// <summary>
        /// 发送聊天消息
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="message"></param>
        public static void SendChatMessage(int type, string id, string message)
        {
            // type is an int, id and message are strings. The message text is not filtered,
            // trimmed or length-checked in this method.
            SendChatMessageRequest request = new SendChatMessageRequest()
            {
                type = type,
                id = id,
                message = message,
            };
            netWebSocket.Send(CmdConst.C_SendChatMessage, request);
        }
        /// <summary>
        /// 获取英雄亲密度信息
        /// </summary>
        public static void PushHeroIntimacyInfo()
        {
            // Bare client send of C_PushHeroIntimacyInfo.
            netWebSocket.Send(CmdConst.C_PushHeroIntimacyInfo);
        }
        /// <summary>
        /// 包含被T出队伍信息
        /// </summary>
        public static void PushTeamOut()
        {
            // Command id only; nothing is passed to identify a team.
            netWebSocket.Send(CmdConst.C_PushTeamOut);
        }
        /// <summary>
        /// 获取觉醒返回信息
        /// </summary>
        public static void PushHeroAwakenInfo()
        {
            // No request object is built; the one-argument Send overload is used.
            netWebSocket.Send(CmdConst.C_PushHeroAwakenInfo);
        }
        /// <summary>
        /// 决斗检查防守者战斗结果
        /// </summary>
        /// <param name="id"></param>
        public static void CheckArenaResult(string id)
        {
            // Only the id string is sent.
            CheckArenaResultRequest request = new CheckArenaResultRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_CheckArenaResult, request);
        }
        /// <summary>
        /// Sends the bare C_MyArenaInfo command; the caller supplies nothing.
        /// </summary>
        public static void MyArenaInfo()
        {
            netWebSocket.Send(CmdConst.C_MyArenaInfo);
        }
        /// <summary>
        /// 战斗记录列表
        /// </summary>
        public static void BattleRecordList()
        {
            // Bare command with no paging fields, unlike GuildMember or GuildList.
            netWebSocket.Send(CmdConst.C_BattleRecordList);
        }
        /// <summary>
        /// 审核加入公会
        /// </summary>
        /// <param name="joinId"></param>
        /// <param name="status"></param>
        public static void JoinGuildReviewed(long joinId, int status)
        {
            // joinId is a long and status an int; the mixed types mean a swapped call fails to
            // compile.
            JoinGuildReviewedRequest request = new JoinGuildReviewedRequest()
            {
                joinId = joinId,
                status = status,
            };
            netWebSocket.Send(CmdConst.C_JoinGuildReviewed, request);
        }
        /// <summary>
        /// 神秘地下城商人战斗结果
        /// </summary>
        /// <param name="index"></param>
        /// <param name="result"></param>
        public static void HitCaveMonsterResult(int index, int result)
        {
            // index and result are both ints. HitMonsterResult has the same two fields under
            // C_HitMonsterResult, so pick the command that matches the screen calling it.
            HitCaveMonsterResultRequest request = new HitCaveMonsterResultRequest()
            {
                index = index,
                result = result,
            };
            netWebSocket.Send(CmdConst.C_HitCaveMonsterResult, request);
        }
        /// <summary>
        /// 购买决斗次数
        /// </summary>
        /// <param name="isAD"></param>
        public static void BuyArenaBattleTimes(int isAD)
        {
            // isAD is an int, not a bool; its value is sent as given.
            BuyArenaBattleTimesRequest request = new BuyArenaBattleTimesRequest()
            {
                isAD = isAD,
            };
            netWebSocket.Send(CmdConst.C_BuyArenaBattleTimes, request);
        }
        /// <summary>
        /// 查看战报
        /// </summary>
        /// <param name="id"></param>
        public static void ShowResult(string id)
        {
            // The id string is the whole body, under C_ShowResult.
            ShowResultRequest request = new ShowResultRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_ShowResult, request);
        }
        /// <summary>
        /// 查看防守信息
        /// </summary>
        /// <param name="id"></param>
        public static void GetDefendPositionInfo(string id)
        {
            // Takes a string id, while GetOccupyPositionInfo takes an int mapId under a different
            // command.
            GetDefendPositionInfoRequest request = new GetDefendPositionInfoRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GetDefendPositionInfo, request);
        }
        /// <summary>
        /// 退出公会
        /// </summary>
        public static void QuitGuild()
        {
            // Bare command; no guild id is sent.
            netWebSocket.Send(CmdConst.C_QuitGuild);
        }
        /// <summary>
        /// 该公会成员列表
        /// </summary>
        /// <param name="guildId"></param>
        /// <param name="index"></param>
        /// <param name="pageSize"></param>
        public static void GuildMember(long guildId, int index, int pageSize)
        {
            // Paging values are sent raw. For example guildId 3, index 0, pageSize 20 go out as
            // those three numbers; no offset is computed here, and a zero or negative pageSize is
            // not rejected.
            GuildMemberRequest request = new GuildMemberRequest()
            {
                guildId = guildId,
                index = index,
                pageSize = pageSize,
            };
            netWebSocket.Send(CmdConst.C_GuildMember, request);
        }
        /// <summary>
        /// 推送充值次卡
        /// </summary>
        public static void PushRechargeCard()
        {
            // Command id only, sent from the client side.
            netWebSocket.Send(CmdConst.C_PushRechargeCard);
        }
        /// <summary>
        /// 创建公会
        /// </summary>
        /// <param name="id"></param>
        /// <param name="iconId"></param>
        /// <param name="name"></param>
        /// <param name="notice"></param>
        public static void CreateGuild(long id, int iconId, string name, string notice)
        {
            // id is a long, iconId an int, and name and notice are strings. UpdateGuild sends the
            // same id, name and notice without iconId.
            CreateGuildRequest request = new CreateGuildRequest()
            {
                id = id,
                iconId = iconId,
                name = name,
                notice = notice,
            };
            netWebSocket.Send(CmdConst.C_CreateGuild, request);
        }
        /// <summary>
        /// 公会列表
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="index"></param>
        /// <param name="pageSize"></param>
        public static void GuildList(string keyword, int index, int pageSize)
        {
            // keyword is assigned as given, so a null or empty string reaches the request; index
            // and pageSize are sent without bounds checks.
            GuildListRequest request = new GuildListRequest()
            {
                keyword = keyword,
                index = index,
                pageSize = pageSize,
            };
            netWebSocket.Send(CmdConst.C_GuildList, request);
        }
        /// <summary>
        /// 客户端发送心跳包
        /// </summary>
        public static void HeartBeat()
        {
            // Bare command. Nothing here schedules repeats, so how often heartbeats go out is
            // decided entirely by the caller.
            netWebSocket.Send(CmdConst.C_HeartBeat);
        }
        /// <summary>
        /// playerId is a long, the only field of the request.
        /// </summary>
        public static void GuildInvite(long playerId)
        {
            GuildInviteRequest request = new GuildInviteRequest()
            {
                playerId = playerId,
            };
            netWebSocket.Send(CmdConst.C_GuildInvite, request);
        }
        /// <summary>
        /// 向服务器主动拉去地下城信息
        /// </summary>
        public static void GetMagicCaveInfo()
        {
            // Bare command; no cave index is sent, unlike ClickCaveGrid.
            netWebSocket.Send(CmdConst.C_GetMagicCaveInfo);
        }
        /// <summary>
        /// 自己的加入公会列表
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageSize"></param>
        public static void JoinGuildList(int index, int pageSize)
        {
            // Only paging fields, index and pageSize; no guild id is included.
            JoinGuildListRequest request = new JoinGuildListRequest()
            {
                index = index,
                pageSize = pageSize,
            };
            netWebSocket.Send(CmdConst.C_JoinGuildList, request);
        }
        /// <summary>
        /// 神秘地下城点击区域
        /// </summary>
        /// <param name="index"></param>
        public static void ClickCaveGrid(int index)
        {
            // The grid index int is the whole request.
            ClickCaveGridRequest request = new ClickCaveGridRequest()
            {
                index = index,
            };
            netWebSocket.Send(CmdConst.C_ClickCaveGrid, request);
        }
        /// <summary>
        /// 竞技场列表
        /// </summary>
        /// <param name="isRefresh"></param>
        /// <param name="isAD"></param>
        public static void ArenaList(int isRefresh, int isAD)
        {
            // isRefresh and isAD are both ints in that order; a swapped call still compiles.
            ArenaListRequest request = new ArenaListRequest()
            {
                isRefresh = isRefresh,
                isAD = isAD,
            };
            netWebSocket.Send(CmdConst.C_ArenaList, request);
        }
        /// <summary>
        /// 加入公会
        /// </summary>
        /// <param name="guildId"></param>
        public static void JoinGuild(long guildId)
        {
            // guildId is a long here, as in GuildMember.
            JoinGuildRequest request = new JoinGuildRequest()
            {
                guildId = guildId,
            };
            netWebSocket.Send(CmdConst.C_JoinGuild, request);
        }
        /// <summary>
        /// 公会建筑物信息
        /// </summary>
        /// <param name="guildId"></param>
        public static void GuildBuilding(int guildId)
        {
            // guildId is declared int here, while JoinGuild and GuildMember take a long, so a
            // caller holding a long id must convert it to call this method.
            GuildBuildingRequest request = new GuildBuildingRequest()
            {
                guildId = guildId,
            };
            netWebSocket.Send(CmdConst.C_GuildBuilding, request);
        }
        /// <summary>
        /// 行会成员自己的邀请列表
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pageSize"></param>
        public static void GuildInviteList(int index, int pageSize)
        {
            // index and pageSize only, forwarded unchanged.
            GuildInviteListRequest request = new GuildInviteListRequest()
            {
                index = index,
                pageSize = pageSize,
            };
            netWebSocket.Send(CmdConst.C_GuildInviteList, request);
        }
        /// <summary>
        /// 处理邀请
        /// </summary>
        /// <param name="inviteId"></param>
        /// <param name="status"></param>
        public static void GuildInviteHandle(long inviteId, int status)
        {
            // inviteId is a long and status an int, the same shape JoinGuildReviewed uses for
            // joinId.
            GuildInviteHandleRequest request = new GuildInviteHandleRequest()
            {
                inviteId = inviteId,
                status = status,
            };
            netWebSocket.Send(CmdConst.C_GuildInviteHandle, request);
        }
        /// <summary>
        /// 装备穿到英雄上
        /// </summary>
        /// <param name="heroUpUid"></param>
        /// <param name="equipBagId"></param>
        public static void WearHeroEquip(string heroUpUid, string equipBagId)
        {
            // heroUpUid, then equipBagId. NewWearEquip takes heroBagId and equipBagId under
            // C_NewWearEquip.
            WearHeroEquipRequest request = new WearHeroEquipRequest()
            {
                heroUpUid = heroUpUid,
                equipBagId = equipBagId,
            };
            netWebSocket.Send(CmdConst.C_WearHeroEquip, request);
        }
        /// <summary>
        /// 替换穿装备
        /// </summary>
        /// <param name="oldEquipBagId"></param>
        /// <param name="newEquipBagId"></param>
        public static void ReplaceHeroEquip(string oldEquipBagId, string newEquipBagId)
        {
            // Both ids are strings, old first, new second; swapped arguments still compile and
            // send the ids reversed.
            ReplaceHeroEquipRequest request = new ReplaceHeroEquipRequest()
            {
                oldEquipBagId = oldEquipBagId,
                newEquipBagId = newEquipBagId,
            };
            netWebSocket.Send(CmdConst.C_ReplaceHeroEquip, request);
        }
        /// <summary>
        /// 进入资源副本
        /// </summary>
        /// <param name="ectypeId"></param>
        /// <param name="roomPassId"></param>
        public static void ChallengeResourceEctype(int ectypeId, int roomPassId)
        {
            // ectypeId and roomPassId are sent together; SweepResourceEctype sends ectypeId alone.
            ChallengeResourceEctypeRequest request = new ChallengeResourceEctypeRequest()
            {
                ectypeId = ectypeId,
                roomPassId = roomPassId,
            };
            netWebSocket.Send(CmdConst.C_ChallengeResourceEctype, request);
        }
        /// <summary>
        /// 装备进阶
        /// </summary>
        /// <param name="equipBagId"></param>
        public static void AdvanceHeroEquip(string equipBagId)
        {
            // Only equipBagId is sent.
            AdvanceHeroEquipRequest request = new AdvanceHeroEquipRequest()
            {
                equipBagId = equipBagId,
            };
            netWebSocket.Send(CmdConst.C_AdvanceHeroEquip, request);
        }
        /// <summary>
        /// 扫荡资源副本
        /// </summary>
        /// <param name="ectypeId"></param>
        public static void SweepResourceEctype(int ectypeId)
        {
            // Single-field request with no room id.
            SweepResourceEctypeRequest request = new SweepResourceEctypeRequest()
            {
                ectypeId = ectypeId,
            };
            netWebSocket.Send(CmdConst.C_SweepResourceEctype, request);
        }
        /// <summary>
        /// 强化
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="type"></param>
        public static void IntensifyHeroEquip(string equipBagId, int type)
        {
            // equipBagId plus an int type; the type value is not range-checked.
            IntensifyHeroEquipRequest request = new IntensifyHeroEquipRequest()
            {
                equipBagId = equipBagId,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_IntensifyHeroEquip, request);
        }
        /// <summary>
        /// 装备附加属性重铸
        /// </summary>
        /// <param name="equipBagId"></param>
        public static void ReplaceEquipAttribute(string equipBagId)
        {
            // equipBagId alone; SophisticationHeroEquip adds the attribute index array under
            // another command.
            ReplaceEquipAttributeRequest request = new ReplaceEquipAttributeRequest()
            {
                equipBagId = equipBagId,
            };
            netWebSocket.Send(CmdConst.C_ReplaceEquipAttribute, request);
        }
        /// <summary>
        /// 装备附加属性洗炼
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="attributeIndexs"></param>
        public static void SophisticationHeroEquip(string equipBagId, int[] attributeIndexs)
        {
            // attributeIndexs is an int array kept under that exact name; a null or empty array is
            // assigned as given.
            SophisticationHeroEquipRequest request = new SophisticationHeroEquipRequest()
            {
                equipBagId = equipBagId,
                attributeIndexs = attributeIndexs,
            };
            netWebSocket.Send(CmdConst.C_SophisticationHeroEquip, request);
        }
        /// <summary>
        /// 鉴定装备
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="type"></param>
        public static void EquipAuthenticate(string equipBagId, int type)
        {
            // equipBagId and type go out together under C_EquipAuthenticate.
            EquipAuthenticateRequest request = new EquipAuthenticateRequest()
            {
                equipBagId = equipBagId,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_EquipAuthenticate, request);
        }

        /// <summary>
        /// job is an int and memberId a long; the type difference makes a swapped call fail to
        /// compile.
        /// </summary>
        public static void JobChange(int job, long memberId)
        {
            JobChangeRequest request = new JobChangeRequest()
            {
                job = job,
                memberId = memberId,
            };
            netWebSocket.Send(CmdConst.C_JobChange, request);
        }
        /// <summary>
        /// 修改公会
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <param name="notice"></param>
        public static void UpdateGuild(long id, string name, string notice)
        {
            // No iconId field, unlike CreateGuild; id, name and notice are copied as passed.
            UpdateGuildRequest request = new UpdateGuildRequest()
            {
                id = id,
                name = name,
                notice = notice,
            };
            netWebSocket.Send(CmdConst.C_UpdateGuild, request);
        }
        /// <summary>
        /// 资源副本信息
        /// </summary>
        public static void GetResourceEctypeInfo()
        {
            // Bare command for C_GetResourceEctypeInfo.
            netWebSocket.Send(CmdConst.C_GetResourceEctypeInfo);
        }
        /// <summary>
        /// 获取装备背包列表
        /// </summary>
        public static void GetEquipBagList()
        {
            // No payload. NewGetEquipBagList is a separate command with no body either.
            netWebSocket.Send(CmdConst.C_GetEquipBagList);
        }
        /// <summary>
        /// 获取英雄装备列表
        /// </summary>
        public static void GetHeroEquipList()
        {
            // Bare command; no hero id is sent.
            netWebSocket.Send(CmdConst.C_GetHeroEquipList);
        }
        /// <summary>
        /// 战斗播放完业务
        /// </summary>
        /// <param name="type"></param>
        public static void FightPlayOver(int type)
        {
            // type is the only field.
            FightPlayOverRequest request = new FightPlayOverRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_FightPlayOver, request);
        }
        /// <summary>
        /// 决斗战斗验证
        /// </summary>
        /// <param name="id"></param>
        public static void PVPFightResult(string id)
        {
            // Only the id string is sent under C_PVPFightResult.
            PVPFightResultRequest request = new PVPFightResultRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_PVPFightResult, request);
        }
        /// <summary>
        /// 押送战斗验证
        /// </summary>
        /// <param name="id"></param>
        public static void EscortFightResult(string id)
        {
            // Same one-string shape as PVPFightResult, told apart only by C_EscortFightResult.
            EscortFightResultRequest request = new EscortFightResultRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_EscortFightResult, request);
        }
        /// <summary>
        /// 怪物攻城战斗结果
        /// </summary>
        /// <param name="id"></param>
        public static void MonsterFightResult(string id)
        {
            // The id string alone, under C_MonsterFightResult.
            MonsterFightResultRequest request = new MonsterFightResultRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_MonsterFightResult, request);
        }
        /// <summary>
        /// Bare client send with no request object.
        /// </summary>
        public static void PushHeroRank()
        {
            netWebSocket.Send(CmdConst.C_PushHeroRank);
        }
        /// <summary>
        /// Command id only; no equipment id is passed despite the name.
        /// </summary>
        public static void PushRemoveEquipBagId()
        {
            netWebSocket.Send(CmdConst.C_PushRemoveEquipBagId);
        }
        /// <summary>
        /// 获取竞技场前三
        /// </summary>
        public static void GetArenaTopList()
        {
            // No arguments; only C_GetArenaTopList is sent. GetArenaTopInfo carries a name.
            netWebSocket.Send(CmdConst.C_GetArenaTopList);
        }
        /// <summary>
        /// 小游戏事件返回
        /// </summary>
        public static void PushMiniGameEvent()
        {
            // Bare command from the client.
            netWebSocket.Send(CmdConst.C_PushMiniGameEvent);
        }
        /// <summary>
        /// 战斗结果验证
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="type"></param>
        /// <param name="isHand"></param>
        public static void FightResult(int sceneId, int type, int isHand)
        {
            // Three ints in the order sceneId, type, isHand. isHand is an int rather than a bool
            // and is sent unchanged.
            FightResultRequest request = new FightResultRequest()
            {
                sceneId = sceneId,
                type = type,
                isHand = isHand,
            };
            // Distinct from Fight, which sends sceneId, type, index and param under C_Fight.
            netWebSocket.Send(CmdConst.C_FightResult, request);
        }
        /// <summary>
        /// 获取回响信息
        /// </summary>
        public static void PushHeroEchoInfo()
        {
            // No payload, only the command id.
            netWebSocket.Send(CmdConst.C_PushHeroEchoInfo);
        }
        /// <summary>
        /// 最高权限膜拜奖励
        /// </summary>
        public static void WorshipReward()
        {
            // Bare command. WorshipThearchy and WorshipAction use their own ids.
            netWebSocket.Send(CmdConst.C_WorshipReward);
        }
        /// <summary>
        /// mapId is the only field, an int.
        /// </summary>
        public static void OccupyFightResult(int mapId)
        {
            OccupyFightResultRequest request = new OccupyFightResultRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_OccupyFightResult, request);
        }
        /// <summary>
        /// 查看防守信息
        /// </summary>
        /// <param name="mapId"></param>
        public static void GetOccupyPositionInfo(int mapId)
        {
            // An int mapId, while GetDefendPositionInfo uses a string id.
            GetOccupyPositionInfoRequest request = new GetOccupyPositionInfoRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_GetOccupyPositionInfo, request);
        }
        /// <summary>
        /// 更换防守队伍
        /// </summary>
        /// <param name="mapId"></param>
        /// <param name="teamIds"></param>
        public static void ChangeDefTeam(int mapId, System.Collections.Generic.List<int> teamIds)
        {
            // Takes System.Collections.Generic.List<int> written out in full; it is the same type
            // as List<int> used elsewhere through the using directive.
            ChangeDefTeamRequest request = new ChangeDefTeamRequest()
            {
                mapId = mapId,
                teamIds = teamIds,
            };
            netWebSocket.Send(CmdConst.C_ChangeDefTeam, request);
        }
        /// <summary>
        /// 推送充值结果
        /// </summary>
        public static void PushRechargeResult()
        {
            // Bare command sent by the client.
            netWebSocket.Send(CmdConst.C_PushRechargeResult);
        }
        /// <summary>
        /// 主动请求
        /// </summary>
        /// <param name="mapId"></param>
        public static void GetMapInfo(int mapId)
        {
            // The mapId int alone; GetAllMapInfo and GetAllMapDetailInfo take no map id.
            GetMapInfoRequest request = new GetMapInfoRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_GetMapInfo, request);
        }
        /// <summary>
        /// 请求目标
        /// </summary>
        /// <param name="name"></param>
        public static void GetArenaTopInfo(string name)
        {
            // name is a string and the request's only field.
            GetArenaTopInfoRequest request = new GetArenaTopInfoRequest()
            {
                name = name,
            };
            netWebSocket.Send(CmdConst.C_GetArenaTopInfo, request);
        }
        /// <summary>
        /// 推送离线奖励可领时间
        /// </summary>
        public static void PushOnlineRewards()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushOnlineRewards);
        }
        /// <summary>
        /// 推送签到状态
        /// </summary>
        public static void PushLoginAwardStatus()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushLoginAwardStatus);
        }
        /// <summary>
        /// 请求押送事件
        /// </summary>
        public static void GetAllMapInfo()
        {
            // No arguments, no request object.
            netWebSocket.Send(CmdConst.C_GetAllMapInfo);
        }
        /// <summary>
        /// Sends only C_PushArenaTopPlayer.
        /// </summary>
        public static void PushArenaTopPlayer()
        {
            netWebSocket.Send(CmdConst.C_PushArenaTopPlayer);
        }
        /// <summary>
        /// 战斗释放技能处理
        /// </summary>
        /// <param name="roleId"></param>
        /// <param name="targetId"></param>
        /// <param name="skillId"></param>
        /// <param name="soul"></param>
        public static void FightRoleAct(int roleId, int targetId, int skillId, int soul)
        {
            // Four ints in the order roleId, targetId, skillId, soul. For example (1, 2, 300, 0)
            // sets roleId 1 and targetId 2; reversing the first two still compiles and sends them
            // swapped.
            FightRoleActRequest request = new FightRoleActRequest()
            {
                roleId = roleId,
                targetId = targetId,
                skillId = skillId,
                soul = soul,
            };
            netWebSocket.Send(CmdConst.C_FightRoleAct, request);
        }
        /// <summary>
        /// 检查所有数据
        /// </summary>
        public static void GetAllMapDetailInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetAllMapDetailInfo);
        }
        /// <summary>
        /// 最高权限膜拜
        /// </summary>
        public static void WorshipThearchy()
        {
            // No payload, unlike WorshipAction, which sends an action int.
            netWebSocket.Send(CmdConst.C_WorshipThearchy);
        }
        /// <summary>
        /// 账号T线
        /// </summary>
        public static void PushLoginOut()
        {
            // Sends only the command id; it does not clear or replace netWebSocket.
            netWebSocket.Send(CmdConst.C_PushLoginOut);
        }
        /// <summary>
        /// 战斗验证
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="type"></param>
        /// <param name="index"></param>
        /// <param name="param"></param>
        public static void Fight(int sceneId, int type, int index, int param)
        {
            // sceneId, type, index and param are all ints and go into FightRequest in that order;
            // FightResult shares sceneId and type but uses another command.
            FightRequest request = new FightRequest()
            {
                sceneId = sceneId,
                type = type,
                index = index,
                param = param,
            };
            netWebSocket.Send(CmdConst.C_Fight, request);
        }
        /// <summary>
        /// Bare command for C_GetOccupyRank.
        /// </summary>
        public static void GetOccupyRank()
        {
            netWebSocket.Send(CmdConst.C_GetOccupyRank);
        }
        /// <summary>
        /// 查看目标装备信息
        /// </summary>
        /// <param name="equipId"></param>
        /// <param name="id"></param>
        /// <param name="playerId"></param>
        public static void GetRankEquipInfo(int equipId, string id, string playerId)
        {
            // equipId is an int, id and playerId are strings. GetRankHeroInfo has the same shape
            // with heroId in place of equipId.
            GetRankEquipInfoRequest request = new GetRankEquipInfoRequest()
            {
                equipId = equipId,
                id = id,
                playerId = playerId,
            };
            netWebSocket.Send(CmdConst.C_GetRankEquipInfo, request);
        }
        /// <summary>
        /// 推送boss刷新剩余时间
        /// </summary>
        public static void PushBossTime()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushBossTime);
        }
        /// <summary>
        /// 押送怪物事件战斗结果
        /// </summary>
        /// <param name="wave"></param>
        public static void FightWave(int wave)
        {
            // The wave int is the only field.
            FightWaveRequest request = new FightWaveRequest()
            {
                wave = wave,
            };
            netWebSocket.Send(CmdConst.C_FightWave, request);
        }
        /// <summary>
        /// 放弃占领
        /// </summary>
        /// <param name="mapId"></param>
        public static void AbandonOccupy(int mapId)
        {
            // mapId alone under C_AbandonOccupy.
            AbandonOccupyRequest request = new AbandonOccupyRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_AbandonOccupy, request);
        }
        /// <summary>
        /// 昨日领奖
        /// </summary>
        public static void YesterdayRank()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_YesterdayRank);
        }
        /// <summary>
        /// 查看占领战报
        /// </summary>
        /// <param name="fightId"></param>
        public static void FindFightReport(int fightId)
        {
            // fightId is an int here, while ShowResult and ShowJourneyBattle take string ids.
            FindFightReportRequest request = new FindFightReportRequest()
            {
                fightId = fightId,
            };
            netWebSocket.Send(CmdConst.C_FindFightReport, request);
        }
        /// <summary>
        /// 请求占领历史
        /// </summary>
        /// <param name="mapId"></param>
        public static void GetOccupyHistory(int mapId)
        {
            // The mapId int alone.
            GetOccupyHistoryRequest request = new GetOccupyHistoryRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_GetOccupyHistory, request);
        }
        /// <summary>
        /// 膜拜表情
        /// </summary>
        /// <param name="action"></param>
        public static void WorshipAction(int action)
        {
            // action is an int, forwarded unchanged.
            WorshipActionRequest request = new WorshipActionRequest()
            {
                action = action,
            };
            netWebSocket.Send(CmdConst.C_WorshipAction, request);
        }
        /// <summary>
        /// 推送聊天消息
        /// </summary>
        public static void PushChatMessage()
        {
            // No body, only the command id.
            netWebSocket.Send(CmdConst.C_PushChatMessage);
        }
        /// <summary>
        /// 推送公会邀请
        /// </summary>
        public static void PushGuildInvite()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushGuildInvite);
        }
        /// <summary>
        /// 领取宝箱
        /// </summary>
        /// <param name="mapId"></param>
        public static void DrawBoxReward(int mapId)
        {
            // Only mapId is sent.
            DrawBoxRewardRequest request = new DrawBoxRewardRequest()
            {
                mapId = mapId,
            };
            netWebSocket.Send(CmdConst.C_DrawBoxReward, request);
        }
        /// <summary>
        /// 推送选任命邀
        /// </summary>
        public static void PushGuildApply()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushGuildApply);
        }
        /// <summary>
        /// 挂机双倍，1.5倍手动领取
        /// </summary>
        public static void HangUpReward()
        {
            // Bare command; HangUpRewardOnline and HangUpRewardOffline carry times, isAD and
            // isSpend.
            netWebSocket.Send(CmdConst.C_HangUpReward);
        }
        /// <summary>
        /// 世界地图消息
        /// </summary>
        /// <param name="id"></param>
        /// <param name="type"></param>
        public static void WorldMapUpdate(int id, int type)
        {
            // id then type, both ints.
            WorldMapUpdateRequest request = new WorldMapUpdateRequest()
            {
                id = id,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_WorldMapUpdate, request);
        }
        /// <summary>
        /// 关卡派遣
        /// </summary>
        /// <param name="sceneId"></param>
        public static void EngagementAward(int sceneId)
        {
            // The sceneId int is the whole body.
            EngagementAwardRequest request = new EngagementAwardRequest()
            {
                sceneId = sceneId,
            };
            netWebSocket.Send(CmdConst.C_EngagementAward, request);
        }
        /// <summary>
        /// 离线挂机时长领取奖励
        /// </summary>
        /// <param name="times"></param>
        /// <param name="isAD"></param>
        /// <param name="isSpend"></param>
        public static void HangUpRewardOffline(int times, int isAD, int isSpend)
        {
            // times, isAD and isSpend are three ints in that order; HangUpRewardOnline has the
            // same fields under C_HangUpRewardOnline, so only the command tells the two apart.
            HangUpRewardOfflineRequest request = new HangUpRewardOfflineRequest()
            {
                times = times,
                isAD = isAD,
                isSpend = isSpend,
            };
            netWebSocket.Send(CmdConst.C_HangUpRewardOffline, request);
        }
        /// <summary>
        /// 领取挂机奖励
        /// </summary>
        /// <param name="times"></param>
        /// <param name="isAD"></param>
        /// <param name="isSpend"></param>
        public static void HangUpRewardOnline(int times, int isAD, int isSpend)
        {
            // Same field set as the offline version; check the command when changing either.
            HangUpRewardOnlineRequest request = new HangUpRewardOnlineRequest()
            {
                times = times,
                isAD = isAD,
                isSpend = isSpend,
            };
            netWebSocket.Send(CmdConst.C_HangUpRewardOnline, request);
        }
        /// <summary>
        /// Bare command, paired by name with ShowRewardOnline.
        /// </summary>
        public static void ShowRewardOffline()
        {
            netWebSocket.Send(CmdConst.C_ShowRewardOffline);
        }
        /// <summary>
        /// 世界boss列表
        /// </summary>
        public static void WorldBossList()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_WorldBossList);
        }
        /// <summary>
        /// 攻击世界boss奖励
        /// </summary>
        /// <param name="quickChallenge"></param>
        /// <param name="result"></param>
        public static void WorldBossReward(int quickChallenge, int result)
        {
            // quickChallenge and result are ints, sent as given.
            WorldBossRewardRequest request = new WorldBossRewardRequest()
            {
                quickChallenge = quickChallenge,
                result = result,
            };
            netWebSocket.Send(CmdConst.C_WorldBossReward, request);
        }
        /// <summary>
        /// Command id only, the counterpart of ShowRewardOffline.
        /// </summary>
        public static void ShowRewardOnline()
        {
            netWebSocket.Send(CmdConst.C_ShowRewardOnline);
        }
        /// <summary>
        /// 获取总奖励数量
        /// </summary>
        public static void PushFightResultAward()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushFightResultAward);
        }
        /// <summary>
        /// 上线回收设置
        /// </summary>
        /// <param name="recoveryLevel1"></param>
        /// <param name="recoveryLevel2"></param>
        /// <param name="recoveryLevel3"></param>
        /// <param name="recoveryLevel4"></param>
        public static void HangUpSetting(int recoveryLevel1, int recoveryLevel2, int recoveryLevel3, int recoveryLevel4)
        {
            // Four ints named recoveryLevel1 to recoveryLevel4 in order; ConfigSetting has five
            // recycle fields under another command.
            HangUpSettingRequest request = new HangUpSettingRequest()
            {
                recoveryLevel1 = recoveryLevel1,
                recoveryLevel2 = recoveryLevel2,
                recoveryLevel3 = recoveryLevel3,
                recoveryLevel4 = recoveryLevel4,
            };
            netWebSocket.Send(CmdConst.C_HangUpSetting, request);
        }
        /// <summary>
        /// 获取远征属性
        /// </summary>
        public static void PushExpeditionAttr()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushExpeditionAttr);
        }
        /// <summary>
        /// 获取商城数据
        /// </summary>
        public static void PushExpeditionShop()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_PushExpeditionShop);
        }
        /// <summary>
        /// 次卡充值
        /// </summary>
        /// <param name="oid"></param>
        /// <param name="type"></param>
        public static void RechargeCard(string oid, int type)
        {
            // oid comes first and type second, the reverse of Recharge, where the int id comes
            // before oid.
            RechargeCardRequest request = new RechargeCardRequest()
            {
                oid = oid,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_RechargeCard, request);
        }
        /// <summary>
        /// 伙牌充值成功验证结果
        /// </summary>
        public static void RechargeResult()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_RechargeResult);
        }
        /// <summary>
        /// 送出订单Id
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="count"></param>
        /// <param name="gearId"></param>
        public static void SendOrderId(int type, int id, int count, int gearId)
        {
            // Four ints: type, id, count, gearId. For example (1, 50, 2, 3) sets count 2 and
            // gearId 3; swapping them still compiles.
            SendOrderIdRequest request = new SendOrderIdRequest()
            {
                type = type,
                id = id,
                count = count,
                gearId = gearId,
            };
            netWebSocket.Send(CmdConst.C_SendOrderId, request);
        }
        /// <summary>
        /// 领取累充奖励
        /// </summary>
        /// <param name="id"></param>
        public static void GetSumRechargeReward(int id)
        {
            // id int as the only field.
            GetSumRechargeRewardRequest request = new GetSumRechargeRewardRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GetSumRechargeReward, request);
        }
        /// <summary>
        /// 领取免费奖励
        /// </summary>
        /// <param name="id"></param>
        public static void GetFreeReward(int id)
        {
            // Single int id under C_GetFreeReward.
            GetFreeRewardRequest request = new GetFreeRewardRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GetFreeReward, request);
        }
        /// <summary>
        /// 购买远征次数
        /// </summary>
        public static void BuyExpeditionDegree()
        {
            // Bare command with no count field.
            netWebSocket.Send(CmdConst.C_BuyExpeditionDegree);
        }
        /// <summary>
        /// 获取祈愿信息
        /// </summary>
        public static void GetPrayInfo()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_GetPrayInfo);
        }
        /// <summary>
        /// 获取积分
        /// </summary>
        public static void PushExpeditionIntegral()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushExpeditionIntegral);
        }
        /// <summary>
        /// 重置远征
        /// </summary>
        public static void ResetExpedition()
        {
            // Bare command; nothing local is reset by this method.
            netWebSocket.Send(CmdConst.C_ResetExpedition);
        }
        /// <summary>
        /// 获取远征结束道具
        /// </summary>
        public static void PushExpeditionItems()
        {
            // No body.
            netWebSocket.Send(CmdConst.C_PushExpeditionItems);
        }
        /// <summary>
        /// 积分宝箱
        /// </summary>
        /// <param name="integral"></param>
        public static void DrawIntegralBox(int integral)
        {
            // integral is the only field.
            DrawIntegralBoxRequest request = new DrawIntegralBoxRequest()
            {
                integral = integral,
            };
            netWebSocket.Send(CmdConst.C_DrawIntegralBox, request);
        }
        /// <summary>
        /// 获取秒杀信息
        /// </summary>
        public static void PushExpeditionSecKill()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushExpeditionSecKill);
        }
        /// <summary>
        /// 激活法宝
        /// </summary>
        /// <param name="index"></param>
        public static void ActivateArtifact(int index)
        {
            // index int alone.
            ActivateArtifactRequest request = new ActivateArtifactRequest()
            {
                index = index,
            };
            netWebSocket.Send(CmdConst.C_ActivateArtifact, request);
        }
        /// <summary>
        /// 抽奖
        /// </summary>
        /// <param name="type"></param>
        public static void DrawPray(int type)
        {
            // type is the only value sent.
            DrawPrayRequest request = new DrawPrayRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_DrawPray, request);
        }
        /// <summary>
        /// 远征法宝信息
        /// </summary>
        public static void PushExpeditionArtifact()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushExpeditionArtifact);
        }
        /// <summary>
        /// 必得大奖
        /// </summary>
        public static void GuideDrawPray()
        {
            // No payload, unlike DrawPray.
            netWebSocket.Send(CmdConst.C_GuideDrawPray);
        }
        /// <summary>
        /// 获取礼包信息
        /// </summary>
        public static void PushExpeditionGiftBag()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushExpeditionGiftBag);
        }
        /// <summary>
        /// 获取段位开放
        /// </summary>
        public static void PushExpeditionTurnSoil()
        {
            // No request object.
            netWebSocket.Send(CmdConst.C_PushExpeditionTurnSoil);
        }
        /// <summary>
        /// 获取导出信息
        /// </summary>
        public static void PushExpeditionExport()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushExpeditionExport);
        }
        /// <summary>
        /// 远征英雄血量
        /// </summary>
        public static void PushExpeditionHeroBlood()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushExpeditionHeroBlood);
        }
        /// <summary>
        /// Name and command both read C_PushJoureyAwardInfo; a search for the word Journey will not
        /// find either.
        /// </summary>
        public static void PushJoureyAwardInfo()
        {
            netWebSocket.Send(CmdConst.C_PushJoureyAwardInfo);
        }
        /// <summary>
        /// 副本怪物击杀排行
        /// </summary>
        public static void PushMonsterRank()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_PushMonsterRank);
        }
        /// <summary>
        /// Bare command.
        /// </summary>
        public static void PushExpeditionNpcBlood()
        {
            netWebSocket.Send(CmdConst.C_PushExpeditionNpcBlood);
        }
        /// <summary>
        /// 自定义模拟背包
        /// </summary>
        /// <param name="equipId"></param>
        /// <param name="quality"></param>
        /// <param name="equipLv"></param>
        /// <param name="equipStar"></param>
        /// <param name="amount"></param>
        public static void GmCustomEquip(int equipId, int quality, int equipLv, int equipStar, int amount)
        {
            // Five ints: equipId, quality, equipLv, equipStar, amount. They are copied in that
            // order with no range checks.
            GmCustomEquipRequest request = new GmCustomEquipRequest()
            {
                equipId = equipId,
                quality = quality,
                equipLv = equipLv,
                equipStar = equipStar,
                amount = amount,
            };
            netWebSocket.Send(CmdConst.C_GmCustomEquip, request);
        }
        /// <summary>
        /// 查看目标英雄信息
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="id"></param>
        /// <param name="playerId"></param>
        public static void GetRankHeroInfo(int heroId, string id, string playerId)
        {
            // Same shape as GetRankEquipInfo with heroId first.
            GetRankHeroInfoRequest request = new GetRankHeroInfoRequest()
            {
                heroId = heroId,
                id = id,
                playerId = playerId,
            };
            netWebSocket.Send(CmdConst.C_GetRankHeroInfo, request);
        }
        /// <summary>
        /// 修改昵称
        /// </summary>
        /// <param name="nickname"></param>
        public static void NicknameSetting(string nickname)
        {
            // nickname is sent as given, with no trimming or length check here.
            NicknameSettingRequest request = new NicknameSettingRequest()
            {
                nickname = nickname,
            };
            netWebSocket.Send(CmdConst.C_NicknameSetting, request);
        }
        /// <summary>
        /// 自定义关卡
        /// </summary>
        /// <param name="id"></param>
        public static void GmCustomJourney(int id)
        {
            // The id int alone.
            GmCustomJourneyRequest request = new GmCustomJourneyRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GmCustomJourney, request);
        }
        /// <summary>
        /// 排行榜领取积分，金币奖励
        /// </summary>
        public static void DrawFightAward()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_DrawFightAward);
        }
        /// <summary>
        /// 修改头像
        /// </summary>
        /// <param name="avatarId"></param>
        public static void AvatarSetting(int avatarId)
        {
            // avatarId is the only field.
            AvatarSettingRequest request = new AvatarSettingRequest()
            {
                avatarId = avatarId,
            };
            netWebSocket.Send(CmdConst.C_AvatarSetting, request);
        }
        /// <summary>
        /// 上线收购设置
        /// </summary>
        /// <param name="recycle1"></param>
        /// <param name="recycle2"></param>
        /// <param name="recycle3"></param>
        /// <param name="recycle4"></param>
        /// <param name="recycle5"></param>
        public static void ConfigSetting(int recycle1, int recycle2, int recycle3, int recycle4, int recycle5)
        {
            // Five ints named recycle1 to recycle5 in order; argument position decides the field,
            // so keep the order when calling.
            ConfigSettingRequest request = new ConfigSettingRequest()
            {
                recycle1 = recycle1,
                recycle2 = recycle2,
                recycle3 = recycle3,
                recycle4 = recycle4,
                recycle5 = recycle5,
            };
            netWebSocket.Send(CmdConst.C_ConfigSetting, request);
        }
        /// <summary>
        /// 自定义模拟英雄
        /// </summary>
        /// <param name="heroId"></param>
        /// <param name="aptitude"></param>
        /// <param name="power"></param>
        /// <param name="spirit"></param>
        /// <param name="physique"></param>
        /// <param name="heroLv"></param>
        /// <param name="awakenLv"></param>
        /// <param name="rebirthLv"></param>
        /// <param name="washLv"></param>
        public static void GmCustomHero(int heroId, int aptitude, int power, int spirit, int physique, int heroLv, int awakenLv, int rebirthLv, int washLv)
        {
            // Nine ints copied in signature order, from heroId through washLv; with so many
            // same-typed parameters, named arguments at the call site keep them from shifting.
            GmCustomHeroRequest request = new GmCustomHeroRequest()
            {
                heroId = heroId,
                aptitude = aptitude,
                power = power,
                spirit = spirit,
                physique = physique,
                heroLv = heroLv,
                awakenLv = awakenLv,
                rebirthLv = rebirthLv,
                washLv = washLv,
            };
            netWebSocket.Send(CmdConst.C_GmCustomHero, request);
        }
        /// <summary>
        /// 设置开关header
        /// </summary>
        /// <param name="music"></param>
        /// <param name="soundEffects"></param>
        public static void GameSetting(int music, int soundEffects)
        {
            // music and soundEffects are ints in that order.
            GameSettingRequest request = new GameSettingRequest()
            {
                music = music,
                soundEffects = soundEffects,
            };
            netWebSocket.Send(CmdConst.C_GameSetting, request);
        }
        /// <summary>
        /// 开启或者关闭系统声音-->GameSettingRequest
        /// </summary>
        public static void GetSettingInfo()
        {
            // Bare command; GameSetting is the sender that carries the two values.
            netWebSocket.Send(CmdConst.C_GetSettingInfo);
        }
        /// <summary>
        /// GM秘境
        /// </summary>
        /// <param name="id"></param>
        public static void GmCustomRuins(int id)
        {
            // id int alone.
            GmCustomRuinsRequest request = new GmCustomRuinsRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GmCustomRuins, request);
        }
        /// <summary>
        /// 自定义模拟远征
        /// </summary>
        /// <param name="highDifficulty"></param>
        /// <param name="storey"></param>
        /// <param name="buyCount"></param>
        /// <param name="residueCount"></param>
        /// <param name="artifactId"></param>
        /// <param name="integral"></param>
        /// <param name="items"></param>
        public static void GmCustomExpedition(int highDifficulty, int storey, int buyCount, int residueCount, int artifactId, int integral, string items)
        {
            // Six ints and one string: items is a single string, not a collection, and it is
            // assigned without splitting or parsing.
            GmCustomExpeditionRequest request = new GmCustomExpeditionRequest()
            {
                highDifficulty = highDifficulty,
                storey = storey,
                buyCount = buyCount,
                residueCount = residueCount,
                artifactId = artifactId,
                integral = integral,
                items = items,
            };
            netWebSocket.Send(CmdConst.C_GmCustomExpedition, request);
        }
        /// <summary>
        /// 金币战场排行
        /// </summary>
        /// <param name="part"></param>
        public static void GetEquipGoldRank(int part)
        {
            // part is the only field.
            GetEquipGoldRankRequest request = new GetEquipGoldRankRequest()
            {
                part = part,
            };
            netWebSocket.Send(CmdConst.C_GetEquipGoldRank, request);
        }
        /// <summary>
        /// 福利信息buff
        /// </summary>
        public static void PushFetterAttribute()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_PushFetterAttribute);
        }
        /// <summary>
        /// 英雄出战排行
        /// </summary>
        /// <param name="heroId"></param>
        public static void GetHeroGoldRank(int heroId)
        {
            // heroId alone.
            GetHeroGoldRankRequest request = new GetHeroGoldRankRequest()
            {
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_GetHeroGoldRank, request);
        }
        /// <summary>
        /// 技能伤害排行
        /// </summary>
        public static void PushExpeditionHarm()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushExpeditionHarm);
        }
        /// <summary>
        /// 获取往期记录
        /// </summary>
        /// <param name="heroId"></param>
        public static void GetPastHighRank(int heroId)
        {
            // heroId alone, like GetHeroGoldRank but under C_GetPastHighRank.
            GetPastHighRankRequest request = new GetPastHighRankRequest()
            {
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_GetPastHighRank, request);
        }
        /// <summary>
        /// 怪物血量
        /// </summary>
        public static void PushMonsterHp()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushMonsterHp);
        }
        /// <summary>
        /// 领取英雄出战奖励
        /// </summary>
        public static void GetHeroAward()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetHeroAward);
        }
        /// <summary>
        /// 玩家排名
        /// </summary>
        public static void PushMonsterSort()
        {
            // No body.
            netWebSocket.Send(CmdConst.C_PushMonsterSort);
        }
        /// <summary>
        /// 领取金币战场奖励
        /// </summary>
        public static void GetGoldFightAward()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_GetGoldFightAward);
        }
        /// <summary>
        /// 金币战场活动信息
        /// </summary>
        public static void PushActivity()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushActivity);
        }
        /// <summary>
        /// 获取击杀红包
        /// </summary>
        public static void PushMonsterRedBag()
        {
            // Bare command. MonsterRadBag, spelled that way, sends a different command id.
            netWebSocket.Send(CmdConst.C_PushMonsterRedBag);
        }
        /// <summary>
        /// 领取地图积分奖励
        /// </summary>
        public static void DrawRankAward()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_DrawRankAward);
        }
        /// <summary>
        /// 更新自己头像
        /// </summary>
        /// <param name="head"></param>
        public static void UpdateRankHead(int[] head)
        {
            // head is an int array assigned as given; a null or empty array is not checked.
            UpdateRankHeadRequest request = new UpdateRankHeadRequest()
            {
                head = head,
            };
            netWebSocket.Send(CmdConst.C_UpdateRankHead, request);
        }
        /// <summary>
        /// 更新装备增幅信息
        /// </summary>
        public static void PushEquipInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushEquipInfo);
        }
        /// <summary>
        /// 押送任务
        /// </summary>
        public static void PushPlayerEscortMission()
        {
            // No request object.
            netWebSocket.Send(CmdConst.C_PushPlayerEscortMission);
        }
        /// <summary>
        /// 更新邮箱属性
        /// </summary>
        public static void PushMailBox()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushMailBox);
        }
        /// <summary>
        /// 领取任务奖励
        /// </summary>
        /// <param name="mid"></param>
        /// <param name="isVip"></param>
        public static void MissionGetReward(int mid, int isVip)
        {
            // mid and isVip are ints; isVip is not a bool and is sent as given.
            MissionGetRewardRequest request = new MissionGetRewardRequest()
            {
                mid = mid,
                isVip = isVip,
            };
            netWebSocket.Send(CmdConst.C_MissionGetReward, request);
        }
        /// <summary>
        /// 七天乐条件
        /// </summary>
        public static void MissionSevenDayList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MissionSevenDayList);
        }
        /// <summary>
        /// 推送每日任务状态
        /// </summary>
        public static void MissionDailyList()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_MissionDailyList);
        }
        /// <summary>
        /// 限时购买
        /// </summary>
        /// <param name="mid"></param>
        /// <param name="type"></param>
        public static void MissionLimitBuy(int mid, int type)
        {
            // mid and type, both ints.
            MissionLimitBuyRequest request = new MissionLimitBuyRequest()
            {
                mid = mid,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_MissionLimitBuy, request);
        }
        /// <summary>
        /// 开箱子
        /// </summary>
        /// <param name="id"></param>
        public static void MissionOpenBox(int id)
        {
            // id int alone.
            MissionOpenBoxRequest request = new MissionOpenBoxRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_MissionOpenBox, request);
        }
        /// <summary>
        /// 推送主程状态
        /// </summary>
        public static void MissionMainList()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_MissionMainList);
        }
        /// <summary>
        /// 获取押送红点计数
        /// </summary>
        public static void EscortOldInfo()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_EscortOldInfo);
        }
        /// <summary>
        /// 领取更多任务奖励
        /// </summary>
        /// <param name="mid"></param>
        public static void MissionGetMoreReward(int mid)
        {
            // mid alone under C_MissionGetMoreReward.
            MissionGetMoreRewardRequest request = new MissionGetMoreRewardRequest()
            {
                mid = mid,
            };
            netWebSocket.Send(CmdConst.C_MissionGetMoreReward, request);
        }
        /// <summary>
        /// 推送背包数量信息
        /// </summary>
        public static void PushPlayerBag()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushPlayerBag);
        }
        /// <summary>
        /// 推送玩家基金状态
        /// </summary>
        public static void PushPlayerFund()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_PushPlayerFund);
        }
        /// <summary>
        /// 推送聚灵英雄
        /// </summary>
        public static void PushGatherHero()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushGatherHero);
        }
        /// <summary>
        /// 押送队伍删除
        /// </summary>
        /// <param name="ids"></param>
        public static void EscortRemove(System.Collections.Generic.List<string> ids)
        {
            // Takes System.Collections.Generic.List<string> written out in full, the same type as
            // List<string> elsewhere.
            EscortRemoveRequest request = new EscortRemoveRequest()
            {
                ids = ids,
            };
            netWebSocket.Send(CmdConst.C_EscortRemove, request);
        }
        /// <summary>
        /// 聚灵队伍坐标
        /// </summary>
        public static void GetPositionInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetPositionInfo);
        }
        /// <summary>
        /// Sends only C_PushCongratulation.
        /// </summary>
        public static void PushCongratulation()
        {
            netWebSocket.Send(CmdConst.C_PushCongratulation);
        }
        /// <summary>
        /// 修改阵容
        /// </summary>
        /// <param name="formationId"></param>
        /// <param name="num"></param>
        /// <param name="itemId"></param>
        public static void FormationUpdate(int formationId, int num, int itemId)
        {
            // formationId, num and itemId are ints in that order.
            FormationUpdateRequest request = new FormationUpdateRequest()
            {
                formationId = formationId,
                num = num,
                itemId = itemId,
            };
            netWebSocket.Send(CmdConst.C_FormationUpdate, request);
        }
        /// <summary>
        /// 推送装备背包信息
        /// </summary>
        public static void PushEquipBagInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushEquipBagInfo);
        }
        /// <summary>
        /// 派遣英雄
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="positionId"></param>
        /// <param name="heroUpUidList"></param>
        public static void UpdatePosition(string uid, int positionId, string[] heroUpUidList)
        {
            // uid is a string, positionId an int and heroUpUidList a string array, each copied as
            // passed.
            UpdatePositionRequest request = new UpdatePositionRequest()
            {
                uid = uid,
                positionId = positionId,
                heroUpUidList = heroUpUidList,
            };
            netWebSocket.Send(CmdConst.C_UpdatePosition, request);
        }
        /// <summary>
        /// 推送英雄背包信息
        /// </summary>
        public static void PushHeroBagInfo()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushHeroBagInfo);
        }
        /// <summary>
        /// 推送goss刷新剩余时间
        /// </summary>
        public static void PushJourneyBossLimit()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_PushJourneyBossLimit);
        }
        /// <summary>
        /// 新阵容列表
        /// </summary>
        public static void FormationList()
        {
            // Bare command; FormationUpdate is the sender that carries formation data.
            netWebSocket.Send(CmdConst.C_FormationList);
        }
        /// <summary>
        /// 推送玩家等级
        /// </summary>
        public static void PushPlayerRoleLv()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushPlayerRoleLv);
        }
        /// <summary>
        /// 请求自动领取事件
        /// </summary>
        /// <param name="camp"></param>
        public static void GetCrusadeInfo(int camp)
        {
            // camp is the only field; GetCrusadeAward and SweepCrusade add layer and times.
            GetCrusadeInfoRequest request = new GetCrusadeInfoRequest()
            {
                camp = camp,
            };
            netWebSocket.Send(CmdConst.C_GetCrusadeInfo, request);
        }
        /// <summary>
        /// 占领玩法
        /// </summary>
        public static void MissionOccupyList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MissionOccupyList);
        }
        /// <summary>
        /// 限时玩法
        /// </summary>
        public static void MissionOnly()
        {
            // No body.
            netWebSocket.Send(CmdConst.C_MissionOnly);
        }
        /// <summary>
        /// 战队玩法
        /// </summary>
        public static void MissionWarMakesList()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_MissionWarMakesList);
        }
        /// <summary>
        /// 领取属性奖章奖励
        /// </summary>
        /// <param name="tableId"></param>
        public static void ChoiceAttribute(int tableId)
        {
            // tableId alone.
            ChoiceAttributeRequest request = new ChoiceAttributeRequest()
            {
                tableId = tableId,
            };
            netWebSocket.Send(CmdConst.C_ChoiceAttribute, request);
        }
        /// <summary>
        /// 查看邮箱邮件
        /// </summary>
        public static void MyMailbox()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MyMailbox);
        }
        /// <summary>
        /// 商店购买
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tableId"></param>
        public static void BuyShopItem(int index, int tableId)
        {
            // index then tableId, both ints.
            BuyShopItemRequest request = new BuyShopItemRequest()
            {
                index = index,
                tableId = tableId,
            };
            netWebSocket.Send(CmdConst.C_BuyShopItem, request);
        }
        /// <summary>
        /// 战队推送排行榜刷新时间
        /// </summary>
        public static void PushRankTime()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushRankTime);
        }
        /// <summary>
        /// 删除邮件
        /// </summary>
        /// <param name="mailId"></param>
        public static void DeleteMail(string mailId)
        {
            // mailId string alone. MyMail and DrawMail send the same single field, so only the
            // command id decides which of the three actions is requested.
            DeleteMailRequest request = new DeleteMailRequest()
            {
                mailId = mailId,
            };
            netWebSocket.Send(CmdConst.C_DeleteMail, request);
        }
        /// <summary>
        /// 商人收赃
        /// </summary>
        /// <param name="index"></param>
        public static void BriberyMonster(int index)
        {
            // index int alone.
            BriberyMonsterRequest request = new BriberyMonsterRequest()
            {
                index = index,
            };
            netWebSocket.Send(CmdConst.C_BriberyMonster, request);
        }
        /// <summary>
        /// 点击邮箱一键领取附件
        /// </summary>
        /// <param name="mailId"></param>
        public static void MyMail(string mailId)
        {
            // Same one-field body as DeleteMail, sent as C_MyMail.
            MyMailRequest request = new MyMailRequest()
            {
                mailId = mailId,
            };
            netWebSocket.Send(CmdConst.C_MyMail, request);
        }
        /// <summary>
        /// 领取邮箱单个附件
        /// </summary>
        /// <param name="mailId"></param>
        public static void DrawMail(string mailId)
        {
            // Same mailId-only body, sent as C_DrawMail.
            DrawMailRequest request = new DrawMailRequest()
            {
                mailId = mailId,
            };
            netWebSocket.Send(CmdConst.C_DrawMail, request);
        }
        /// <summary>
        /// 扫荡洗炼里面物品
        /// </summary>
        /// <param name="camp"></param>
        /// <param name="layer"></param>
        /// <param name="times"></param>
        public static void SweepCrusade(int camp, int layer, int times)
        {
            // camp, layer and times are three ints in that order.
            SweepCrusadeRequest request = new SweepCrusadeRequest()
            {
                camp = camp,
                layer = layer,
                times = times,
            };
            netWebSocket.Send(CmdConst.C_SweepCrusade, request);
        }
        /// <summary>
        /// 任务页面刷新红点提示
        /// </summary>
        public static void PushMissionInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushMissionInfo);
        }
        /// <summary>
        /// 领取洗炼里面通关的奖励
        /// </summary>
        /// <param name="camp"></param>
        /// <param name="layer"></param>
        public static void GetCrusadeAward(int camp, int layer)
        {
            // camp and layer only, with no times field.
            GetCrusadeAwardRequest request = new GetCrusadeAwardRequest()
            {
                camp = camp,
                layer = layer,
            };
            netWebSocket.Send(CmdConst.C_GetCrusadeAward, request);
        }
        /// <summary>
        /// 推送贵族等级
        /// </summary>
        public static void PushPlayerNobilityLv()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushPlayerNobilityLv);
        }
        /// <summary>
        /// 开始副本
        /// </summary>
        /// <param name="difficulty"></param>
        public static void StartExpedition(int difficulty)
        {
            // difficulty is the only field; StartNextExpedition takes none.
            StartExpeditionRequest request = new StartExpeditionRequest()
            {
                difficulty = difficulty,
            };
            netWebSocket.Send(CmdConst.C_StartExpedition, request);
        }
        /// <summary>
        /// 请求获取状态
        /// </summary>
        public static void PushIcon()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushIcon);
        }
        /// <summary>
        /// 主动领取事件
        /// </summary>
        public static void GetExpeditionInfo()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_GetExpeditionInfo);
        }
        /// <summary>
        /// 领取排行榜奖励
        /// </summary>
        public static void PushRankAward()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushRankAward);
        }
        /// <summary>
        /// 下一层
        /// </summary>
        public static void StartNextExpedition()
        {
            // Bare command with no layer or difficulty field.
            netWebSocket.Send(CmdConst.C_StartNextExpedition);
        }
        /// <summary>
        /// 推送战令信息
        /// </summary>
        public static void PushWarWand()
        {
            // No body.
            netWebSocket.Send(CmdConst.C_PushWarWand);
        }
        /// <summary>
        /// 点击地图事件
        /// </summary>
        /// <param name="index"></param>
        public static void ClickGridEvent(int index)
        {
            // index alone under C_ClickGridEvent.
            ClickGridEventRequest request = new ClickGridEventRequest()
            {
                index = index,
            };
            netWebSocket.Send(CmdConst.C_ClickGridEvent, request);
        }
        /// <summary>
        /// 战队排行榜红点提示
        /// </summary>
        public static void PushFightRankRed()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PushFightRankRed);
        }
        /// <summary>
        /// 点击怪物结果
        /// </summary>
        /// <param name="index"></param>
        /// <param name="result"></param>
        public static void HitMonsterResult(int index, int result)
        {
            // Same index and result pair as HitCaveMonsterResult, under C_HitMonsterResult.
            HitMonsterResultRequest request = new HitMonsterResultRequest()
            {
                index = index,
                result = result,
            };
            netWebSocket.Send(CmdConst.C_HitMonsterResult, request);
        }
        /// <summary>
        /// 推送丢失装备
        /// </summary>
        public static void PushEquipLose()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_PushEquipLose);
        }
        /// <summary>
        /// type is the only field, an int.
        /// </summary>
        public static void GetAttributeInfo(int type)
        {
            GetAttributeInfoRequest request = new GetAttributeInfoRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_GetAttributeInfo, request);
        }
        /// <summary>
        /// 推送刷新每日信息
        /// </summary>
        public static void PushEveryDayZero()
        {
            // Bare client send.
            netWebSocket.Send(CmdConst.C_PushEveryDayZero);
        }
        /// <summary>
        /// 查看自己英雄排名
        /// </summary>
        /// <param name="heroIds"></param>
        public static void GetMyHeroRank(List<int> heroIds)
        {
            // heroIds is a List<int> assigned as given; an empty list is not rejected here.
            GetMyHeroRankRequest request = new GetMyHeroRankRequest()
            {
                heroIds = heroIds,
            };
            netWebSocket.Send(CmdConst.C_GetMyHeroRank, request);
        }
        /// <summary>
        /// 拍卖物品信息
        /// </summary>
        /// <param name="id"></param>
        public static void AuctionInfo(string id)
        {
            // id string alone.
            AuctionInfoRequest request = new AuctionInfoRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_AuctionInfo, request);
        }
        /// <summary>
        /// 领取登录奖励
        /// </summary>
        /// <param name="index"></param>
        public static void DrawLoginAward(int index)
        {
            // index int alone.
            DrawLoginAwardRequest request = new DrawLoginAwardRequest()
            {
                index = index,
            };
            netWebSocket.Send(CmdConst.C_DrawLoginAward, request);
        }
        /// <summary>
        /// 下架
        /// </summary>
        /// <param name="id"></param>
        public static void PullOff(string id)
        {
            // id string alone under C_PullOff.
            PullOffRequest request = new PullOffRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_PullOff, request);
        }
        /// <summary>
        /// 拉取在线领取奖励时间
        /// </summary>
        public static void PullOnlineRewardsTime()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PullOnlineRewardsTime);
        }
        /// <summary>
        /// 连接超时
        /// </summary>
        public static void LoseConnectionTip()
        {
            // Uses the same socket field as every other sender; nothing here checks connection
            // state before calling Send.
            netWebSocket.Send(CmdConst.C_LoseConnectionTip);
        }
        /// <summary>
        /// 交易列表
        /// </summary>
        /// <param name="auctionType"></param>
        /// <param name="job"></param>
        /// <param name="camp"></param>
        /// <param name="quality"></param>
        /// <param name="pos"></param>
        /// <param name="authenticateStatus"></param>
        /// <param name="level"></param>
        /// <param name="text"></param>
        public static void PublicAuctionList(int auctionType, int job, int camp, int quality, int pos, int authenticateStatus, int level, string text)
        {
            // Seven ints then one string, copied in signature order from auctionType to text. text
            // is assigned as given, so a null or empty search string passes through.
            PublicAuctionListRequest request = new PublicAuctionListRequest()
            {
                auctionType = auctionType,
                job = job,
                camp = camp,
                quality = quality,
                pos = pos,
                authenticateStatus = authenticateStatus,
                level = level,
                text = text,
            };
            netWebSocket.Send(CmdConst.C_PublicAuctionList, request);
        }
        /// <summary>
        /// 选择指引hero
        /// </summary>
        /// <param name="id"></param>
        public static void ChoiceGuidanceHero(int id)
        {
            // id int alone.
            ChoiceGuidanceHeroRequest request = new ChoiceGuidanceHeroRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_ChoiceGuidanceHero, request);
        }
        /// <summary>
        /// Sends only the command; the socket field keeps its reference afterwards, since nothing
        /// here clears it.
        /// </summary>
        public static void ClientClose()
        {
            netWebSocket.Send(CmdConst.C_ClientClose);
        }
        /// <summary>
        /// 我的免费出售物品
        /// </summary>
        /// <param name="type"></param>
        public static void MyFreeItem(int type)
        {
            // type alone.
            MyFreeItemRequest request = new MyFreeItemRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_MyFreeItem, request);
        }
        /// <summary>
        /// 锁定拍卖物品
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bagIdList"></param>
        public static void BlacksmithLock(int type, List<string> bagIdList)
        {
            // type is an int and bagIdList a List<string>; the list is assigned as given.
            BlacksmithLockRequest request = new BlacksmithLockRequest()
            {
                type = type,
                bagIdList = bagIdList,
            };
            netWebSocket.Send(CmdConst.C_BlacksmithLock, request);
        }
        /// <summary>
        /// 获取引导当做点
        /// </summary>
        /// <param name="mapGuideId"></param>
        /// <param name="mapGuideStepId"></param>
        public static void AcceptMapGuideId(int mapGuideId, int mapGuideStepId)
        {
            // mapGuideId then mapGuideStepId, both ints.
            AcceptMapGuideIdRequest request = new AcceptMapGuideIdRequest()
            {
                mapGuideId = mapGuideId,
                mapGuideStepId = mapGuideStepId,
            };
            netWebSocket.Send(CmdConst.C_AcceptMapGuideId, request);
        }
        /// <summary>
        /// 购买物品
        /// </summary>
        /// <param name="id"></param>
        public static void BuyItem(string id)
        {
            // A single string id, unlike BuyItemInShop, which takes type, itemId, count and id.
            BuyItemRequest request = new BuyItemRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_BuyItem, request);
        }
        /// <summary>
        /// 功能指引
        /// </summary>
        /// <param name="functionGuideList"></param>
        /// <param name="functionGuideStepList"></param>
        public static void GuidanceTwoArray(int[] functionGuideList, int[] functionGuideStepList)
        {
            // Two int arrays; if they are meant to match by index, their lengths are not compared
            // here.
            GuidanceTwoArrayRequest request = new GuidanceTwoArrayRequest()
            {
                functionGuideList = functionGuideList,
                functionGuideStepList = functionGuideStepList,
            };
            netWebSocket.Send(CmdConst.C_GuidanceTwoArray, request);
        }
        /// <summary>
        /// 拍卖列表信息
        /// </summary>
        public static void MyAuctionList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MyAuctionList);
        }
        /// <summary>
        /// 拍卖列表页面数据
        /// </summary>
        public static void BlacksmithInfo()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_BlacksmithInfo);
        }
        /// <summary>
        /// 拉取服务器时间
        /// </summary>
        public static void PullServerTime()
        {
            // Command id only; no local clock is read or set here.
            netWebSocket.Send(CmdConst.C_PullServerTime);
        }
        /// <summary>
        /// 寄售物品
        /// </summary>
        /// <param name="bagId"></param>
        /// <param name="type"></param>
        /// <param name="num"></param>
        /// <param name="price"></param>
        /// <param name="timeType"></param>
        public static void SellItem(string bagId, int type, int num, int price, int timeType)
        {
            // bagId string then four ints: type, num, price, timeType. For example ("b1", 1, 5,
            // 100, 2) sends num 5 and price 100; swapping those two still compiles.
            SellItemRequest request = new SellItemRequest()
            {
                bagId = bagId,
                type = type,
                num = num,
                price = price,
                timeType = timeType,
            };
            netWebSocket.Send(CmdConst.C_SellItem, request);
        }
        /// <summary>
        /// 兑换装备列表
        /// </summary>
        /// <param name="type"></param>
        /// <param name="equipId"></param>
        /// <param name="numType"></param>
        public static void BlacksmithEquip(int type, int equipId, int numType)
        {
            // type, equipId and numType are ints in that order.
            BlacksmithEquipRequest request = new BlacksmithEquipRequest()
            {
                type = type,
                equipId = equipId,
                numType = numType,
            };
            netWebSocket.Send(CmdConst.C_BlacksmithEquip, request);
        }
        /// <summary>
        /// 领取在线奖励
        /// </summary>
        /// <param name="id"></param>
        public static void DrawOnlineRewards(int id)
        {
            // id int alone.
            DrawOnlineRewardsRequest request = new DrawOnlineRewardsRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_DrawOnlineRewards, request);
        }
        /// <summary>
        /// 事件发送
        /// </summary>
        /// <param name="id"></param>
        /// <param name="time"></param>
        /// <param name="status"></param>
        /// <param name="isSuccess"></param>
        public static void EscortRandomEvents(int id, int time, int status, int isSuccess)
        {
            // Four ints in the order id, time, status, isSuccess; isSuccess is an int rather than
            // a bool.
            EscortRandomEventsRequest request = new EscortRandomEventsRequest()
            {
                id = id,
                time = time,
                status = status,
                isSuccess = isSuccess,
            };
            netWebSocket.Send(CmdConst.C_EscortRandomEvents, request);
        }
        /// <summary>
        /// 快速刷新
        /// </summary>
        public static void EscortRefresh()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_EscortRefresh);
        }
        /// <summary>
        /// 获取位置
        /// </summary>
        /// <param name="id"></param>
        public static void EscortGetPosition(string id)
        {
            // id string alone.
            EscortGetPositionRequest request = new EscortGetPositionRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_EscortGetPosition, request);
        }
        /// <summary>
        /// 科技升级
        /// </summary>
        /// <param name="id"></param>
        public static void TechnologyUpgrade(int id)
        {
            // id int alone.
            TechnologyUpgradeRequest request = new TechnologyUpgradeRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_TechnologyUpgrade, request);
        }
        /// <summary>
        /// 获取奖励
        /// </summary>
        /// <param name="type"></param>
        public static void EscortGetReward(int type)
        {
            // type int alone.
            EscortGetRewardRequest request = new EscortGetRewardRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_EscortGetReward, request);
        }
        /// <summary>
        /// 获取科技信息
        /// </summary>
        public static void MyTechnology()
        {
            // Command id only.
            netWebSocket.Send(CmdConst.C_MyTechnology);
        }
        /// <summary>
        /// 重置确认重置
        /// </summary>
        /// <param name="id"></param>
        public static void ResetConfirm(int id)
        {
            // id int alone. ShowReset sends the same body under C_ShowReset.
            ResetConfirmRequest request = new ResetConfirmRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_ResetConfirm, request);
        }
        /// <summary>
        /// 显示重置信息
        /// </summary>
        /// <param name="id"></param>
        public static void ShowReset(int id)
        {
            // Same single id as ResetConfirm; only the command differs.
            ShowResetRequest request = new ShowResetRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_ShowReset, request);
        }
        /// <summary>
        /// 世界押送列表
        /// </summary>
        /// <param name="isRefresh"></param>
        public static void EscortWorldList(int isRefresh)
        {
            // isRefresh int alone. EscortMissionCheck sends the same field under its own command.
            EscortWorldListRequest request = new EscortWorldListRequest()
            {
                isRefresh = isRefresh,
            };
            netWebSocket.Send(CmdConst.C_EscortWorldList, request);
        }
        /// <summary>
        /// 每日押送次数
        /// </summary>
        /// <param name="isRefresh"></param>
        public static void EscortMissionCheck(int isRefresh)
        {
            // Same one-int body as EscortWorldList.
            EscortMissionCheckRequest request = new EscortMissionCheckRequest()
            {
                isRefresh = isRefresh,
            };
            netWebSocket.Send(CmdConst.C_EscortMissionCheck, request);
        }
        /// <summary>
        /// 获取押送信息
        /// </summary>
        public static void EscortWorldInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_EscortWorldInfo);
        }
        /// <summary>
        /// 敌人数据
        /// </summary>
        public static void EscortHaterList()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_EscortHaterList);
        }
        /// <summary>
        /// 设置嘲讽
        /// </summary>
        /// <param name="name"></param>
        public static void EscortSetting(int name)
        {
            // The parameter is called name but is an int, and it is stored as the int field name.
            EscortSettingRequest request = new EscortSettingRequest()
            {
                name = name,
            };
            netWebSocket.Send(CmdConst.C_EscortSetting, request);
        }
        /// <summary>
        /// 获取关卡信息
        /// </summary>
        /// <param name="sectionId"></param>
        /// <param name="minutiaId"></param>
        public static void JourneyGuideList(int sectionId, int minutiaId)
        {
            // sectionId then minutiaId, both ints.
            JourneyGuideListRequest request = new JourneyGuideListRequest()
            {
                sectionId = sectionId,
                minutiaId = minutiaId,
            };
            netWebSocket.Send(CmdConst.C_JourneyGuideList, request);
        }
        /// <summary>
        /// boss重置挑战次数
        /// </summary>
        /// <param name="minutiaId"></param>
        public static void ResetBossLimit(int minutiaId)
        {
            // minutiaId alone.
            ResetBossLimitRequest request = new ResetBossLimitRequest()
            {
                minutiaId = minutiaId,
            };
            netWebSocket.Send(CmdConst.C_ResetBossLimit, request);
        }
        /// <summary>
        /// 领取关卡奖励
        /// </summary>
        /// <param name="minutiaId"></param>
        /// <param name="isVip"></param>
        public static void DrawPassAward(int minutiaId, int isVip)
        {
            // minutiaId and isVip; AllDrawPassAward takes an array of minutiaIds and no isVip
            // field.
            DrawPassAwardRequest request = new DrawPassAwardRequest()
            {
                minutiaId = minutiaId,
                isVip = isVip,
            };
            netWebSocket.Send(CmdConst.C_DrawPassAward, request);
        }
        /// <summary>
        /// 查看战报
        /// </summary>
        /// <param name="id"></param>
        public static void ShowJourneyBattle(string id)
        {
            // id string alone.
            ShowJourneyBattleRequest request = new ShowJourneyBattleRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_ShowJourneyBattle, request);
        }
        /// <summary>
        /// 一键领取关卡奖励
        /// </summary>
        /// <param name="minutiaIds"></param>
        public static void AllDrawPassAward(int[] minutiaIds)
        {
            // minutiaIds is an int array assigned as given; an empty array is not rejected here.
            AllDrawPassAwardRequest request = new AllDrawPassAwardRequest()
            {
                minutiaIds = minutiaIds,
            };
            netWebSocket.Send(CmdConst.C_AllDrawPassAward, request);
        }
        /// <summary>
        /// 获取装备法宝列表
        /// </summary>
        public static void GetArtifactBagList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetArtifactBagList);
        }
        /// <summary>
        /// 秘境挑战
        /// </summary>
        /// <param name="sceneId"></param>
        public static void RuinsFight(int sceneId)
        {
            // sceneId alone. RuinsFightResult adds teamIndex, and RuinsFightOver sends sceneId
            // under a third command.
            RuinsFightRequest request = new RuinsFightRequest()
            {
                sceneId = sceneId,
            };
            netWebSocket.Send(CmdConst.C_RuinsFight, request);
        }
        /// <summary>
        /// 秘境战斗结果
        /// </summary>
        /// <param name="sceneId"></param>
        /// <param name="teamIndex"></param>
        public static void RuinsFightResult(int sceneId, int teamIndex)
        {
            // sceneId then teamIndex, both ints.
            RuinsFightResultRequest request = new RuinsFightResultRequest()
            {
                sceneId = sceneId,
                teamIndex = teamIndex,
            };
            netWebSocket.Send(CmdConst.C_RuinsFightResult, request);
        }
        /// <summary>
        /// 装备法宝
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="bagId"></param>
        public static void WearArtifact(string heroBagId, string bagId)
        {
            // heroBagId then bagId, both strings, so a swap compiles.
            WearArtifactRequest request = new WearArtifactRequest()
            {
                heroBagId = heroBagId,
                bagId = bagId,
            };
            netWebSocket.Send(CmdConst.C_WearArtifact, request);
        }
        /// <summary>
        /// 强化
        /// </summary>
        /// <param name="bagId"></param>
        /// <param name="itemIds"></param>
        /// <param name="bagIds"></param>
        /// <param name="heroBagId"></param>
        public static void IntensifyArtifact(string bagId, int[] itemIds, string[] bagIds, string heroBagId)
        {
            // bagId, an int array itemIds, a string array bagIds and heroBagId. NewIntensifyEquip
            // uses the same itemIds and bagIds pair without heroBagId.
            IntensifyArtifactRequest request = new IntensifyArtifactRequest()
            {
                bagId = bagId,
                itemIds = itemIds,
                bagIds = bagIds,
                heroBagId = heroBagId,
            };
            netWebSocket.Send(CmdConst.C_IntensifyArtifact, request);
        }
        /// <summary>
        /// 秘境属性
        /// </summary>
        public static void GetHeroBagAttr(string id)
        {
            // id string alone.
            GetHeroBagAttrRequest request = new GetHeroBagAttrRequest()
            {
                id = id
            };
            netWebSocket.Send(CmdConst.C_GetHeroBagAttr, request);
        }
        /// <summary>
        /// 获取秘境信息
        /// </summary>
        public static void RuinsInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_RuinsInfo);
        }
        /// <summary>
        /// 收购
        /// </summary>
        /// <param name="bagIds"></param>
        /// <param name="type"></param>
        public static void StartSellAcquire(string[] bagIds, int type)
        {
            // bagIds array then type. ShowSellAcquire sends the same two fields under
            // C_ShowSellAcquire.
            StartSellAcquireRequest request = new StartSellAcquireRequest()
            {
                bagIds = bagIds,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_StartSellAcquire, request);
        }
        /// <summary>
        /// 扫荡
        /// </summary>
        /// <param name="minutiaId"></param>
        /// <param name="count"></param>
        public static void SweepJourney(int minutiaId, int count)
        {
            // minutiaId and count; count is not checked for zero or negative values.
            SweepJourneyRequest request = new SweepJourneyRequest()
            {
                minutiaId = minutiaId,
                count = count,
            };
            netWebSocket.Send(CmdConst.C_SweepJourney, request);
        }
        /// <summary>
        /// 装备法宝锁定
        /// </summary>
        /// <param name="bagId"></param>
        /// <param name="haveLock"></param>
        public static void LockArtifact(string bagId, int haveLock)
        {
            // haveLock is an int rather than a bool, sent as given.
            LockArtifactRequest request = new LockArtifactRequest()
            {
                bagId = bagId,
                haveLock = haveLock,
            };
            netWebSocket.Send(CmdConst.C_LockArtifact, request);
        }
        /// <summary>
        /// 激活伙伴
        /// </summary>
        /// <param name="tableId"></param>
        public static void ActivateHeroFetter(int tableId)
        {
            // tableId alone.
            ActivateHeroFetterRequest request = new ActivateHeroFetterRequest()
            {
                tableId= tableId
            };
            netWebSocket.Send(CmdConst.C_ActivateHeroFetter, request);
        }
        /// <summary>
        /// 获取玩家关卡信息
        /// </summary>
        public static void GetJourneyInfo()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetJourneyInfo);
        }
        /// <summary>
        /// 法宝卸下
        /// </summary>
        /// <param name="heroBagId"></param>
        public static void UnloadArtifact(string heroBagId)
        {
            // heroBagId alone; no artifact bag id is sent.
            UnloadArtifactRequest request = new UnloadArtifactRequest()
            {
                heroBagId = heroBagId
            };
            netWebSocket.Send(CmdConst.C_UnloadArtifact, request);
        }
        /// <summary>
        /// 战令领取奖励
        /// </summary>
        /// <param name="type"></param>
        public static void RecoverWarWand(int type)
        {
            // type alone.
            RecoverWarWandRequest request = new RecoverWarWandRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_RecoverWarWand, request);
        }
        /// <summary>
        /// 秘境战斗完毕
        /// </summary>
        /// <param name="sceneId"></param>
        public static void RuinsFightOver(int sceneId)
        {
            // sceneId alone under C_RuinsFightOver.
            RuinsFightOverRequest request = new RuinsFightOverRequest()
            {
                sceneId = sceneId,
            };
            netWebSocket.Send(CmdConst.C_RuinsFightOver, request);
        }
        /// <summary>
        /// 出售确认
        /// </summary>
        /// <param name="bagIds"></param>
        /// <param name="type"></param>
        public static void ShowSellAcquire(string[] bagIds, int type)
        {
            // Same bagIds and type body as StartSellAcquire.
            ShowSellAcquireRequest request = new ShowSellAcquireRequest()
            {
                bagIds = bagIds,
                type = type,
            };
            netWebSocket.Send(CmdConst.C_ShowSellAcquire, request);
        }
        /// <summary>
        /// 添加埋点日志
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="param1"></param>
        /// <param name="value1"></param>
        /// <param name="param2"></param>
        /// <param name="value2"></param>
        /// <param name="param3"></param>
        /// <param name="value3"></param>
        public static void AddDotLog(string eventId, string param1, int value1, string param2, int value2, string param3, string value3)
        {
            // Seven fields in signature order: string eventId, then param1 with int value1, param2
            // with int value2, and param3 with a string value3, each copied without formatting.
            AddDotLogRequest request = new AddDotLogRequest()
            {
                eventId = eventId,
                param1 = param1,
                value1 = value1,
                param2 = param2,
                value2 = value2,
                param3 = param3,
                value3 = value3,
            };
            netWebSocket.Send(CmdConst.C_AddDotLog, request);
        }
        /// <summary>
        /// 挑战关卡
        /// </summary>
        /// <param name="sectionId"></param>
        /// <param name="minutiaId"></param>
        /// <param name="result"></param>
        public static void ChallengeJourney(int sectionId, int minutiaId, int result)
        {
            // sectionId, minutiaId and result are ints in that order.
            ChallengeJourneyRequest request = new ChallengeJourneyRequest()
            {
                sectionId = sectionId,
                minutiaId = minutiaId,
                result = result,
            };
            netWebSocket.Send(CmdConst.C_ChallengeJourney, request);
        }
        /// <summary>
        /// 亲密度处理
        /// </summary>
        /// <param name="id"></param>
        /// <param name="amount"></param>
        public static void NewAddIntimacy(string id, int amount)
        {
            // id string and amount int; the amount is not range-checked.
            NewAddIntimacyRequest request = new NewAddIntimacyRequest()
            {
                id = id,
                amount = amount,
            };
            netWebSocket.Send(CmdConst.C_NewAddIntimacy, request);
        }
        /// <summary>
        /// 获取教学指引列表
        /// </summary>
        public static void GetGuideList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_GetGuideList);
        }
        /// <summary>
        /// 英雄合成
        /// </summary>
        /// <param name="id"></param>
        public static void NewHeroSynthesis(int id)
        {
            // Takes an int id, while HeroSynthesis takes a string id and a count under another
            // command.
            NewHeroSynthesisRequest request = new NewHeroSynthesisRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_NewHeroSynthesis, request);
        }
        /// <summary>
        /// 记录指引状态
        /// </summary>
        /// <param name="type"></param>
        /// <param name="id"></param>
        /// <param name="num"></param>
        public static void LogGuide(int type, int id, int num)
        {
            // type, id and num are ints in that order. UpdateGuide sends only id and num.
            LogGuideRequest request = new LogGuideRequest()
            {
                type = type,
                id = id,
                num = num,
            };
            netWebSocket.Send(CmdConst.C_LogGuide, request);
        }
        /// <summary>
        /// 转换具体属性
        /// </summary>
        /// <param name="bagIds"></param>
        public static void ShowReforge(List<string> bagIds)
        {
            // bagIds is a List<string>. ShowResolve and ResolveConfirm take a single string under
            // the same field name instead.
            ShowReforgeRequest request = new ShowReforgeRequest()
            {
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_ShowReforge, request);
        }
        /// <summary>
        /// 更新指引
        /// </summary>
        /// <param name="id"></param>
        /// <param name="num"></param>
        public static void UpdateGuide(int id, int num)
        {
            // id then num, both ints.
            UpdateGuideRequest request = new UpdateGuideRequest()
            {
                id = id,
                num = num,
            };
            netWebSocket.Send(CmdConst.C_UpdateGuide, request);
        }
        /// <summary>
        /// 展示出售获得界面
        /// </summary>
        /// <param name="bagIds"></param>
        public static void ShowResolve(string bagIds)
        {
            // bagIds is one string here; this method does not split or join it.
            ShowResolveRequest request = new ShowResolveRequest()
            {
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_ShowResolve, request);
        }
        /// <summary>
        /// 重铸
        /// </summary>
        /// <param name="bagIds"></param>
        public static void ReforgeConfirm(List<string> bagIds)
        {
            // List<string> body matching ShowReforge, sent as C_ReforgeConfirm.
            ReforgeConfirmRequest request = new ReforgeConfirmRequest()
            {
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_ReforgeConfirm, request);
        }
        /// <summary>
        /// 出售装备
        /// </summary>
        /// <param name="bagIds"></param>
        public static void ResolveConfirm(string bagIds)
        {
            // Single-string bagIds like ShowResolve, sent as C_ResolveConfirm.
            ResolveConfirmRequest request = new ResolveConfirmRequest()
            {
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_ResolveConfirm, request);
        }
        /// <summary>
        /// 英雄已拥有聚灵列表数据
        /// </summary>
        public static void NewGetHeroGatherList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_NewGetHeroGatherList);
        }
        /// <summary>
        /// 新格式英雄列表信息
        /// </summary>
        public static void NewGetHeroBagList()
        {
            // No payload; separate from GetHeroBagList.
            netWebSocket.Send(CmdConst.C_NewGetHeroBagList);
        }
        /// <summary>
        /// 技能强化
        /// </summary>
        /// <param name="id"></param>
        /// <param name="skillId"></param>
        public static void NewHeroSkillIntensify(string id, int skillId)
        {
            // id string and skillId int.
            NewHeroSkillIntensifyRequest request = new NewHeroSkillIntensifyRequest()
            {
                id = id,
                skillId = skillId,
            };
            netWebSocket.Send(CmdConst.C_NewHeroSkillIntensify, request);
        }
        /// <summary>
        /// 登录请求
        /// </summary>
        /// <param name="type"></param>
        /// <param name="areaId"></param>
        /// <param name="serverId"></param>
        /// <param name="userId"></param>
        /// <param name="userName"></param>
        /// <param name="token"></param>
        /// <param name="userKey"></param>
        /// <param name="age"></param>
        /// <param name="deviceId"></param>
        /// <param name="deviceType"></param>
        /// <param name="phoneModel"></param>
        /// <param name="phoneSystem"></param>
        /// <param name="channel"></param>
        /// <param name="clientVersion"></param>
        /// <param name="timestemp"></param>
        public static void Login(int type, int areaId, int serverId, string userId, string userName, string token, string userKey, int age, string deviceId, string deviceType, string phoneModel, string phoneSystem, string channel, string clientVersion, long timestemp)
        {
            // Copies all fifteen arguments field by field in signature order, ending with the long
            // timestemp (the field keeps that spelling). userId, token and userKey are strings
            // placed next to each other, so positional calls can swap them without a compile
            // error.
            LoginRequest request = new LoginRequest()
            {
                type = type,
                areaId = areaId,
                serverId = serverId,
                userId = userId,
                userName = userName,
                token = token,
                userKey = userKey,
                age = age,
                deviceId = deviceId,
                deviceType = deviceType,
                phoneModel = phoneModel,
                phoneSystem = phoneSystem,
                channel = channel,
                clientVersion = clientVersion,
                timestemp = timestemp
            };
            // The login goes out over the same shared socket, so SetNetWebSocket must have run
            // before it, as for every sender.
            netWebSocket.Send(CmdConst.C_Login, request);
        }
        /// <summary>
        /// 英雄抽卡
        /// </summary>
        /// <param name="heroId"></param>
        public static void NewDrawHeroGather(int heroId)
        {
            // heroId alone under C_NewDrawHeroGather. DrawGatherHero sends the same field under
            // its own command.
            NewDrawHeroGatherRequest request = new NewDrawHeroGatherRequest()
            {
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_NewDrawHeroGather, request);
        }
        /// <summary>
        /// GetJourneyHeroAndEquipInfoRequest   获取英雄装备信息
        /// </summary>
        /// <param name="id"></param>
        public static void GetJourneyHeroAndEquipInfo(string id)
        {
            // id string alone.
            GetJourneyHeroAndEquipInfoRequest request = new GetJourneyHeroAndEquipInfoRequest()
            {
                id = id
            };
            netWebSocket.Send(CmdConst.C_GetJourneyHeroAndEquipInfo, request);
        }
        /// <summary>
        /// 英雄升级
        /// </summary>
        /// <param name="id"></param>
        /// <param name="items"></param>
        public static void NewHeroLevelUp(string id, int[] items, int[] itemCounts)
        {
            // items and itemCounts are two int arrays; if they are meant to pair by index, nothing
            // here compares their lengths.
            NewHeroLevelUpRequest request = new NewHeroLevelUpRequest()
            {
                id = id,
                items = items,
                itemCounts = itemCounts,
            };
            netWebSocket.Send(CmdConst.C_NewHeroLevelUp, request);
        }
        /// <summary>
        /// 指引
        /// </summary>
        /// <param name="step"></param>
        /// <param name="handleId"></param>
        public static void GuidanceStep(int step, int handleId)
        {
            // step then handleId, both ints.
            GuidanceStepRequest request = new GuidanceStepRequest()
            {
                step = step,
                handleId = handleId,
            };
            netWebSocket.Send(CmdConst.C_GuidanceStep, request);
        }
        /// <summary>
        /// 英雄加点
        /// </summary>
        /// <param name="id"></param>
        /// <param name="talentId"></param>
        public static void NewHeroTalentActivate(string id, int talentId)
        {
            // id string and talentId int.
            NewHeroTalentActivateRequest request = new NewHeroTalentActivateRequest()
            {
                id = id,
                talentId = talentId,
            };
            netWebSocket.Send(CmdConst.C_NewHeroTalentActivate, request);
        }
        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pwd"></param>
        /// <param name="rePwd"></param>
        public static void Register(string name, string pwd, string rePwd)
        {
            // pwd and rePwd are both copied as given; this method does not compare them or check
            // that either is empty.
            RegisterRequest request = new RegisterRequest()
            {
                name = name,
                pwd = pwd,
                rePwd = rePwd,
            };
            netWebSocket.Send(CmdConst.C_Register, request);
        }
        /// <summary>
        /// 英雄觉醒
        /// </summary>
        /// <param name="id"></param>
        public static void NewHeroAwaken(string id)
        {
            // id string alone.
            NewHeroAwakenRequest request = new NewHeroAwakenRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_NewHeroAwaken, request);
        }
        /// <summary>
        /// 多指引
        /// </summary>
        /// <param name="id"></param>
        public static void GuidanceArray(int[] id)
        {
            // id is an int array here despite its singular name.
            GuidanceArrayRequest request = new GuidanceArrayRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GuidanceArray, request);
        }
        /// <summary>
        /// 获取英雄技能树列表
        /// </summary>
        /// <param name="heroUpId"></param>
        public static void HeroTalentTree(string heroUpId)
        {
            // heroUpId string alone.
            HeroTalentTreeRequest request = new HeroTalentTreeRequest()
            {
                heroUpId = heroUpId,
            };
            netWebSocket.Send(CmdConst.C_HeroTalentTree, request);
        }
        /// <summary>
        /// 英雄升星
        /// </summary>
        /// <param name="id"></param>
        /// <param name="items"></param>
        public static void NewHeroStarUp(string id, int[] items)
        {
            // id string and an int array of items, with no counts array unlike NewHeroLevelUp.
            NewHeroStarUpRequest request = new NewHeroStarUpRequest()
            {
                id = id,
                items = items,
            };
            netWebSocket.Send(CmdConst.C_NewHeroStarUp, request);
        }
        /// <summary>
        /// 技能树操作
        /// </summary>
        /// <param name="type"></param>
        /// <param name="heroUpId"></param>
        /// <param name="talentId"></param>
        public static void HeroTalentAction(int type, string heroUpId, int talentId)
        {
            // type int, heroUpId string and talentId int, in that order.
            HeroTalentActionRequest request = new HeroTalentActionRequest()
            {
                type = type,
                heroUpId = heroUpId,
                talentId = talentId,
            };
            netWebSocket.Send(CmdConst.C_HeroTalentAction, request);
        }
        /// <summary>
        /// 开箱子获取装备
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="bagItemId"></param>
        /// <param name="itemId"></param>
        public static void NewOpenBoxEquip(int amount, int bagItemId, int itemId)
        {
            // amount comes first here, then bagItemId and itemId, unlike OpenBoxEquip, OpenBoxHero
            // and OpenBox, which start with boxItemId.
            NewOpenBoxEquipRequest request = new NewOpenBoxEquipRequest()
            {
                amount = amount,
                bagItemId = bagItemId,
                itemId = itemId,
            };
            netWebSocket.Send(CmdConst.C_NewOpenBoxEquip, request);
        }
        /// <summary>
        /// 英雄一键强化
        /// </summary>
        /// <param name="heroBagId"></param>
        public static void NewFastIntensifyEquip(string heroBagId)
        {
            // heroBagId alone.
            NewFastIntensifyEquipRequest request = new NewFastIntensifyEquipRequest()
            {
                heroBagId = heroBagId,
            };
            netWebSocket.Send(CmdConst.C_NewFastIntensifyEquip, request);
        }
        /// <summary>
        /// 数据刷新
        /// </summary>
        public static void PlayerRefreshTime()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_PlayerRefreshTime);
        }
        /// <summary>
        /// 新  保存装备账号
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="equipBagIdList"></param>
        public static void NewSaveEquipFitter(string heroBagId, List<string> equipBagIdList)
        {
            // heroBagId string and equipBagIdList as a List<string>.
            NewSaveEquipFitterRequest request = new NewSaveEquipFitterRequest()
            {
                heroBagId = heroBagId,
                equipBagIdList = equipBagIdList,
            };
            netWebSocket.Send(CmdConst.C_NewSaveEquipFitter, request);
        }
        /// <summary>
        /// 获取模拟总战力
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="equipBagIds"></param>
        public static void NewGetWarPowerByEquip(string heroBagId, List<string> equipBagIds)
        {
            // Same shape as NewSaveEquipFitter, with the list named equipBagIds, under
            // C_NewGetWarPowerByEquip.
            NewGetWarPowerByEquipRequest request = new NewGetWarPowerByEquipRequest()
            {
                heroBagId = heroBagId,
                equipBagIds = equipBagIds,
            };
            netWebSocket.Send(CmdConst.C_NewGetWarPowerByEquip, request);
        }
        /// <summary>
        /// 穿装备
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="equipBagId"></param>
        public static void NewWearEquip(string heroBagId, string equipBagId)
        {
            // heroBagId then equipBagId, both strings.
            NewWearEquipRequest request = new NewWearEquipRequest()
            {
                heroBagId = heroBagId,
                equipBagId = equipBagId,
            };
            netWebSocket.Send(CmdConst.C_NewWearEquip, request);
        }
        /// <summary>
        /// 聚灵英雄
        /// </summary>
        /// <param name="heroId"></param>
        public static void DrawGatherHero(int heroId)
        {
            // heroId alone.
            DrawGatherHeroRequest request = new DrawGatherHeroRequest()
            {
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_DrawGatherHero, request);
        }
        /// <summary>
        /// 新的获取装备列表信息
        /// </summary>
        public static void NewGetEquipBagList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_NewGetEquipBagList);
        }
        /// <summary>
        /// 卸下装备
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="equipBagId"></param>
        public static void NewDisboardEquip(string heroBagId, string equipBagId)
        {
            // heroBagId and equipBagId, the same pair NewWearEquip sends.
            NewDisboardEquipRequest request = new NewDisboardEquipRequest()
            {
                heroBagId = heroBagId,
                equipBagId = equipBagId,
            };
            netWebSocket.Send(CmdConst.C_NewDisboardEquip, request);
        }
        /// <summary>
        /// 英雄给回响用
        /// </summary>
        /// <param name="id"></param>
        /// <param name="heroId"></param>
        /// <param name="slotId"></param>
        public static void HeroEchoLink(string id, string heroId, string slotId)
        {
            // Three strings: id, heroId, slotId. All share a type, so only their order places
            // them.
            HeroEchoLinkRequest request = new HeroEchoLinkRequest()
            {
                id = id,
                heroId = heroId,
                slotId = slotId,
            };
            netWebSocket.Send(CmdConst.C_HeroEchoLink, request);
        }
        /// <summary>
        /// 商店列表请求
        /// </summary>
        /// <param name="type"></param>
        public static void ShopList(int type)
        {
            // type alone.
            ShopListRequest request = new ShopListRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_ShopList, request);
        }
        /// <summary>
        /// 新的一键穿脱
        /// </summary>
        /// <param name="heroBagId"></param>
        /// <param name="bagIdArray"></param>
        public static void NewFastWearEquip(string heroBagId, string[] bagIdArray)
        {
            // heroBagId and a string array, bagIdArray; FastWearEquip sends a heroUpUid with the
            // same array field.
            NewFastWearEquipRequest request = new NewFastWearEquipRequest()
            {
                heroBagId = heroBagId,
                bagIdArray = bagIdArray,
            };
            netWebSocket.Send(CmdConst.C_NewFastWearEquip, request);
        }
        /// <summary>
        /// 获取回响列表
        /// </summary>
        public static void HeroEchoList()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_HeroEchoList);
        }
        /// <summary>
        /// 新的强化
        /// </summary>
        /// <param name="equipBagId"></param>
        /// <param name="itemIds"></param>
        /// <param name="bagIds"></param>
        public static void NewIntensifyEquip(string equipBagId, int[] itemIds, string[] bagIds)
        {
            // equipBagId with an int array itemIds and a string array bagIds.
            NewIntensifyEquipRequest request = new NewIntensifyEquipRequest()
            {
                equipBagId = equipBagId,
                itemIds = itemIds,
                bagIds = bagIds,
            };
            netWebSocket.Send(CmdConst.C_NewIntensifyEquip, request);
        }
        /// <summary>
        /// 新的购买回响位
        /// </summary>
        public static void HeroEchoBuySlot()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_HeroEchoBuySlot);
        }
        /// <summary>
        /// 商店购买
        /// </summary>
        /// <param name="type"></param>
        /// <param name="itemId"></param>
        /// <param name="count"></param>
        /// <param name="id"></param>
        public static void BuyItemInShop(int type, int itemId, int count, string id)
        {
            // type, itemId and count are ints, then id as a string.
            BuyItemInShopRequest request = new BuyItemInShopRequest()
            {
                type = type,
                itemId = itemId,
                count = count,
                id = id,
            };
            netWebSocket.Send(CmdConst.C_BuyItemInShop, request);
        }
        /// <summary>
        /// 新的一键脱装
        /// </summary>
        /// <param name="heroBagId"></param>
        public static void NewFastDisboardEquip(string heroBagId)
        {
            // heroBagId alone.
            NewFastDisboardEquipRequest request = new NewFastDisboardEquipRequest()
            {
                heroBagId = heroBagId,
            };
            netWebSocket.Send(CmdConst.C_NewFastDisboardEquip, request);
        }
        /// <summary>
        /// id and heroId are both strings, so a swap compiles.
        /// </summary>
        public static void HeroEchoBreak(string id, string heroId)
        {
            HeroEchoBreakRequest request = new HeroEchoBreakRequest()
            {
                id = id,
                heroId = heroId,
            };
            netWebSocket.Send(CmdConst.C_HeroEchoBreak, request);
        }
        /// <summary>
        /// 商店刷新
        /// </summary>
        /// <param name="type"></param>
        /// <param name="refreshType"></param>
        public static void RefreshShopList(int type, int refreshType)
        {
            // type then refreshType, both ints.
            RefreshShopListRequest request = new RefreshShopListRequest()
            {
                type = type,
                refreshType = refreshType,
            };
            netWebSocket.Send(CmdConst.C_RefreshShopList, request);
        }
        /// <summary>
        /// 使用招募令打开英雄随机盒子
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="num"></param>
        public static void EmployHeroRandomBox(int itemId, int num)
        {
            // itemId then num.
            EmployHeroRandomBoxRequest request = new EmployHeroRandomBoxRequest()
            {
                itemId = itemId,
                num = num,
            };
            netWebSocket.Send(CmdConst.C_EmployHeroRandomBox, request);
        }
        /// <summary>
        /// 金币战场奖励领取
        /// </summary>
        /// <param name="type"></param>
        public static void MonsterGetReward(int type)
        {
            // type alone.
            MonsterGetRewardRequest request = new MonsterGetRewardRequest()
            {
                type = type,
            };
            netWebSocket.Send(CmdConst.C_MonsterGetReward, request);
        }
        /// <summary>
        /// 使用招募令打开英雄自选礼包
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="heroId"></param>
        /// <param name="num"></param>
        public static void EmployHeroChoiceBox(int itemId, int heroId, int num)
        {
            // itemId, heroId and num are ints in that order; EmployHeroRandomBox has no heroId.
            EmployHeroChoiceBoxRequest request = new EmployHeroChoiceBoxRequest()
            {
                itemId = itemId,
                heroId = heroId,
                num = num,
            };
            netWebSocket.Send(CmdConst.C_EmployHeroChoiceBox, request);
        }
        /// <summary>
        /// 英雄战斗力
        /// </summary>
        /// <param name="id"></param>
        public static void GetHeroFightAttribute(string id)
        {
            // id string alone; GetHeroNextAttribute has the same body under another command.
            GetHeroFightAttributeRequest request = new GetHeroFightAttributeRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GetHeroFightAttribute, request);
        }
        /// <summary>
        /// 获取击杀红包信息
        /// </summary>
        public static void MonsterRadBag()
        {
            // Bare command, separate from PushMonsterRedBag.
            netWebSocket.Send(CmdConst.C_MonsterRadBag);
        }
        /// <summary>
        /// 打开英雄礼包
        /// </summary>
        /// <param name="boxItemId"></param>
        /// <param name="amount"></param>
        /// <param name="itemId"></param>
        public static void OpenBoxHero(int boxItemId, int amount, int itemId)
        {
            // boxItemId, amount and itemId, the same order as OpenBoxEquip.
            OpenBoxHeroRequest request = new OpenBoxHeroRequest()
            {
                boxItemId = boxItemId,
                amount = amount,
                itemId = itemId,
            };
            netWebSocket.Send(CmdConst.C_OpenBoxHero, request);
        }
        /// <summary>
        /// 获取击杀记录
        /// </summary>
        public static void MonsterKillList()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_MonsterKillList);
        }
        /// <summary>
        /// 使用宝箱
        /// </summary>
        /// <param name="boxItemId"></param>
        /// <param name="amount"></param>
        /// <param name="itemId"></param>
        public static void OpenBox(int boxItemId, int amount, int itemId)
        {
            // Same three ints in the same order as OpenBoxHero, under C_OpenBox.
            OpenBoxRequest request = new OpenBoxRequest()
            {
                boxItemId = boxItemId,
                amount = amount,
                itemId = itemId,
            };
            netWebSocket.Send(CmdConst.C_OpenBox, request);
        }
        /// <summary>
        /// Sends only C_MonsterDamageList.
        /// </summary>
        public static void MonsterDamageList()
        {
            netWebSocket.Send(CmdConst.C_MonsterDamageList);
        }
        /// <summary>
        /// 结束挖矿
        /// </summary>
        public static void MonsterEnd()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MonsterEnd);
        }
        /// <summary>
        /// 下一阶战斗力
        /// </summary>
        /// <param name="id"></param>
        public static void GetHeroNextAttribute(string id)
        {
            // id string alone under C_GetHeroNextAttribute.
            GetHeroNextAttributeRequest request = new GetHeroNextAttributeRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_GetHeroNextAttribute, request);
        }
        /// <summary>
        /// 扩展格子数量
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bagType"></param>
        /// <param name="addNum"></param>
        public static void AddBagGridNum(int type, int bagType, int addNum)
        {
            // type, bagType and addNum are ints; addNum is not checked for zero or negative
            // values.
            AddBagGridNumRequest request = new AddBagGridNumRequest()
            {
                type = type,
                bagType = bagType,
                addNum = addNum,
            };
            netWebSocket.Send(CmdConst.C_AddBagGridNum, request);
        }
        /// <summary>
        /// 英雄合成
        /// </summary>
        /// <param name="id"></param>
        /// <param name="count"></param>
        public static void HeroSynthesis(string id, int count)
        {
            // id string with an int count; the count is not range-checked.
            HeroSynthesisRequest request = new HeroSynthesisRequest()
            {
                id = id,
                count = count,
            };
            netWebSocket.Send(CmdConst.C_HeroSynthesis, request);
        }
        /// <summary>
        /// 矿区坐标请求
        /// </summary>
        public static void MonsterGetPosition()
        {
            // Bare command.
            netWebSocket.Send(CmdConst.C_MonsterGetPosition);
        }
        /// <summary>
        /// 物品背包列表
        /// </summary>
        public static void GetBagItemList()
        {
            // No payload.
            netWebSocket.Send(CmdConst.C_GetBagItemList);
        }
        /// <summary>
        /// 出售单个
        /// </summary>
        /// <param name="id"></param>
        public static void HeroFragmentBreakDown(string id)
        {
            // id string alone.
            HeroFragmentBreakDownRequest request = new HeroFragmentBreakDownRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroFragmentBreakDown, request);
        }
        /// <summary>
        /// 开始活动
        /// </summary>
        /// <param name="spendMoneySetting"></param>
        public static void MonsterRefresh(int spendMoneySetting)
        {
            // spendMoneySetting is the only field.
            MonsterRefreshRequest request = new MonsterRefreshRequest()
            {
                spendMoneySetting = spendMoneySetting,
            };
            netWebSocket.Send(CmdConst.C_MonsterRefresh, request);
        }
        /// <summary>
        /// 锁定装备
        /// </summary>
        /// <param name="type"></param>
        /// <param name="bagId"></param>
        public static void BagEquipLock(int type, string bagId)
        {
            // type comes before bagId; BagItemRecycle puts bagType before bagId in the same way.
            BagEquipLockRequest request = new BagEquipLockRequest()
            {
                type = type,
                bagId = bagId,
            };
            netWebSocket.Send(CmdConst.C_BagEquipLock, request);
        }
        /// <summary>
        /// 批量获取出售信息
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="type"></param>
        /// <param name="itemType"></param>
        public static void ShowHeroBreakDown(List<string> idList, int type, int itemType)
        {
            // idList is a List<string> followed by type and itemType; HeroBreakDown takes a single
            // string id instead.
            ShowHeroBreakDownRequest request = new ShowHeroBreakDownRequest()
            {
                idList = idList,
                type = type,
                itemType = itemType,
            };
            netWebSocket.Send(CmdConst.C_ShowHeroBreakDown, request);
        }
        /// <summary>
        /// 物品回收
        /// </summary>
        /// <param name="bagType"></param>
        /// <param name="bagId"></param>
        public static void BagItemRecycle(int bagType, string bagId)
        {
            // bagType then bagId.
            BagItemRecycleRequest request = new BagItemRecycleRequest()
            {
                bagType = bagType,
                bagId = bagId,
            };
            netWebSocket.Send(CmdConst.C_BagItemRecycle, request);
        }
        /// <summary>
        /// 批量出售
        /// </summary>
        /// <param name="id"></param>
        public static void HeroBreakDown(string id)
        {
            // A single string id, forwarded under C_HeroBreakDown.
            HeroBreakDownRequest request = new HeroBreakDownRequest()
            {
                id = id,
            };
            netWebSocket.Send(CmdConst.C_HeroBreakDown, request);
        }
        /// <summary>
        /// 开启活动面板
        /// </summary>
        public static void MonsterInfo()
        {
            // Bare command; like every sender here, it returns as soon as Send is called.
            netWebSocket.Send(CmdConst.C_MonsterInfo);
        }
    }

}
