/*
 * Lays out a battle scene and animates a recorded fight result on it. Pose must run first: it
 * fills the self and enemy unit slots from the response's attacker and defender lists and binds
 * each role id to a UI_BattleUnit and a FightRole. Play then passes this manager and the response
 * to FightProcess.playFight, and the public view methods drive moves, bars, buff icons and popup
 * words. Every tween is stored by its target so Release can kill it. Popup words are kept in two
 * queues: they return on tween completion and are collected again from the scene on Release. Play,
 * GiveUp and Release do nothing until Pose has stored a response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using FairyGUI;
using game.fight;
using game.fight.role;
using game.proto;
using game.tab;
using game.ui.Common;
using UnityEngine;

namespace game.fight {
    public class FightUIManager {
        /// <summary>
        /// 跳过战斗播放
        /// </summary>
        public static bool skip = false;

        /// <summary>
        /// 战斗展示模式:
        /// 0.arena
        /// 1.pve
        /// </summary>
        public int mode;

        private UI_BattleScene scene;
        /// <summary>
        /// This stays null until Pose receives a non-null response, and Play, GiveUp and Release
        /// return early while it is null.
        /// </summary>
        public FightResultResponse response;

        //用于重放战斗记录
        public bool isPlayBack;

        /// <summary>
        /// 是否禁用声音（内部在战斗中也会禁用声音）
        /// </summary>
        public bool disableSound = false;

        /// <summary>
        /// This is passed to DB.FightDB.GetSpeed for every tween duration, and it also disables
        /// skip and PlaySound. Pose copies it into fightProcess, so set it before calling Pose.
        /// </summary>
        public bool ignoreProgramSpeedScale = false;

        private FightComplete fightComplete;
        /// <summary>
        /// Only one callback is held here. MoveSpring sets it and OnCompleteMoveTo attaches it to
        /// the return leg, so a second MoveSpring started before the first outbound leg ends
        /// replaces it.
        /// </summary>
        private GTweenCallback moveFinishCallback;
        private FightProcess fightProcess;

        /// <summary>
        /// Both role maps are keyed by FightRoleStruct.id and are filled together in
        /// SetBattleUnitsStyle. Release clears only allRoleUI, so GetRole keeps answering until the
        /// next Pose.
        /// </summary>
        public Dictionary<int, FightRole> allRoleData = new Dictionary<int, FightRole>();
        private Dictionary<int, UI_BattleUnit> allRoleUI = new Dictionary<int, UI_BattleUnit>();
        /// <summary>
        /// Each of these maps is keyed by the tween's target object (a unit, a bar or a word). A
        /// newer tween on the same target replaces the older entry.
        /// </summary>
        private Dictionary<GComponent, GTweener> allMoveTween = new Dictionary<GComponent, GTweener>();
        private Dictionary<GComponent, GTweener> allHpTween = new Dictionary<GComponent, GTweener>();
        private Dictionary<GComponent, GTweener> allAngerTween = new Dictionary<GComponent, GTweener>();
        private Dictionary<GComponent, GTweener> allSpeedTween = new Dictionary<GComponent, GTweener>();
        private Dictionary<GComponent, GTweener> allWordTween = new Dictionary<GComponent, GTweener>();
        /// <summary>
        /// These are pools of hidden popup word components. Entries are reused before
        /// CreateInstance is called.
        /// </summary>
        private Queue<UI_BattleWord> harmFreeWords = new Queue<UI_BattleWord>();
        private Queue<UI_BuffWord> buffFreeWords = new Queue<UI_BuffWord>();

        public bool isFighting {
            get {
                // 一般情况返回true，序列图情况返回false
                return fightProcess.isFighting && isPlayBack==false;
            }
        }

        /// <summary>
        /// The scene must be the component that holds the selfUnit, enemyUnit, selfPos and enemyPos
        /// children that Pose looks up by name.
        /// </summary>
        public FightUIManager(UI_BattleScene scene, bool debug=false) {
            fightProcess = new FightProcess();
            this.scene = scene;
        }

        /// <summary>
        /// A null response leaves all earlier state untouched. Otherwise the role maps are cleared
        /// first, because SetBattleUnitsStyle uses Dictionary.Add, which throws on an id that is
        /// already present. Tweens and word pools are reset by Release, not here.
        /// </summary>
        public FightUIManager Pose(FightResultResponse response) {
            if (response == null) {
                return this;
            }

            this.response = response;


            // isFighting stays false between Pose and Play.
            fightProcess.isFighting = false;
            fightProcess.ignoreProgramSpeedScale = this.ignoreProgramSpeedScale;
            allRoleUI.Clear();
            allRoleData.Clear();

            SetBattleUnitsStyle("self", response.fightResult.atkList);
            SetBattleUnitsStyle("enemy", response.fightResult.dcList);
            return this;
        }

        /// <summary>
        /// 播放战斗动画
        /// </summary>
        /// <param name="fightComplete">战斗结束响应</param>
        /// <param name="reportCallback">战报对象 attackRole 攻击对象,targetRole 目标对象, hurmStruct 本次伤害, skillResultStruct 技能信息</param>
        public void Play(FightComplete fightComplete, Action<FightRole, FightRole, HarmStruct, SkillResultStruct> reportCallback = null) {
            if (this.response == null) {
                GameLog.LiInfo("请先摆放战斗ui再进行战斗播放");
                return;
            }

            // This is set before the skip check, so isFighting reads true even when the fight is
            // skipped.
            fightProcess.isFighting = true;
            this.fightComplete = fightComplete;

            //跳过动画
            if (skip && !ignoreProgramSpeedScale) {
                fightComplete?.Invoke(this.response.fightResult.win);
                return;
            }

            // FightProcess receives this manager and the optional report callback. fightComplete
            // is also stored above so GiveUp can invoke it.
            fightProcess.playFight(this, this.response, fightComplete, reportCallback);
        }

        /// <summary>
        /// 放弃战斗
        /// </summary>
        public void GiveUp() {
            if (response == null) {
                return;
            }

            // A live fight that is given up has its win value forced to 0, while a playback keeps
            // the recorded result. The callback runs before Release, so the units are still
            // visible when it runs.
            if (!isPlayBack) {
                response.fightResult.win = 0;
            }

            fightComplete?.Invoke(response.fightResult.win);
            Release();
        }

        public void Release() {
            if (response == null) {
                return;
            }

            // Release stops the process, hides every unit, kills tracked tweens, empties all maps
            // except allRoleData, and refills the word pools from the scene.
            fightProcess.Stop();
            foreach (var roleView in allRoleUI.Values.ToArray()) {
                roleView.visible = false;
            }

            foreach (GComponent key in allMoveTween.Keys.ToArray()) {
                GTweener tweener = allMoveTween[key];
                // A tweener is killed only if its target is still the key it was stored under; a
                // stored tweener that now reports another target is left alone.
                if (tweener.target == key) {
                    tweener.Kill();
                }
            }

            foreach (GComponent key in allHpTween.Keys.ToArray()) {
                GTweener tweener = allHpTween[key];
                if (tweener.target == key) {
                    tweener.Kill();
                }
            }

            foreach (GComponent key in allAngerTween.Keys.ToArray()) {
                GTweener tweener = allAngerTween[key];
                if (tweener.target == key) {
                    tweener.Kill();
                }
            }

            foreach (GComponent key in allWordTween.Keys.ToArray()) {
                GTweener tweener = allWordTween[key];
                if (tweener.target == key) {
                    // Word tweens are killed with the complete flag, unlike the other kinds. The
                    // pools are cleared after all kills, so the scene scan below is what finally
                    // fills them.
                    tweener.Kill(true);
                }
            }

            foreach (GComponent key in allSpeedTween.Keys.ToArray()) {
                GTweener tweener = allSpeedTween[key];
                if (tweener.target == key) {
                    tweener.Kill();
                }
            }

            allMoveTween.Clear();
            allHpTween.Clear();
            allAngerTween.Clear();
            allSpeedTween.Clear();
            allWordTween.Clear();
            allRoleUI.Clear();
            harmFreeWords.Clear();
            buffFreeWords.Clear();

            // Every popup word in the scene, visible or not, is hidden and queued. The pools
            // therefore end up holding each word instance that was ever added.
            for (int i = 0; i < scene.numChildren; i++) {
                GObject child = scene.GetChildAt(i);
                var harmWord = child.Cast<UI_BattleWord>();
                var buffWord = child.Cast<UI_BuffWord>();
                if (harmWord != null) {
                    harmWord.visible = false;
                    harmFreeWords.Enqueue(harmWord);
                } else if (buffWord != null) {
                    buffWord.visible = false;
                    buffFreeWords.Enqueue(buffWord);
                }
            }
        }

        /// <summary>
        /// 弹射移动
        /// </summary>
        /// <param name="id">来源Id</param>
        /// <param name="targetId">目标Id</param>
        /// <param name="finishCallback">移动完成回调</param>
        public void MoveSpring(int id, int targetId, GTweenCallback finishCallback) {
            // If either role is missing, the callback runs at once, so the caller's sequence never
            // stalls.
            if (!allRoleUI.ContainsKey(id) || !allRoleUI.ContainsKey(targetId)) {
                finishCallback();
                return;
            }

            var roleView = allRoleUI[id];
            // A unit's data holds the pos object of its own slot. The attacker therefore flies to
            // the target's slot position, not to the target's live position.
            var targetPos = (GObject)allRoleUI[targetId].data;
            // The unit is moved to the top child index so it draws over the other units while it
            // moves.
            scene.SetChildIndex(roleView, scene.numChildren - 1);
            // The outbound leg takes 0.25 s scaled by GetSpeed; for example, a speed factor of 0.5
            // gives 0.125 s. OnCompleteMoveTo then starts the return leg.
            GTweener tweener
                = roleView.TweenMove(targetPos.xy, 0.25f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale))
                    .OnComplete(OnCompleteMoveTo);
            // The role id is stored as user data so OnCompleteMoveTo can find the unit again.
            tweener.SetUserData(id);
            moveFinishCallback = finishCallback;
            allMoveTween[roleView] = tweener;
        }

        /// <summary>
        /// No tween runs here, because the return trip is already part of MoveSpring.
        /// </summary>
        public void MoveBack(int id, GTweenCallback finishCallback) {
            finishCallback();
        }

        /// <summary>
        /// 怒气变化
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void AddAnger(int id, float value) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // The incoming value is added to the current bar value and clamped to 0 through the bar
            // maximum. Example: bar 50, value -30 with max 100 sets 20; value 70 sets 100.
            float percent = (float)(roleView.m_angerBar.value + value);
            if (percent < 0) {
                percent = 0;
            } else if (percent > roleView.m_angerBar.max) {
                percent = (float)roleView.m_angerBar.max;
            }

            UpdateAnger(id, percent);
        }

        /// <summary>
        /// 更新怒气值
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void UpdateAnger(int id, float value) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // Each call replaces the anger tween stored for this bar. The debug text is updated
            // even when it is hidden.
            allAngerTween[roleView.m_angerBar] = roleView.m_angerBar.TweenValue(value,
                0.25f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale));
            roleView.m_debug.SetVar("mp", value.ToString()).FlushVars();
        }

        /// <summary>
        /// 血量变化
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void AddHp(int id, float value) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // Only monster-mode units have an HP bar to change, so other modes ignore AddHp. The
            // sum is floored at 0 and has no upper clamp; for example, a bar at 30 plus -50
            // becomes UpdateHp(id, 0).
            if (roleView.m_mode.selectedIndex == 1) {
                UpdateHp(id, (float)Math.Max(roleView.m_monsterHpBar.value + value, 0));
            }
        }

        /// <summary>
        /// 更新血量
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        public void UpdateHp(int id, float value) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // In monster mode the bar tweens over 0.5 s scaled by GetSpeed, and CheckIsDeath then
            // hides the unit if it reached 0. Other modes only write the value into the debug
            // text.
            if (roleView.m_mode.selectedIndex == 1) {
                allHpTween[roleView.m_monsterHpBar] = roleView.m_monsterHpBar
                    .TweenValue(value, 0.5f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale))
                    .OnComplete(CheckIsDeath).SetUserData(roleView);
            } else {
                roleView.m_debug.SetVar("hp", value.ToString()).FlushVars();
            }
        }

        /// <summary>
        /// 增加buff
        /// </summary>
        /// <param name="id"></param>
        /// <param name="buffTid"></param>
        public void AddBuff(int id, int buffTid, SkillResultStruct skillStruct) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // allRoleData always has this id when allRoleUI does, because both are added together.
            FightRole fightRole = allRoleData[id];
            // The icon row is rebuilt from fightRole.buff, not from buffTid, so the list has to be
            // updated before this call for the change to show.
            UpdateBuffList(roleView, fightRole.buff);

            // No popup appears when the buff has no table row, but the icon refresh above has
            // already run.
            SkillBufferBean bean = TableManager.GetSkillBufferData(buffTid);
            if (bean == null) {
                return;
            }

            // The count is taken before the new word is added, so the word does not count itself.
            // For example, with two visible buff words 30 px high, the new one starts 90 px above
            // the unit.
            int wordCount = GetPopupWordCount();
            var wordView = buffFreeWords.Count == 0
                ? UI_BuffWord.CreateInstance()
                : buffFreeWords.Dequeue();
            scene.AddChild(wordView);
            wordView.visible = true;
            wordView.xy = roleView.xy - new Vector2(0, wordView.height * (wordCount + 1));
            wordView.m_content.url = UICommonUtils.GetCommonUrl("buff_" + bean.icon);
            // Vector2.down is (0, -1), so the word drifts 60 px up the screen over 1 s scaled by
            // GetSpeed. It then returns to the pool.
            allWordTween[wordView] = wordView.TweenMove(wordView.xy + Vector2.down * 60,
                    1 * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)).OnComplete(OnCompletePopupBuffWord)
                .SetUserData(wordView);
        }

        /// <summary>
        /// 获取需要弹出飘字的数量
        /// </summary>
        /// <returns></returns>
        private int GetPopupWordCount() {
            int count = 0;
            for (int i = 0; i < scene.numChildren; i++) {
                UI_BuffWord buffWord = scene.GetChildAt(i).Cast<UI_BuffWord>();
                if (buffWord != null && buffWord.visible) {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// 移除buff
        /// </summary>
        /// <param name="id"></param>
        /// <param name="buffTid"></param>
        public void RemoveBuff(int id, int buffTid) {
            // The icon row is refreshed without a popup, again from fightRole.buff.
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            FightRole fightRole = allRoleData[id];
            UpdateBuffList(roleView, fightRole.buff);
        }

        /// <summary>
        /// 自身速度变化也会影响其他行动者
        /// </summary>
        /// <param name="id"></param>
        /// <param name="speedPercent"></param>
        public void UpdateSpeed(int id, float speedPercent) {
            if (allRoleUI.ContainsKey(id)) {
                UI_BattleUnit roleView = allRoleUI[id];
            }
        }

        /// <summary>
        /// 飘字提示
        /// </summary>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        public void ShowHurm(int id, int value, int type) {
            if (scene == null) {
                return;
            }

            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            // A value of 0 or less counts as damage: the unit shakes and the number is red. A
            // positive value is green and does not shake; for example, -120 gives a red shaking
            // number and 50 gives a green one.
            if (value <= 0) {
                roleView.m_shake.Play();
            }

            int wordCount = GetPopupWordCount();
            var wordView = harmFreeWords.Count == 0
                ? UI_BattleWord.CreateInstance()
                : harmFreeWords.Dequeue();
            scene.AddChild(wordView);
            wordView.visible = true;
            wordView.m_content.text = value.ToString();
            wordView.xy = roleView.xy - new Vector2(0, wordView.height * (wordCount + 1));
            // The type selects the label image "harmTypeWord" followed by the number, the same
            // prefix that ShowDodgeWord uses with 3.
            wordView.m_type.url = UICommonUtils.GetCommonUrl("harmTypeWord" + type);
            UICommonUtils.SetFont(wordView.m_content,
                value > 0
                    ? "ui://Common/BattleNumGreenFont"
                    : "ui://Common/BattleNumRedFont");
            allWordTween[wordView] = wordView.TweenMove(wordView.xy + Vector2.down * 60,
                    1 * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)).OnComplete(OnCompletePopupHarmWord)
                .SetUserData(wordView);
        }

        public void PlaySound(SkillResultStruct skillStruct) {
            if (skillStruct == null) {
                return;
            }

            if (ignoreProgramSpeedScale) {
                return;
            }

            SkillBean skillBean = TableManager.GetSkillData(skillStruct.skillId);
        }

        /// <summary>
        /// 播放技能动画
        /// </summary>
        /// <param name="targetRoleId"></param>
        /// <param name="skillSubBean"></param>
        public void PlaySkill(int targetRoleId, SkillSubBean skillSubBean) {
            // The skill clip is looked up on the target unit as skill_clip plus "Clip". If no such
            // GMovieClip child exists, the generic hit transition plays instead. A null
            // skillSubBean returns after the role check, with no effect.
            if (!allRoleUI.ContainsKey(targetRoleId)) {
                return;
            }

            var roleView = allRoleUI[targetRoleId];
            if (skillSubBean == null) {
                return;
            }

            GMovieClip movie = roleView.GetChild(skillSubBean.skill_clip + "Clip") as GMovieClip;
            if (movie == null) {
                roleView.m_hit.Play();
            } else {
                UICommonUtils.PlayOnceClip(movie);
            }
        }

        /// <summary>
        /// 展示闪避
        /// </summary>
        /// <param name="id"></param>
        public void ShowDodgeWord(int id) {
            // The popup uses a fixed image and one word height of offset, with no stacking.
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            PopupBuffWord(roleView, "harmTypeWord3");
        }

        /// <summary>
        /// 展示反击
        /// </summary>
        /// <param name="id"></param>
        public void ShowCounterAttackWord(int id) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            PopupBuffWord(roleView, "harmTypeWord213");
        }

        /// <summary>
        /// Revive shows the unit again, undoing a CheckIsDeath hide. In monster mode it sets the HP
        /// bar directly, without a tween, then pops the value in the heal style, which is green and
        /// has no shake when the value is positive.
        /// </summary>
        public void Revive(int id, int value, SkillResultStruct skillStruct) {
            if (!allRoleUI.ContainsKey(id)) {
                return;
            }

            UI_BattleUnit roleView = allRoleUI[id];
            roleView.visible = true;
            if (roleView.m_mode.selectedIndex == 1) {
                roleView.m_monsterHpBar.value = value;
            }

            ShowHurm(id, value, SkillEffectConst.Add_Hp_Type);
        }
        
        //播放声音
        private void PlaySound(string soundPath) {
            if (DB.FightDB.fightSoundType >= 1) {
                if (!disableSound) {
                }
            }
        }

        /// <summary>
        /// This reads allRoleData, which Release keeps, so roles resolve until the next Pose.
        /// </summary>
        public FightRole GetRole(int id) {
            if (!allRoleData.ContainsKey(id)) {
                return null;
            }

            return allRoleData[id];
        }

        /// <summary>
        /// The lookup is the same as GetRole's; a role is found whether or not its unit is hidden.
        /// </summary>
        public FightRole GetDieRole(int id) {
            if (!allRoleData.ContainsKey(id)) {
                return null;
            }

            return allRoleData[id];
        }

        /// <summary>
        /// 更新角色buff展示
        /// </summary>
        /// <param name="view"></param>
        /// <param name="buff"></param>
        private void UpdateBuffList(UI_BattleUnit view, List<int> buff) {
            //将效果列表隐藏
            for (int i = 0; i < view.numChildren; i++) {
                GObject child = view.GetChildAt(i);
                if (child is GMovieClip && child.name.Contains("Buff")) {
                    child.visible = false;
                }
            }

            // The list gets one row per entry in buff, so a repeated id shows twice.
            view.m_buffList.numItems = buff.Count;
            for (int i = 0; i < buff.Count; i++) {
                var buffView = view.m_buffList.GetChildAt(i).Cast<UI_Buff>();
                var buffBean = TableManager.GetSkillBufferData(buff[i]);
                // A known buff gets its icon, and the unit child named by its clip is shown if it
                // exists. An unknown id leaves the icon blank.
                if (buffBean != null) {
                    buffView.m_content.url = "ui://Common/buff" + buffBean.icon;
                    var effectView = view.GetChild(buffBean.clip);
                    if (effectView != null) {
                        effectView.visible = true;
                    }
                } else {
                    buffView.m_content.url = "";
                }
            }
        }

        /// <summary>
        /// This runs when an HP tween completes. The unit is hidden only in monster mode with a
        /// value at or below 0.
        /// </summary>
        private void CheckIsDeath(GTweener tweener) {
            var roleView = (tweener.userData as UI_BattleUnit).Cast<UI_BattleUnit>();
            if (roleView.m_mode.selectedIndex == 1 && roleView.m_monsterHpBar.value <= 0) {
                roleView.visible = false;
            }
        }

        /// <summary>
        /// The return leg moves the unit back to its own slot, stored in its data, in another 0.25
        /// s scaled by GetSpeed, then calls moveFinishCallback. Storing the tween under the unit
        /// lets Release kill either leg.
        /// </summary>
        private void OnCompleteMoveTo(GTweener tweener) {
            var id = (int)tweener.userData;
            var roleView = allRoleUI[id];
            var targetPos = (GObject)roleView.data;
            allMoveTween[roleView]
                = roleView.TweenMove(targetPos.xy, 0.25f * DB.FightDB.GetSpeed(ignoreProgramSpeedScale))
                    .OnComplete(moveFinishCallback);
        }

        /// <summary>
        /// The word is hidden and queued; it stays a child of the scene.
        /// </summary>
        private void OnCompletePopupBuffWord(GTweener tweener) {
            var wordView = (tweener.userData as UI_BuffWord).Cast<UI_BuffWord>();
            wordView.visible = false;
            buffFreeWords.Enqueue(wordView);
        }

        private void OnCompletePopupHarmWord(GTweener tweener) {
            var wordView = (tweener.userData as UI_BattleWord).Cast<UI_BattleWord>();
            wordView.visible = false;
            harmFreeWords.Enqueue(wordView);
        }

        /// <summary>
        /// Unlike AddBuff, this uses a fixed offset of one word height and ignores other visible
        /// words.
        /// </summary>
        private void PopupBuffWord(UI_BattleUnit view, string url) {
            var wordView = buffFreeWords.Count == 0
                ? UI_BuffWord.CreateInstance()
                : buffFreeWords.Dequeue();
            scene.AddChild(wordView);
            wordView.visible = true;
            wordView.xy = view.xy - new Vector2(0, wordView.height);
            wordView.m_content.url = UICommonUtils.GetCommonUrl(url);
            allWordTween[wordView] = wordView.TweenMove(wordView.xy + Vector2.down * 60,
                    1 * DB.FightDB.GetSpeed(ignoreProgramSpeedScale)).OnComplete(OnCompletePopupBuffWord)
                .SetUserData(wordView);
        }

        /// <summary>
        /// 设置战斗单位的信息
        /// </summary>
        /// <param name="roles"></param>
        private void SetBattleUnitsStyle(string uiPrefix, List<FightRoleStruct> roles) {
            // Units are picked by list position and slots by roleStruct.index. For example, the
            // second role with index 4 uses selfUnit1 placed at selfPos4. A role whose unit or
            // slot is missing is skipped and never enters the maps.
            for (int i = 0; i < roles.Count; i++) {
                FightRoleStruct roleStruct = roles[i];
                UI_BattleUnit view
                    = scene.GetChild($"{uiPrefix}Unit{i}").Cast<UI_BattleUnit>();
                var pos = scene.GetChild($"{uiPrefix}Pos{roleStruct.index}");
                if (view != null && pos != null) {
                    FightRole fightRole = new FightRole();
                    fightRole.data = roleStruct;

                    // Only enemy units take the display mode; self units keep their current
                    // m_mode.
                    if (uiPrefix == "enemy") {
                        view.m_mode.selectedIndex = mode;
                    }

                    SetBattleUnitStyle(view, fightRole);
                    view.visible = true;
                    view.xy = pos.xy;
                    // Storing the slot in data is what lets MoveSpring and OnCompleteMoveTo find
                    // positions later.
                    view.data = pos;
                    allRoleUI.Add(roleStruct.id, view);
                    allRoleData.Add(roleStruct.id, fightRole);
                }
            }

            //隐藏没有上阵的战斗单位
            for (int i = roles.Count; i < 5; i++) {
                GObject view = scene.GetChild($"{uiPrefix}Unit{i}");
                view.visible = false;
                view.data = null;
            }
        }

        private void SetBattleUnitStyle(UI_BattleUnit view, FightRole fightRole) {
            // Monster mode sets only the avatar and HP bar, then returns before UpdateBuffList
            // runs.
            if (view.m_mode.selectedIndex == 1) {
                view.m_monsterAvatar.url = "monster/monster";
                view.m_monsterHpBar.max = fightRole.data.maxHp;
                view.m_monsterHpBar.value = fightRole.data.hp;
                return;
            } else {
                // Other modes reset the view: no buff rows, debug text visibility taken from
                // FightDefine.debug, shake and hit transitions stopped, and every movie clip
                // hidden. The unit is then styled, with camp 0 passed as true.
                view.m_buffList.numItems = 0;
                view.m_debug.visible = FightDefine.debug;
                view.m_harmIcon.visible = false;
                view.m_shake.Stop(true, false);
                view.m_hit.Stop(true, false);
                //将效果列表隐藏
                for (int i = 0; i < view.numChildren; i++) {
                    GObject child = view.GetChildAt(i);
                    if (child is GMovieClip) {
                        child.visible = false;
                    }
                }

                UICommonUtils.SetBattleUnit(view, fightRole.data.configId, fightRole.data.quality,
                    fightRole.data.camp == 0, fightRole.data.rank);
            }

            // A FightRole made in SetBattleUnitsStyle has an empty buff list, so this leaves zero
            // rows.
            UpdateBuffList(view, fightRole.buff);
        }
    }
}
