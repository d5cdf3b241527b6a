/*
 * Creates one child GComponent per name in MvcConst.Layer_Name_Array under the root, registers
 * each in containerDic, and offsets it to center a 750 by 1334 design area on the actual screen.
 */
using UnityEngine;
using FairyGUI;
using com.fentavan.mvc.core;
using com.fentavan.mvc;

namespace game.fairy
{
    public class FairyRootContainer : BaseRootContainer<GComponent>
    {
        public Stage stage;
        public FairyRootContainer(GComponent rootContainer) : base(rootContainer) {
            stage = rootContainer.container.stage;
        }

        /// <summary>
        /// 创建层级
        /// </summary>
        public void InitContainer()
        {
            string[] strs = MvcConst.Layer_Name_Array;
            int len = strs.Length;
            for (int i = 0; i < len; i++)
            {
                containerDic[strs[i]] = CreateContainer(strs[i]);
            	// Screen height scaled to a width of 750 picks the axis: a 1200x1600 screen gives
            	// 1000 < 1334, so width is 1334*1200/1600 = 1000 and x moves by (1000-750)*0.5 =
            	// 125 times scale.x; a 750x1624 screen instead moves y by 145 times scale.y.
            	if (UnityEngine.Screen.height * 750f / UnityEngine.Screen.width < 1334)
            	{
					int width = 1334 * UnityEngine.Screen.width / UnityEngine.Screen.height;
					if (width >= 750)
					{
						containerDic[strs[i]].x += (width - 750) * 0.5f * containerDic[strs[i]].scale.x;
                    }
                }
                //若是实际分辨率大于1334，进入该方法，防止其他横版机型显示出现上下遮挡
                else
                {
                    float height = UnityEngine.Screen.height * 750f / UnityEngine.Screen.width;
                    containerDic[strs[i]].y += (height - 1334) * 0.5f * containerDic[strs[i]].scale.y;
                }
            }
        }

        protected GComponent CreateContainer(string layer)
        {
            GComponent container = new GComponent();
            container.gameObjectName = layer;
            rootContainer.AddChild(container);
            return container;
        }
    }
}
