/*
 * Applies the server's equipment replies to the equipment DB and the hero DB, then sends refresh
 * notices and opens or closes views. Init loads the intensify table and registers one handler per
 * server command. TakeServer requests the bag list, and that reply fills the DB and reports
 * loading as done. Wearing, removing, fitter saves and intensifying keep three values on each item
 * in step: its wearer, haveWear, and optionalState, which is -1 when worn or locked and 0
 * otherwise. Most handlers look up heroes and items by id without a null check, so those ids must
 * already be in the DBs.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Script.core.fairy;
using UnityEngine.Events;
using game.proto;
using Script.game.db;
using game.constant;
using game.tab;
using game.protocol;
using com.fentavan.mvc;

namespace game.module.EquipBag
{
    public class NewEquipModule : FairyBaseModule<NewEquipDB>
    {

        public override void Init()
        {
            // The intensify table rows are copied into a list once in Init, before any handler can
            // run.
            DB.NewEquipDB.equipIntensifyList = TableManager.GetTable<XqEquipIntensifyBean>("XqEquipIntensify").Values.ToList();
            onCmd(CmdConst.S_NewGetEquipBagList, S_NewGetEquipBagList);
            onCmd(CmdConst.S_NewIntensifyEquip, IntensifyEquip);
            onCmd(CmdConst.S_NewWearEquip, S_NewWearEquip);
            onCmd(CmdConst.S_BagEquipLock, S_BagEquipLock);
            onCmd(CmdConst.S_ShowSellAcquire, ShowSellAcquire);
            onCmd(CmdConst.S_StartSellAcquire, StartSellAcquire);
            onCmd(CmdConst.S_NewDisboardEquip, DisboardEquip);
            onCmd(CmdConst.S_NewSaveEquipFitter, S_NewSaveEquipFitter);
            onCmd(CmdConst.S_PushEquipBagInfo, RefreshEquipDate);
            onCmd(CmdConst.S_AddBagGridNum, AddBagGridNum);
            onCmd(CmdConst.S_PushRemoveEquipBagId, S_PushRemoveEquipBagId);
            onCmd(CmdConst.S_BlacksmithEquip, S_BlacksmithEquip);
            onCmd(CmdConst.S_BlacksmithLock, S_BlacksmithLock);
        }

        //锁定、解锁锻造装备
        void S_BlacksmithLock(object data)
        {
            // The single haveLock value in the reply is applied to every bag id. The DB refresh
            // and make-lock notices are sent even when the list is empty.
            var response = (BlacksmithLockResponse) data;    

            for (int i = 0; i < response.bagIdList.Count; i++)
            {
              DB.NewEquipDB.EquipLockStateUpdata(response.bagIdList[i],response.haveLock); 
            }
            
            Mvc.Send(NC.EquipDB_Refresh);

            Mvc.Send(NC.EquipMake_Lock);
        }


       //返回锻造之后装备信息
        void S_BlacksmithEquip(object data)
        {
            var response = (BlacksmithEquipResponse) data;
            
          // New items enter the DB before their ids are sent with EquipMake_Complete, so listeners
          // can look them up by id.
          DB.NewEquipDB.AddEquipRange(response.equipList);

            var list = new List<string>();
            for (int i = 0; i < response.equipList.Count; i++)
            {
                list.Add(response.equipList[i].id);
            }
            
            Mvc.Send(NC.EquipMake_Complete,list);
            
            Mvc.Send(NC.EquipDB_Refresh);
        }


        void S_PushRemoveEquipBagId(object data)
        {
            var response = (PushRemoveEquipBagIdResponse) data;    
            // Each pushed bag id is removed from the equipment DB, and a single refresh follows
            // the whole batch.
            for (int i = 0; i < response.bagIds.Length; i++)
            {
               DB.NewEquipDB.RemoveEquip(response.bagIds[i]);
            }
            Mvc.Send(NC.EquipDB_Refresh);
        }

        void AddBagGridNum(object data)
        {
            var response = (AddBagGridNumResponse) data;

            // Only bag type 2 sets the equipment grid count, and amount replaces the count rather
            // than adding to it. Other types still show the popup, refresh, and close the add-grid
            // view.
            if (response.bagType == 2)
            {
               DB.NewEquipDB.BagGridCount = response.amount;   
            }
            
            Mvc.Open(MessagePopupView.Name,"增加成功");
            
            Mvc.Send(NC.EquipDB_Refresh);
            
           Mvc.Close(EquipAddBagGridView.Name);
        }

        void RefreshEquipDate(object data)
        {
            var response = (PushEquipBagInfoResponse) data;    
            // Pushed bag entries are merged into the DB, and no refresh notice is sent here.
            selfDB.AddEquipRange(response.bagStructList);
        }

        void S_NewSaveEquipFitter(object data)
        {
            var response = (NewSaveEquipFitterResponse) data;

            // Runs three passes. First, each listed hero gets its panel attributes and its
            // equipment rebuilt from equipBagIds. Second, the hero named by heroBagId is checked
            // for suits. Third, each listed item's wear state is updated.
            for (int i = 0; i < response.heroList.Count; i++)
            {
                var hero = DB.NewHeroDB.GetHero(response.heroList[i].id);
                hero.SetAttr(hero.heroInfoStruct.basicStruct,response.heroList[i].panelStruct);

                // Clearing first means items left out of the saved fitter no longer stay on the
                // hero.
                hero.RemoveAllEquip();

                for (int j = 0; j < response.heroList[i].equipBagIds.Count; j++)
                {
                    var equip = DB.NewEquipDB.GetEquip(response.heroList[i].equipBagIds[j]);
                    hero.AddOrUpdateEquip(equip);
                }
            }

            // The suit check runs after the rebuild so it sees the new equipment.
            // ActivateEquipSuit is sent only when at least one suit is returned.
            var list = DB.NewHeroDB.GetHero(response.heroBagId).CheckEquipSuit();
            if (list.Count>0)
            {
                Mvc.Send(NC.ActivateEquipSuit,list);
            }

            for (int i = 0; i < response.equipList.Count; i++)
            {
                var data1 = response.equipList[i];
                
                var equip = DB.NewEquipDB.GetEquip(data1.id);
                // Items in the reply that the DB does not hold are skipped.
                if (equip !=null)
                {
                    // 如果之前有英雄穿戴，则先对英雄脱下装备
                    if (equip.Hero() != null)
                    {
                        equip.Hero().RemoveEquip(equip);
                    }

                    // 更新装备的穿戴信息
                    equip.SetWaerEquipHero(data1.heroBagId);
                    equip.haveWear = data1.haveWear;
                    // Worn gives -1. Unworn and unlocked (haveLock 0) gives 0. Unworn but locked
                    // gives -1.
                    if (data1.haveWear == 1)
                    {
                        //已经被穿戴
                        equip.optionalState = -1;  
                    }
                    else
                    {
                        if (equip.haveLock == 0)
                        {
                            //没有被保护没被穿戴
                            equip.optionalState = 0;
                        }
                        else
                        {
                            //被保护了
                            equip.optionalState = -1;
                        }
                    }
                    
                    // 更新装备的穿戴信息到全局数据库
                    DB.NewEquipDB.UpdatEquip(data1.heroBagId, equip);

                    //如果有英雄穿戴 ，则更新英雄身上的装备信息
                    if (equip.Hero() != null)
                    {
                        equip.Hero().AddOrUpdateEquip(equip);
                    }
                }
            }
            // The info view closes before the equipment, hero and fitter notices go out.
            Mvc.Close(EquipInfoView.Name);

            Mvc.Send(NC.EquipDB_Refresh);

            Mvc.Send(NC.HeroDBUpDate);
            
            Mvc.Send(NC.EquipFitter_Update);

        }

        void DisboardEquip(object data)
        {
            var response = (NewDisboardEquipResponse) data;

            GameLog.DADDebug("==================卸下装备 英雄id:"+response.heroBagId+", 装备id:"+response.equipBagId+"==================");
            
            var hero = DB.NewHeroDB.GetHero(response.heroBagId);
            var equip = selfDB.GetEquip(response.equipBagId);
            // Taking an item off clears haveWear and sets optionalState from the lock state: 0
            // when unlocked, -1 when locked. The wearer id is set to "0", the same value the other
            // handlers use for an item with no hero.
            equip.haveWear = 0;
            if (equip.haveLock==0)
            {
                equip.optionalState = 0;
            }
            else
            {
                equip.optionalState = -1;
            }

            equip.SetWaerEquipHero("0");
            hero.RemoveEquip(equip);
            // After the item is removed, the server's panel values replace the hero's attributes.
            hero.SetAttr(response.panelStruct);

            Mvc.Send(NC.EquipDB_Refresh);
            Mvc.Send(NC.HeroDBUpDate);

            Mvc.Close(DischargeEquipTipsView.Name);
        }

        void StartSellAcquire(object data)
        {
            // Any type other than 1 or 2 removes nothing, but still sends SellEquipFinish, closes
            // both views and shows the popup.
            var response = (StartSellAcquireResponse) data;

            //类型为1:神器   2:装备
            if (response.type==2)
            {
                for (int i = 0; i < response.bagIds.Length; i++)
                {
                    DB.NewEquipDB.RemoveEquip(response.bagIds[i]);
                }

                Mvc.Send(NC.EquipDB_Refresh);
            }
            else if (response.type == 1)
            {
                for (int i = 0; i < response.bagIds.Length; i++)
                {
                    DB.ArtifactDB.RemoveArtifact(response.bagIds[i]);
                }
                Mvc.Send(NC.ArtifactDB_Refresh);

            }
            // The sold ids are sent as a list, whatever the type.
            Mvc.Send(NC.SellEquipFinish,response.bagIds.ToList());
            Mvc.Close(SellAffirmView.Name);
            Mvc.Close(EquipInfoView.Name);
            Mvc.Open(MessagePopupView.Name,"出售成功");
        }

        /// <summary>
        /// 展示出售
        /// </summary>
        /// <param name="data"></param>

        void ShowSellAcquire(object data)
        {
            var response = (ShowSellAcquireResponse) data;
          

           // The whole reply is handed to the sell confirm view, and no DB state changes here.
           Mvc.Open(SellAffirmView.Name,response);
        }

        void S_BagEquipLock(object data)
        {
            var response = (BagEquipLockResponse) data;
            // The lock state is written first. Only a lock (haveLock not 0) also sends
            // EquipMake_Lock, and both cases end with a DB refresh.
            DB.NewEquipDB.EquipLockStateUpdata(response.bagId,response.haveLock);


            if (response.haveLock==0)
            {
                Mvc.Open(MessagePopupView.Name,"已解除装备保护");
            }
            else
            {
                Mvc.Open(MessagePopupView.Name,"已开启装备保护");
                Mvc.Send(NC.EquipMake_Lock);
            }
            

            Mvc.Send(NC.EquipDB_Refresh);
        }

        void S_NewWearEquip(object data)
        {
            var response = (NewWearEquipResponse) data;
            
            var hero = DB.NewHeroDB.GetHero(response.heroBagId);

            var equip =selfDB.GetEquip(response.equipBagId);

            // An empty oldEquipBagId means no item is being replaced. Otherwise the old item loses
            // its wearer and haveWear. Its optionalState drops to 0 only when it is unlocked; a
            // locked old item keeps its previous value.
            if (response.oldEquipBagId!="")
            {
                var oldEquip = DB.NewEquipDB.GetEquip(response.oldEquipBagId);
                oldEquip.SetWaerEquipHero("0");
                oldEquip.haveWear = 0;
                if (oldEquip.haveLock==0)
                {
                    oldEquip.optionalState = 0;
                }
            }
            // 如果之前有英雄穿戴，则先对英雄脱下装备
            if (equip.Hero() != null)
            {
                equip.Hero().RemoveEquip(equip);
            }

            // 更新装备的穿戴信息

            equip.SetWaerEquipHero(response.heroBagId);
            // A newly worn item is marked unavailable (-1), whatever its lock state.
            equip.haveWear = 1;
            equip.optionalState = -1;

            // The hero's equipment is updated before its attributes are set from the reply's
            // panel.
            hero.AddOrUpdateEquip(equip);
            hero.SetAttr(response.panelStruct);

            Mvc.Send(NC.EquipDB_Refresh);
            Mvc.Send(NC.HeroDBUpDate);
            
            GameLog.EltaviaInfo1("装备的数量："+DB.EquipDB.GetEquipList().Count);
        }

        void IntensifyEquip(object data)
        {
            var response = (NewIntensifyEquipResponse) data;

            var equip = selfDB.GetEquip(response.equipBagId);
            // Power, level and exp are copied straight from the reply. SetCurrentAttr runs last,
            // so it uses the new intensifyLevel.
            equip.fightPower = response.warPower;
            equip.intensifyLevel = response.equipLv;
            equip.intensifyExp = response.IntensifyExp;
            
            equip.SetAddAttr(response.addList);


          // The new level is also written to the DB by bag id.
          selfDB.EquipLvUpdate(response.equipBagId, response.equipLv);

            // Only a worn item updates a hero's copy of it and that hero's panel attributes.
            if (equip.Hero() != null)
            {
                equip.Hero().AddOrUpdateEquip(equip);
            }

            var hero = equip.Hero();
            if (hero != null)
            {
                hero.SetAttr(response.panelStruct);
            }

            equip.SetCurrentAttr(equip.intensifyLevel,equip.mainAttr,equip.tid);

            Mvc.Send(NC.EquipDB_Refresh);
            Mvc.Send(NC.HeroDBUpDate);
            Mvc.Send(NC.Equip_Intensify);
            Mvc.Open(MessagePopupView.Name,"强化成功");
        }

        void S_NewGetEquipBagList(object data)
        {
            var response = (NewGetEquipBagListResponse) data;
            // The bag list reply fills the DB and the grid count, then reports "EquipModule" as
            // loaded through Loading_Init_Finish.
            DB.NewEquipDB.AddEquipRange(response.equipBagList);
            DB.NewEquipDB.BagGridCount = response.equipAmount;
            Mvc.Send(NC.EquipDB_Refresh);
            Mvc.Send(NC.Loading_Init_Finish,"EquipModule");
        }

        public override void TakeServer()
        {
            // The reply to this request is handled by S_NewGetEquipBagList.
            SocketRequests.NewGetEquipBagList();
        }
    }
}
