/*
 * Client-side store of tutorial guide progress: the server guide step, client-only steps, and
 * weak, function, map, talent and strengthen guide state. It derives from BaseModel and overrides
 * Clear to return that state to its starting values. The constructor creates the three
 * function-guide id lists and starts functionGuide and strengthenGuide as true.
 */
using System.Collections.Generic;
using com.fentavan.mvc.model;
using game.tab;

namespace game.model {
    public class GuideDB : BaseModel {
        /// <summary>
        /// 服务器引导步骤 string youggStrIdList;服务器原始数据
        /// </summary>
        public int guideStep;

        /// <summary>
        /// 引导步骤（客户端独有）
        /// </summary>
        public int clientGuide;

        public int handleId;

        /// <summary>
        /// 手动完成引导(前端自身预留的引导步骤数据，前端自己完成)
        /// </summary>
        public int clientHandleId;

        /// <summary>
        /// 是否初次进入游戏
        /// </summary>
        public bool isNewGuide;

        /// <summary>
        /// 弱引导Array
        /// </summary>
        public List<int> weakIDArray;

        /// <summary>
        /// 选择的主英雄 int为tid
        /// </summary>
        public int selectGuideHero;

        /// <summary>
        /// 对话框引导开始 吃掉触摸事件开关
        /// </summary>
        public bool startDialogueGuide;

        // 是否获取过一次服务器数据
        public bool dataComplete;
        public List<int> functionIdGuideList;

        /// <summary>
        /// 没完成的功能引导Id组,会重复
        /// </summary>
        public List<int> functionNoFinishIdGuideList;

        /// <summary>
        /// 完成的功能引导Id组，会重复
        /// </summary>
        public List<int> functionFinishIdGuideList;

        // serverFinishFunctionGuideKeys
        public List<int> functionGuideList;
        public List<int> functionGuideStepList;
        public bool functionGuide;
        public bool mapGuide;
        public int mapGuideId;
        public int mapGuideStepId;

        /// <summary>
        /// 缘分引导
        /// </summary>
        public bool talentGuide;

        /// <summary>
        /// 已有缘分引导
        /// </summary>
        public int haveTalentGuide;

        /// <summary>
        /// 强化界面的教自动学教学
        /// </summary>
        public bool strengthenGuide;

        /// <summary>
        /// 是否是弱引导
        /// </summary>
        public bool weakGuide;

        /// <summary>
        /// Only these three lists get created here; functionGuide and strengthenGuide are the flags
        /// that start true.
        /// </summary>
        public GuideDB() {
            functionIdGuideList = new List<int>();
            functionNoFinishIdGuideList = new List<int>();
            functionFinishIdGuideList = new List<int>();
            functionGuide = true;
            strengthenGuide = true;
        }

        /// <summary>
        /// Counters go to 0 and lists are emptied. Flags go to false except strengthenGuide, which
        /// returns to true. functionGuide, handleId and clientHandleId keep their values.
        /// </summary>
        public override void Clear() {
            guideStep = 0;
            clientGuide = 0;
            mapGuideId = 0;
            mapGuideStepId = 0;
            haveTalentGuide = 0;

            selectGuideHero = 0;
            isNewGuide = false;
            dataComplete = false;
            mapGuide = false;
            dataComplete = false;
            talentGuide = false;
            startDialogueGuide = false;
            // weakIDArray, functionGuideList and functionGuideStepList are cleared in place, not
            // recreated, so a holder keeping a reference sees them empty.
            weakIDArray.Clear();

            functionIdGuideList.Clear();
            functionGuideList.Clear();
            functionGuideStepList.Clear();
            functionFinishIdGuideList.Clear();
            functionNoFinishIdGuideList.Clear();
            strengthenGuide = true;
            weakGuide = false;
        }
    }
}
