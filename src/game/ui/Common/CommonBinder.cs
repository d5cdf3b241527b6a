/*
 * Registers a custom object creator with FairyGUI's UIObjectFactory for each component URL in one
 * UI package, so that FairyGUI builds each listed item as its matching UI_ class. Each creator is
 * a parameterless lambda. It makes a fresh instance, passes it through FairyILRObject.Collect, and
 * hands the factory whatever Collect returns. BindAll must run before FairyGUI creates any of
 * these items. Anything created earlier is built as a plain FairyGUI object and is not rebuilt
 * later.
 */
namespace game.ui.Common
{
	/// <summary>
	/// Holds no state and has one static entry point, so callers use CommonBinder.BindAll() without
	/// creating an instance.
	/// </summary>
	public class CommonBinder
	{
		/// <summary>
		/// Performs one UIObjectFactory.SetPackageItemExtension call per component and returns
		/// nothing. No URL appears twice in this method, so the calls do not overwrite one another.
		/// Their order among themselves does not matter.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyi723qom", ()=>{ 
				// The lambda runs once for every object FairyGUI creates from this item, so each
				// on-screen copy gets its own instance. Nothing is shared between copies through
				// this creator.
				var result = new UI_lookVideoBtn();
				// The factory receives the value Collect returns, not `result` directly. Any new
				// entry should follow the same pattern as the others.
				return FairyILRObject.Collect(result); 
			});
			// The file has no using directives. The UI_ types and FairyILRObject therefore must
			// resolve from game.ui.Common, its enclosing namespaces, or the global namespace. This
			// is why FairyGUI is written out in full on every call.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyi9abcp", ()=>{ 
				var result = new UI_PrivilegedPlayer();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyi9liqaq", ()=>{ 
				var result = new UI_BattleWord();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyibssz56", ()=>{ 
				var result = new UI_AttrHelpBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyic2w574", ()=>{ 
				var result = new UI_HintPreview();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiczx51f", ()=>{ 
				var result = new UI_RankWord();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyid2ndqo", ()=>{ 
				var result = new UI_AttrItem();
				return FairyILRObject.Collect(result); 
			});
			// The lambdas capture no local variables. Each registration depends only on its URL
			// string and the class it constructs.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyidjjer", ()=>{ 
				var result = new UI_battleArrayHero();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyidjnf4y", ()=>{ 
				var result = new UI_buyTipPopup();
				return FairyILRObject.Collect(result); 
			});
			// These three adjacent URLs share a prefix and differ only in their endings. Each is
			// still a separate key mapped to a different class.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyidjnf53", ()=>{ 
				var result = new UI_funcJumpPopup();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyidjnf54", ()=>{ 
				var result = new UI_materialLackJumpPopup();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyie7dty0c", ()=>{ 
				var result = new UI_RewardItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyif8qxmy", ()=>{ 
				var result = new UI_AlertView();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiffauof", ()=>{ 
				var result = new UI_HeroHeadNumBtn();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...ffauof and ...ffauog differ in one character yet name separate items.
			// Check them against the exported package when editing either line.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiffauog", ()=>{ 
				var result = new UI_RebirthItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyifz0b6", ()=>{ 
				var result = new UI_FunBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyifz0bpz", ()=>{ 
				var result = new UI_WingBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyignsxxy8", ()=>{ 
				var result = new UI_SmelterFaildTipsItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyih63g69", ()=>{ 
				var result = new UI_VitBuyView();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyihf7f5o", ()=>{ 
				var result = new UI_tabBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyihlvhxy6", ()=>{ 
				var result = new UI_EquipSelectBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyihvyy4i", ()=>{ 
				var result = new UI_BossChallengeBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyihze8y39", ()=>{ 
				var result = new UI_ArenaItemEffectBtn();
				return FairyILRObject.Collect(result); 
			});
			// Registrations go into UIObjectFactory's process-wide table. They affect every later
			// creation of these items, whichever window or code path requests them.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiiee7xy9", ()=>{ 
				var result = new UI_DisabledPlayerTipsView();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiin63qf", ()=>{ 
				var result = new UI_CampItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiitbnnj", ()=>{ 
				var result = new UI_RoundNum();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyij6nrn2", ()=>{ 
				var result = new UI_BagBoxItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyijagdmw", ()=>{ 
				var result = new UI_EquipAddAttrListCom();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...jagdmw and ...jagdmx sit next to each other and map to two different
			// equip attribute classes. Swapping the two strings would silently give each item the
			// other's class.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyijagdmx", ()=>{ 
				var result = new UI_EquipBaseAttrCom();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyik6j5p6", ()=>{ 
				var result = new UI_BattleArray();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyikbhhx1", ()=>{ 
				var result = new UI_TextCom();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiket64e", ()=>{ 
				var result = new UI_heroItem();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...ket64e and ...ket666 share a stem but are separate entries, each bound
			// to its own class.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiket666", ()=>{ 
				var result = new UI_BagItem2();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyikxah9i", ()=>{ 
				var result = new UI_Buff();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyim5j6wz", ()=>{ 
				var result = new UI_EquipStarIcon();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyimfqw4w", ()=>{ 
				var result = new UI_level2PopupBg();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyimvwkq0", ()=>{ 
				var result = new UI_CommonTipsView();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...mvwkq0 and ...mvwkq2 are distinct keys with separate creators, even
			// though they share almost all characters.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyimvwkq2", ()=>{ 
				var result = new UI_CommonTipsText();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyin1uo76", ()=>{ 
				var result = new UI_TextItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyin7ff37", ()=>{ 
				var result = new UI_equipAdvanceItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyins2a5t", ()=>{ 
				var result = new UI_equipItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyio660q4", ()=>{ 
				var result = new UI_WingItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyip1a71", ()=>{ 
				var result = new UI_PopupFrame();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyipd8419", ()=>{ 
				var result = new UI_heroHeadBtn();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...pd8419 and ...pd841a are separate entries, each mapped to a different
			// class.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyipd841a", ()=>{ 
				var result = new UI_itemBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyippcpa", ()=>{ 
				var result = new UI_BattleScene();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiq0cui4", ()=>{ 
				var result = new UI_BuffWord();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiq6c7n1", ()=>{ 
				var result = new UI_BreakLineView();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiqqxry0t", ()=>{ 
				var result = new UI_Hero();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyirc3tao", ()=>{ 
				var result = new UI_AwardItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyirynwy2c", ()=>{ 
				var result = new UI_BuyItemPopup();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...rynwy2c and ...rynwy2g each get their own creator. Their shared stem
			// does not link them.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyirynwy2g", ()=>{ 
				var result = new UI_TipsPopup();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyishwc4g", ()=>{ 
				var result = new UI_payBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyisrkaxzz", ()=>{ 
				var result = new UI_PlayerHeadIcon();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiszxl5q", ()=>{ 
				var result = new UI_starBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyit3frxzy", ()=>{ 
				var result = new UI_AttrValue2();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyitisuo9", ()=>{ 
				var result = new UI_MainTaskEffect();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyitm0xac", ()=>{ 
				var result = new UI_BattleUnit();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyix7aqa", ()=>{ 
				var result = new UI_AttrValue();
				return FairyILRObject.Collect(result); 
			});
			// This entry and the next three share the stem ...x7aqxz and differ only in their
			// final letter: k, l, n and r. The shorter key ...x7aqa above is also a separate
			// entry.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyix7aqxzk", ()=>{ 
				var result = new UI_EquipIcon();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyix7aqxzl", ()=>{ 
				var result = new UI_HeroIcon();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyix7aqxzn", ()=>{ 
				var result = new UI_ItemIcon();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyix7aqxzr", ()=>{ 
				var result = new UI_StarIcon();
				return FairyILRObject.Collect(result); 
			});
			// The keys ...xd543f and ...xd543v sit next to each other and map to two different
			// classes.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyixd543f", ()=>{ 
				var result = new UI_previewTreasureBox();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyixd543v", ()=>{ 
				var result = new UI_outputWayItem();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyixoeh6d", ()=>{ 
				var result = new UI_settingBtn();
				return FairyILRObject.Collect(result); 
			});
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiy2y268", ()=>{ 
				var result = new UI_RecycleEquipmentView();
				return FairyILRObject.Collect(result); 
			});
			// This is the last registration. To support another component, add one more call with
			// its exact URL and a lambda that constructs the class and returns it through
			// FairyILRObject.Collect, like the entries above.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://2euksgyiy6ohq", ()=>{ 
				var result = new UI_ArenaItemBtn();
				return FairyILRObject.Collect(result); 
			});
		}
	}
}
