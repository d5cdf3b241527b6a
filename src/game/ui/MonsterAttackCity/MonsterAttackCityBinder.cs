/*
 * Tells FairyGUI which C# class to build for each item of the MonsterAttackCity package, so
 * creating an item by URL yields the matching UI_ subclass instead of a plain component. Each
 * registration maps one package item URL to a lambda that builds a new instance, passes it to
 * FairyILRObject.Collect and returns that call's result. Thirteen items are mapped: six by literal
 * URL and seven through the class's own URL constant.
 */
using UnityEngine;
using FairyGUI;

namespace game.ui.MonsterAttackCity
{
    /// <summary>
    /// Generated from FairyGUI Designer,don't change this code,otherwise the modification will lost when the file recompiled.
    /// </summary>
    public class MonsterAttackCityBinder
    {
        /// <summary>
        /// Must run before any of these items is created from the package, whether through a
        /// CreateInstance method or as a child of another component. An item created earlier is
        /// built without its subclass, and its ConstructFromXML field binding never runs.
        /// </summary>
        public static void BindAll()
        {
			UIObjectFactory.SetPackageItemExtension("ui://yo3c329q91j70", () => {  return FairyILRObject.Collect(new UI_MonsterAttackCityView()); });
            UIObjectFactory.SetPackageItemExtension("ui://yo3c329qg7902", () => {  return FairyILRObject.Collect(new UI_MonsterContext()); });
            UIObjectFactory.SetPackageItemExtension("ui://yo3c329qg7903", () => {  return FairyILRObject.Collect(new UI_MonsterAttackDescView()); });
            UIObjectFactory.SetPackageItemExtension("ui://yo3c329qomqft", () => {  return FairyILRObject.Collect(new UI_MonsterRedBagView()); });
            // Entries that use a URL constant follow the class if its constant changes; entries
            // with a literal URL must be edited by hand.
            UIObjectFactory.SetPackageItemExtension(UI_DamageRankView.URL, () => {  return FairyILRObject.Collect(new UI_DamageRankView()); });
            UIObjectFactory.SetPackageItemExtension(UI_DamageRankItem.URL, () => {  return FairyILRObject.Collect(new UI_DamageRankItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_FinallyAttackRankView.URL, () => {  return FairyILRObject.Collect(new UI_FinallyAttackRankView()); });
            UIObjectFactory.SetPackageItemExtension(UI_FinallyAttackRankItem.URL, () => {  return FairyILRObject.Collect(new UI_FinallyAttackRankItem()); });
            UIObjectFactory.SetPackageItemExtension(UI_MonsterAttackCityTipsView.URL, () => {  return FairyILRObject.Collect(new UI_MonsterAttackCityTipsView()); });
            UIObjectFactory.SetPackageItemExtension(UI_MonsterAttackCityTips2View.URL, () => {  return FairyILRObject.Collect(new UI_MonsterAttackCityTips2View()); });
            UIObjectFactory.SetPackageItemExtension("ui://yo3c329qqa49q", () => {  return FairyILRObject.Collect(new UI_PlayerDamageItem()); });
            UIObjectFactory.SetPackageItemExtension("ui://yo3c329qt6ebr", () => {  return FairyILRObject.Collect(new UI_MonsterHpProBar()); });
            UIObjectFactory.SetPackageItemExtension(UI_DamageTipsView.URL, () => {  return FairyILRObject.Collect(new UI_DamageTipsView()); });
        }
    }
}
