/*
 * Holds one formation's item list under its uid and type id, with lookups by hero uid and a total
 * fight power. FormationItemData is a plain record for one slot, where a null uid means an NPC
 * entry in FormationFighterItem.
 */
using System.Collections.Generic;
using game;
using game.tab;
using SimpleJson;
using UnityEngine;


    public class FormationInfo
    {

        public string uid { private set; get; }
        public int typeId { private set; get; }
        public List<FormationItemData> datas { private set; get; }

        public FormationInfo(string uid, int type)
        {
            datas = new List<FormationItemData>();
            this.uid = uid;
            typeId = type;
        }

        public bool IsInFormation(string heroUid)
        {
            foreach (var item in datas)
            {
                // Linear scan with string equality; a null heroUid matches the first NPC entry.
                if (item.uid == heroUid)
                {
                    return true;
                }
            }
            return false;
        }

        public FormationItemData GetItem(string uid)
        {
            foreach (var item in datas)
            {
                if (item.uid == uid)
                {
                    return item;
                }
            }
            return null;
        }

        public virtual void SetDatas(List<FormationItemData> datas)
        {
            // The list is stored by reference, so later changes to the caller's list show up here.
            this.datas = datas;
        }

        public int GetFightPower()
        {
            int power = 0;
            foreach (var item in datas)
            {
                // Heroes are looked up by configId, and entries with no matching hero add nothing
                // to the sum.
                NewHeroModel model = DB.NewHeroDB.GetHero(item.configId);
                if (model != null)
                {
                    power += model.fightPower;
                }
            }

            return power;
        }

    }

    public class FormationItemData
    {
        public string type;
        /// <summary>
        /// Null marks an NPC entry; otherwise it names a hero.
        /// </summary>
        public string uid;
        public int position;
        public bool isNew;
        public int configId;
        public int aptId;
        public int lv;
    }
