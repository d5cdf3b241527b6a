/*
 * Builds a local battle by collecting heroes for two camps and then running a fight simulation
 * over them. Each Add call records the hero twice: as a FightRoleStruct in the result's attacker
 * or defender list, and as an initialized LocalFightRole for the scene. CreateFightResult then
 * initializes the scene with both role lists, runs FightProcess.start to fill the same result
 * object, and returns it.
 */
using UnityEngine;
using game.fight.local;
using game.proto;
using System.Collections.Generic;

/// <summary>
/// 本地战斗模拟器
/// </summary>
namespace game.common
{
	public class LocalFight
    {
        /// <summary>
        /// 模拟器生成的记录
        /// </summary>
        private FightResultResponse result;
        /// <summary>
        /// 战斗场景
        /// </summary>
        private LocalFightScene fightScene;
        /// <summary>
        /// 英雄id
        /// </summary>
        private int id = 0;

        /// <summary>
        /// Simulation roles for camp 0 and camp 1, kept in the order the heroes were added.
        /// </summary>
        private List<LocalFightRole> atkRoleList;
        private List<LocalFightRole> dcRoleList;

        public LocalFight()
        {
            this.result = new FightResultResponse();
            this.fightScene = new LocalFightScene();
            this.atkRoleList = new List<LocalFightRole>();
            this.dcRoleList = new List<LocalFightRole>();
        }

        /// <summary>
        /// Adds a camp 0 hero; ids come from one counter shared with AddDcHero, so an attacker
        /// added first and a defender added next get 0 and 1. Each role starts at zero mp out of
        /// 100, and hp doubles as max hp.
        /// </summary>
        public void AddAtkHero(int configId, int hp, int index, int lv, string name, int atk, int dc, int quality)
        {
            var data = new FightRoleStruct
            {
                camp = 0, //攻方
                configId = configId,            
                id = this.id++,
                index = index, //站位
                lv = lv, //等级
                hp = hp,    //血量
                maxHp = hp,
                name = name,
                type = 0,
                quality = quality
            };
            result.fightResult.atkList.Add(data);

            LocalFightRole role = new LocalFightRole();
            LocalRoleModel roleModel = new LocalRoleModel();
            roleModel.atk = atk;
            roleModel.dc = dc;
            roleModel.hp = hp;
            roleModel.maxHp = hp;
            roleModel.mp = 0;
            roleModel.maxMp = 100;
            // The role takes the same id as the record, which links the simulated role to its
            // entry in the result.
            role.init(data.id, index, roleModel, TableManager.GetHeroData(configId));
            this.atkRoleList.Add(role);
        }

        public int GetAtkRoleCount()
        {
            return this.atkRoleList.Count;
        }

        public void AddDcHero(int configId, int hp, int index, int lv, string name,int atk,int dc,int quality)
        {
            var data = new FightRoleStruct
            {
                camp = 1, //守方
                configId = configId,
                id = this.id++,
                index = index, //站位
                lv = lv, //等级
                hp = hp,    //血量
                maxHp = hp,
                name = name,
                type = 0,
                quality = quality
            };
            result.fightResult.dcList.Add(data);

            LocalFightRole role = new LocalFightRole();
            
            LocalRoleModel roleModel = new LocalRoleModel();
            roleModel.atk = atk;
            roleModel.dc = dc;
            roleModel.hp = hp;
            roleModel.maxHp = hp;
            roleModel.mp = 0;
            roleModel.maxMp = 100;
            role.init(data.id, index, roleModel, TableManager.GetHeroData(configId));
            this.dcRoleList.Add(role);
        }

        public int GetDcRoleCount()
        {
            return this.dcRoleList.Count;
        }

        /// <summary>
        /// Runs the simulation over whatever heroes were added and returns the result object this
        /// instance holds, the same one the Add calls wrote hero records into.
        /// </summary>
        public FightResultResponse CreateFightResult()
        {
            fightScene.init(this.atkRoleList, this.dcRoleList);

            FightProcess.start(this.fightScene, this.result);
            return this.result;
        }


    }
}
