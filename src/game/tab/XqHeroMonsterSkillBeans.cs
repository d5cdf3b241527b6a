/*
 * Declares table row classes made only of public fields, with no declared constructors or logic,
 * so any loading, lookup or checking of these values happens in other code. Parent rows nest lists
 * of small child row classes; for example, a hero up-star row holds five lists whose element
 * classes each carry an item id and an item count. No field in this file has an initializer, so
 * every list and string starts null and every number starts at zero until something assigns it.
 * Several child classes have identical shapes but are separate types, so values move between them
 * only by copying field by field.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace game.tab
{
    /// <summary>
    /// The intimacy1 list is null until assigned, so code that walks it should check for null
    /// first. Lv is capitalized, unlike the lowercase lv used in the monster and skill rows.
    /// </summary>
    public class XqHeroIntimacyBean
    {
        public int id;
        public int plan;
        public int Lv;
        public List<XqHeroIntimacyIntimacy1Bean> intimacy1;
    }
    
    
    
    /// <summary>
    /// Element of intimacy1: two int keys plus a double value, so fractional amounts are kept while
    /// star and id stay whole numbers.
    /// </summary>
    public class XqHeroIntimacyIntimacy1Bean
    {
        public int star;
        public int id;
        public double value;
    }
    
    
    
    /// <summary>
    /// Holds three range lists whose element classes share one shape (min, max, coe) but are
    /// distinct types, so a helper written for one list type will not accept the other two.
    /// </summary>
    public class XqHeroPanelPowerBean
    {
        public int id;
        public List<XqHeroPanelPowerSpeed_coeBean> speed_coe;
        public List<XqHeroPanelPowerHit_coeBean> hit_coe;
        public List<XqHeroPanelPowerDodge_coeBean> dodge_coe;
    }
    
    
    
    /// <summary>
    /// One range entry: an int min and max with a double coe. Nothing here enforces min &lt;= max
    /// or keeps ranges from overlapping; that depends entirely on the assigned data.
    /// </summary>
    public class XqHeroPanelPowerSpeed_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
    
    
    
    /// <summary>
    /// Same layout as the speed_coe element, kept as its own type for the hit_coe list.
    /// </summary>
    public class XqHeroPanelPowerHit_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
    
    
    
    /// <summary>
    /// Same layout again, used only by dodge_coe.
    /// </summary>
    public class XqHeroPanelPowerDodge_coeBean
    {
        public int min;
        public int max;
        public double coe;
    }
    
    
    
    /// <summary>
    /// A flat row that mixes display strings, int type codes and base stats; ad, hp, defend and
    /// speed are ints, while crit through combat are doubles and can hold fractional values.
    /// </summary>
    public class XqHeroRoleBean
    {
        public int id;
        public int role_id;
        public string name;
        public int hero_type;
        public string paint_effect;
        public int role_type;
        public int hero_ck_type;
        public int limit_type;
        public int sp_type;
        public string avatar;
        public int camp;
        public string prop_icon;
        public int job;
        public string jobstr;
        public string job_icon;
        public int quality;
        public int star;
        public string positioning;
        public string hclassic;
        /// <summary>
        /// skill_list holds bare int ids, whereas skill_prop pairs each prop with a double value
        /// through its own child class.
        /// </summary>
        public List<int> skill_list;
        public List<XqHeroRoleSkill_propBean> skill_prop;
        public List<int> intimacy_skill;
        public int intimacy_plan;
        public int waking_type;
        public int prop_type;
        public int num;
        /// <summary>
        /// local is a plain int list; if nothing assigns it, it stays null rather than empty.
        /// </summary>
        public List<int> local;
        public int suipian;
        public int ad;
        public int hp;
        public int defend;
        public int speed;
        public double crit;
        public double crit_damage;
        public double atk_pinch;
        public double effect_hit;
        public double effect_resist;
        public double combat;
    }
    
    
    /// <summary>
    /// Element of skill_prop: an int key plus a double value.
    /// </summary>
    public class XqHeroRoleSkill_propBean
    {
        public int prop;
        public double value;
    }
    
    
    /// <summary>
    /// Three parallel zone lists, one element class each, all with the same num, id and val fields.
    /// </summary>
    public class XqHeroStampBean
    {
        public int id;
        public List<XqHeroStampZone_fiveBean> zone_five;
        public List<XqHeroStampZone_fourBean> zone_four;
        public List<XqHeroStampZone_threeBean> zone_three;
    }
    
    
    
    /// <summary>
    /// num and id are ints and val is a double; the four and three variants below repeat this
    /// layout exactly.
    /// </summary>
    public class XqHeroStampZone_fiveBean
    {
        public int num;
        public int id;
        public double val;
    }
    
    
    
    public class XqHeroStampZone_fourBean
    {
        public int num;
        public int id;
        public double val;
    }
    
    
    
    public class XqHeroStampZone_threeBean
    {
        public int num;
        public int id;
        public double val;
    }
    
    
    
    /// <summary>
    /// Unlike most row classes here, this one has no id field. numb and ky_name are ints, and the
    /// remaining three fields are strings.
    /// </summary>
    public class XqHeroStampcolorBean
    {
        public int numb;
        public int ky_name;
        public string name;
        public string color_value;
        public string color;
    }
    
    
    
    /// <summary>
    /// talent_map is a flat list of ints with no nested child class.
    /// </summary>
    public class XqHeroTalentMapBean
    {
        public int id;
        public List<int> talent_map;
    }
    
    
    
    /// <summary>
    /// Five lists ordered from starup_five down to starup_one. Each element type holds an itemid
    /// and itemnum pair.
    /// </summary>
    public class XqHeroUpStarBean
    {
        public int id;
        public List<XqHeroUpStarStarup_fiveBean> starup_five;
        public List<XqHeroUpStarStarup_fourBean> starup_four;
        public List<XqHeroUpStarStarup_threeBean> starup_three;
        public List<XqHeroUpStarStarup_twoBean> starup_two;
        public List<XqHeroUpStarStarup_oneBean> starup_one;
    }
    
    
    
    /// <summary>
    /// The item id and count pair is repeated verbatim in the four classes that follow. Any field
    /// added here would have to be added to each of them to keep the layouts aligned.
    /// </summary>
    public class XqHeroUpStarStarup_fiveBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqHeroUpStarStarup_fourBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqHeroUpStarStarup_threeBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqHeroUpStarStarup_twoBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqHeroUpStarStarup_oneBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    /// <summary>
    /// Three int fields plus a list of sell entries. The list element uses amount where the up-star
    /// entries use itemnum.
    /// </summary>
    public class XqHeroconvertBean
    {
        public int id;
        public int intimacy_amount;
        public int intimacy;
        public int hero_shatter;
        public List<XqHeroconvertHero_shatter_sellBean> hero_shatter_sell;
    }
    
    
    
    /// <summary>
    /// Pairs an itemid with an amount; both are ints, so fractional counts cannot be represented.
    /// </summary>
    public class XqHeroconvertHero_shatter_sellBean
    {
        public int itemid;
        public int amount;
    }
    
    
    
    /// <summary>
    /// Six fixed double slots from sup_zero to sup_five. A seventh value would need a new field,
    /// since there is no list here.
    /// </summary>
    public class XqHeropropertyBean
    {
        public int id;
        public double sup_zero;
        public double sup_one;
        public double sup_two;
        public double sup_three;
        public double sup_four;
        public double sup_five;
    }
    
    
    
    /// <summary>
    /// Holds a name, a note and a list of id and level pairs.
    /// </summary>
    public class XqMonsterMoreBean
    {
        public int id;
        public string name;
        public List<XqMonsterMoreMonster_arrayBean> monster_array;
        public string note;
    }
    
    
    
    /// <summary>
    /// Same two ints as the monster team array element, but a separate type.
    /// </summary>
    public class XqMonsterMoreMonster_arrayBean
    {
        public int id;
        public int lv;
    }
    
    
    /// <summary>
    /// The three reward lists use different shapes: reward gives a fixed num, drop_reward gives an
    /// int min and max, and pro_reward adds a double weight to a num.
    /// </summary>
    public class XqMonsterTeamBean
    {
        public int id;
        public string name;
        public List<XqMonsterTeamMonster_arrayBean> monster_array;
        public int monster_power;
        public List<int> more_monster;
        /// <summary>
        /// state_records entries hold two ints, health and buff.
        /// </summary>
        public List<XqMonsterTeamState_recordsBean> state_records;
        public List<int> show_rewards;
        public List<XqMonsterTeamRewardBean> reward;
        public List<XqMonsterTeamDrop_rewardBean> drop_reward;
        public List<XqMonsterTeamPro_rewardBean> pro_reward;
    }
    
    
    
    public class XqMonsterTeamMonster_arrayBean
    {
        public int id;
        public int lv;
    }
    
    
    
    /// <summary>
    /// Both fields are ints, and both read as zero when the source gives no value.
    /// </summary>
    public class XqMonsterTeamState_recordsBean
    {
        public int health;
        public int buff;
    }
    
    
    
    public class XqMonsterTeamRewardBean
    {
        public int itemid;
        public int num;
    }
    
    
    
    /// <summary>
    /// Unlike reward, this entry carries an int min and max instead of a single count.
    /// </summary>
    public class XqMonsterTeamDrop_rewardBean
    {
        public int itemid;
        public int min;
        public int max;
    }
    
    
    
    /// <summary>
    /// weight is a double, so fractional weights are kept exactly as assigned.
    /// </summary>
    public class XqMonsterTeamPro_rewardBean
    {
        public int itemid;
        public int num;
        public double weight;
    }
    
    
    /// <summary>
    /// Differs from XqXqSkillBean only by the extra common_attack field and by the type of its
    /// hall_prop elements. Because the two are unrelated classes, neither can be assigned to the
    /// other.
    /// </summary>
    public class XqSkillBean
    {
        public int id;
        public string name;
        public int share_level;
        public int common_attack;
        public int skill_type;
        public int skill_type2;
        public int skill_type3;
        public int skill_S;
        public string tab;
        public string icon;
        public int cd;
        public int soul;
        public int soul_consume;
        public int soul_skillid;
        public int Original_skillid;
        public int fighting;
        public int fighting_less;
        public int focus;
        public int focus_less;
        /// <summary>
        /// hall_prop elements pair an int propid with a double value.
        /// </summary>
        public List<XqSkillHall_propBean> hall_prop;
        public int double_target;
        public int target_choose;
        public List<int> buff_id;
        public int appear_way;
        public string background;
        public string lines;
        public string before_clip;
        public int cycle;
        public int clip;
        public int clip_soul;
        public int clip_special;
        public string mp3;
        /// <summary>
        /// lv is a list of ints here, while the monster array rows use a single int lv.
        /// </summary>
        public List<int> lv;
        public List<int> trigger_list;
        /// <summary>
        /// This identifier is made of non-ASCII characters, which C# allows. Any code that names
        /// the field must spell it exactly.
        /// </summary>
        public string 辅助列策划看;
        public int describe_section;
        public string skill_tips;
        public string skill_soul_tips;
    }
    
    
    
    public class XqSkillHall_propBean
    {
        public int propid;
        public double value;
    }
    
    
    /// <summary>
    /// buff_rate and buff_val are doubles, and the remaining numeric fields are ints. trigger is
    /// the only list.
    /// </summary>
    public class XqSkillBuffFactoryBean
    {
        public int id;
        public string name;
        public int skill_id;
        public int target;
        public int condition_relation;
        public List<int> trigger;
        public int buff_id;
        public int buff_vary;
        public double buff_rate;
        public double buff_val;
        public int bout;
        public int buff_num;
        /// <summary>
        /// next_buff is a plain int. An unset field also reads as 0, so a zero here cannot be told
        /// apart from a missing value.
        /// </summary>
        public int next_buff;
    }
    
    
    /// <summary>
    /// Four List&lt;string&gt; clip fields sit alongside single string fields. Each list stays null
    /// until assigned.
    /// </summary>
    public class XqSkillBufferBean
    {
        public int id;
        public int type;
        public int result_type;
        public int can_dispel;
        public int sub_type;
        public int repeat;
        public int max_add_num;
        public int prop_type;
        public int prop_type1;
        public int prop_type2;
        public int run_bout;
        public int round_reduce;
        public string name;
        public string name_color;
        public List<string> buff_begin_clip;
        public List<string> buff_keep_clip;
        public List<string> buff_end_clip;
        public List<string> buff_trig_clip;
        public string icon;
        public int suc_rate;
        public int round;
        /// <summary>
        /// value, value1 and value2 are doubles that sit next to the int round and suc_rate fields.
        /// </summary>
        public double value;
        public double value1;
        public double value2;
        public string short_describe;
        public string info;
    }
    
    
    /// <summary>
    /// skill_id is a string here, whereas other rows store skill_id as an int, so comparing the two
    /// needs a conversion.
    /// </summary>
    public class XqSkillClipBean
    {
        public int id;
        public string skill_id;
        public List<string> use_skill_effect;
        public List<string> bullet_effect;
        public string describe;
    }
    
    
    /// <summary>
    /// Three consume lists, each with its own element type holding itemid and itemnum.
    /// </summary>
    public class XqSkillConsumeBean
    {
        public int id;
        public List<XqSkillConsumeStrengthen_fiveBean> strengthen_five;
        public List<XqSkillConsumeStrengthen_fourBean> strengthen_four;
        public List<XqSkillConsumeStrengthen_threeBean> strengthen_three;
    }
    
    
    
    /// <summary>
    /// The four and three variants below share this exact layout.
    /// </summary>
    public class XqSkillConsumeStrengthen_fiveBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqSkillConsumeStrengthen_fourBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqSkillConsumeStrengthen_threeBean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    /// <summary>
    /// formulation is a string and coes a list of doubles. range holds double min and max pairs,
    /// unlike the int ranges in the panel power rows.
    /// </summary>
    public class XqSkillEffectBean
    {
        public int id;
        public string name;
        public int perform_time;
        public int target_id;
        public int effect_type;
        public List<string> hit_clip;
        public List<XqSkillEffectHit_pointBean> hit_point;
        public int formula_template;
        public string formulation;
        /// <summary>
        /// coes is null, not empty, when unassigned.
        /// </summary>
        public List<double> coes;
        public double suck_blood;
        public List<XqSkillEffectRangeBean> range;
        public List<int> extra_props;
        public List<int> extra_props_store;
        public List<int> buffs;
        public List<int> target_buffs;
        public int ignore_resistance;
        public int over_trigger;
        public int value2;
    }
    
    
    
    /// <summary>
    /// timing is an int and weight a double for each hit point.
    /// </summary>
    public class XqSkillEffectHit_pointBean
    {
        public int timing;
        public double weight;
    }
    
    
    
    /// <summary>
    /// min and max are doubles; nothing here keeps min no greater than max.
    /// </summary>
    public class XqSkillEffectRangeBean
    {
        public double min;
        public double max;
    }
    
    
    /// <summary>
    /// triggers is a single int here, whereas the buff factory row keeps trigger as a
    /// List&lt;int&gt;. trigger_rate and value are doubles.
    /// </summary>
    public class XqSkillEffectHarmPropBean
    {
        public int id;
        public string name;
        public int skill_id;
        public int target;
        public int condition_relation;
        public int triggers;
        public double trigger_rate;
        public int type;
        public double value;
        public int next_prop;
    }
    
    
    /// <summary>
    /// value1 through value5 are fixed double slots next to the propup_id list.
    /// </summary>
    public class XqSkillStrengthenBean
    {
        public int id;
        public string name;
        public List<XqSkillStrengthenPropup_idBean> propup_id;
        public double value1;
        public double value2;
        public double value3;
        public double value4;
        public double value5;
    }
    
    
    
    /// <summary>
    /// Element of propup_id: an int id with a double value.
    /// </summary>
    public class XqSkillStrengthenPropup_idBean
    {
        public int id;
        public double value;
    }
    
    
    /// <summary>
    /// structure and offset_arr are int lists that stay null until assigned. The rest of the fields
    /// are ints apart from name and info.
    /// </summary>
    public class XqSkillTargetBean
    {
        public int id;
        public int type;
        public int count_type;
        public int target;
        public string name;
        public int camp;
        public int include;
        public int count;
        public int fixed_find;
        public int next_search;
        public List<int> structure;
        public List<int> offset_arr;
        public string info;
    }
    
    
    /// <summary>
    /// Field names such as teigger_express and release_taget are used as spelled. Renaming one
    /// changes the member that every reader refers to.
    /// </summary>
    public class XqSkillTriggerBean
    {
        public int id;
        public string name;
        public int action;
        public int opportunity;
        public int trigger_out;
        public int condition_relation;
        public List<int> conditions;
        public int release_taget;
        public int table_type;
        /// <summary>
        /// skill_effects and conditions are int lists, while cd, effect_num and num_limit are
        /// single ints.
        /// </summary>
        public List<int> skill_effects;
        public int cd;
        public int effect_num;
        public int num_limit;
        public string teigger_express;
        public string trigger_icon;
        public string trigger_describe;
    }
    
    
    /// <summary>
    /// Only odds and prop_value are doubles; every other numeric field is an int.
    /// </summary>
    public class XqSkillTriggerConBean
    {
        public int id;
        public string name;
        public int trigger_target;
        public int act_trigger_owner;
        public int target_trigger_owner;
        public int trigger_status;
        public double odds;
        public int target;
        /// <summary>
        /// target_realation and target_realation1 keep this spelling, while state_relation does
        /// not.
        /// </summary>
        public int target_realation;
        public int target1;
        public int target_realation1;
        public int state_type;
        public int state_relation;
        public int value_type;
        public int value;
        public int prop_type;
        public double prop_value;
    }
    
    
    /// <summary>
    /// Three lists whose element classes all carry an int id and a double value.
    /// </summary>
    public class XqTalentBean
    {
        public int id;
        public List<XqTalentTalentBean> talent;
        public List<XqTalentTalent8Bean> talent8;
        public List<XqTalentTalent12Bean> talent12;
    }
    
    
    
    /// <summary>
    /// The talent8 and talent12 element classes below repeat this exact layout.
    /// </summary>
    public class XqTalentTalentBean
    {
        public int id;
        public double value;
    }
    
    
    
    public class XqTalentTalent8Bean
    {
        public int id;
        public double value;
    }
    
    
    
    public class XqTalentTalent12Bean
    {
        public int id;
        public double value;
    }
    
    
    /// <summary>
    /// Same layout as XqSkillBean minus common_attack, with its own hall_prop element class.
    /// </summary>
    public class XqXqSkillBean
    {
        public int id;
        public string name;
        public int share_level;
        public int skill_type;
        public int skill_type2;
        public int skill_type3;
        public int skill_S;
        public string tab;
        public string icon;
        public int cd;
        public int soul;
        public int soul_consume;
        public int soul_skillid;
        public int Original_skillid;
        public int fighting;
        public int fighting_less;
        public int focus;
        public int focus_less;
        public List<XqXqSkillHall_propBean> hall_prop;
        public int double_target;
        public int target_choose;
        public List<int> buff_id;
        public int appear_way;
        public string background;
        public string lines;
        public string before_clip;
        public int cycle;
        public int clip;
        public int clip_soul;
        public int clip_special;
        public string mp3;
        public List<int> lv;
        public List<int> trigger_list;
        /// <summary>
        /// Same non-ASCII identifier as in XqSkillBean; it must be spelled exactly wherever code
        /// names it.
        /// </summary>
        public string 辅助列策划看;
        public int describe_section;
        public string skill_tips;
        public string skill_soul_tips;
    }
    
    
    
    /// <summary>
    /// Same fields as XqSkillHall_propBean, but a separate type.
    /// </summary>
    public class XqXqSkillHall_propBean
    {
        public int propid;
        public double value;
    }
    
    
    /// <summary>
    /// addition is the only list, and its elements pair an int id with a double value.
    /// </summary>
    public class XqawakeBean
    {
        public int id;
        public List<XqawakeAdditionBean> addition;
    }
    
    
    
    public class XqawakeAdditionBean
    {
        public int id;
        public double value;
    }
    
    
    /// <summary>
    /// Six lists numbered starup1 to starup6 in ascending order, unlike the up-star row's
    /// five-to-one naming.
    /// </summary>
    public class XqwakeupBean
    {
        public int id;
        public List<XqwakeupStarup1Bean> starup1;
        public List<XqwakeupStarup2Bean> starup2;
        public List<XqwakeupStarup3Bean> starup3;
        public List<XqwakeupStarup4Bean> starup4;
        public List<XqwakeupStarup5Bean> starup5;
        public List<XqwakeupStarup6Bean> starup6;
    }
    
    
    
    /// <summary>
    /// The five classes that follow repeat this itemid and itemnum pair exactly.
    /// </summary>
    public class XqwakeupStarup1Bean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqwakeupStarup2Bean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqwakeupStarup3Bean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqwakeupStarup4Bean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqwakeupStarup5Bean
    {
        public int itemid;
        public int itemnum;
    }
    
    
    
    public class XqwakeupStarup6Bean
    {
        /// <summary>
        /// itemnum is an int like itemid, so it reads as zero when unassigned.
        /// </summary>
        public int itemid;
        public int itemnum;
    }
}
