/*
 * Defines integer identifiers, each a static field whose name mostly ends in Btn, grouped by name
 * prefix so that a screen's main entry is usually followed by its sub-entries in ascending values.
 * No field is const or readonly, so any code can reassign a value at runtime and every reader sees
 * the change. The values also cannot be used as case labels in a switch statement, which needs
 * compile-time constants. The values run from 1 to 325 with some numbers skipped, plus one field
 * set apart at 1000.
 */
namespace Script.game.constant
{
    public class DotConst
    {
        /// <summary>
        /// The constructor is empty and every member is static, so an instance carries no state and
        /// all values are read through the class name, for example DotConst.cityBtn.
        /// </summary>
        public DotConst()
        {
        }

        /// <summary>
        /// This value sits at 1000, far above the highest of the other values (325), so a range
        /// check such as value &lt;= 325 would leave it out.
        /// </summary>
        public static int Guide_Noviceguidance = 1000;
        /// <summary>
        /// Numbering starts here at 1 and rises by one per field through this first group, so
        /// declaration order matches numeric order up to 11.
        /// </summary>
        public static int cityBtn = 1;
        public static int pantheonBtn = 2;
        public static int godstempleBtn = 3;
        public static int worshipBtn = 4;
        public static int Free_worshipBtn = 5;
        public static int Senior_worshipBtn = 6;
        public static int get_benefitsBtn = 7;
        public static int worship_ruleBtn = 8;
        public static int Yesterday_rankingBtn = 9;
        public static int Yesterday_ranking_leaveBtn = 10;
        public static int Ascension_get_awardBtn = 11;
        /// <summary>
        /// The artifact temple entry is 12, and its six slot sub-entries take 13 to 18 in the order
        /// weapon, clothes, trousers, shoe, ring, necklace. EquipConst numbers necklace 4, ring 5
        /// and shoes 6, so a fixed offset of 12 maps weapon 1 to 13 but gives 18 for shoes rather
        /// than 16.
        /// </summary>
        public static int Artifact_templeBtn = 12;
        public static int Artifact_temple_weaponBtn = 13;
        public static int Artifact_temple_clothesBtn = 14;
        public static int Artifact_temple_trousersBtn = 15;
        public static int Artifact_temple_shoeBtn = 16;
        public static int Artifact_temple_ringBtn = 17;
        public static int Artifact_temple_necklaceBtn = 18;
        public static int StadiumBtn = 19;
        /// <summary>
        /// The wish entry is 20, but theogonyBtn takes 21 before the wish sub-entries resume at 22,
        /// so the wish group is not one unbroken run after its parent.
        /// </summary>
        public static int WishBtn = 20;
        public static int theogonyBtn = 21;
        public static int Wish_ruleBtn = 22;
        public static int Wish_oneBtn = 23;
        public static int Wish_tenBtn = 24;
        /// <summary>
        /// The box number in each name is added to 24 to give the value: box1 is 25 and box3 is 27.
        /// </summary>
        public static int Wish_box1Btn = 25;
        public static int Wish_box2Btn = 26;
        public static int Wish_box3Btn = 27;
        public static int InheritingResonanceBtn = 28;
        public static int InheritingResonance_jiahaoBtn = 29;
        public static int InheritingResonance_cancelBtn = 30;
        public static int GovernmentaffairshallBtn = 31;
        public static int Governmentaffairshall_Knighthood_getBtn = 32;
        /// <summary>
        /// The auction house run spans 33 to 48, but ProspectusBtn at 38 sits inside it without the
        /// auctionhouse prefix, so a prefix search and a range search give different sets.
        /// </summary>
        public static int city_auctionhouseBtn = 33;
        public static int auctionhouse_shoppingBtn = 34;
        public static int auctionhouse_seekBtn = 35;
        public static int auctionhouse_purchaseBtn = 36;
        public static int auctionhouse_sellBtn = 37;
        public static int ProspectusBtn = 38;
        public static int auctionhouse_sell_deitiesBtn = 39;
        public static int auctionhouse_sell_equipBtn = 40;
        /// <summary>
        /// The hour count in each name is not the value: the 12, 24 and 48 hour entries are simply
        /// 41, 42 and 43.
        /// </summary>
        public static int Consignment_for_12hoursBtn = 41;
        public static int Consignment_for_24hoursBtn = 42;
        public static int Consignment_for_48hoursBtn = 43;
        public static int auctionhouse_sell_resetBtn = 44;
        public static int auctionhouse_sell_AddedBtn = 45;
        public static int auctionhouse_seek_storagerackBtn = 46;
        public static int auctionhouse_seek_RetrieveBtn = 47;
        public static int auctionhouse_seek_AllgetbackBtn = 48;
        /// <summary>
        /// The smithy takes 49 to 54, and the smelter group follows at 55 to 57 before the rebirth
        /// pair at 58 and 59.
        /// </summary>
        public static int smithyBtn = 49;
        public static int smithy_Identification_interfaceBtn =50;
        public static int smithy_authenticateBtn = 51;
        public static int smithy_Washs_practice_pageBtn = 52;
        public static int smithy_sophisticationBtn = 53;
        public static int smithy_replaceBtn = 54;
        public static int smelterBtn = 55;
        public static int Equipped_with_ovenBtn = 56;
        public static int melt_downBtn = 57;
        public static int gods_rebirthBtn = 58;
        public static int rebirthBtn = 59;
        public static int arenaBtn = 60;
        public static int arena_challengeBtn = 61;
        public static int arena_makewarBtn = 62;
        public static int arena_refreshBtn = 63;
        /// <summary>
        /// challenge_buyBtn has no arena prefix but falls inside the arena run of 60 to 69.
        /// </summary>
        public static int challenge_buyBtn = 64;
        public static int arena_defense_formationBtn = 65;
        public static int arena_defense_formation_saveBtn = 66;
        public static int arena_recordBtn = 67;
        public static int arena_rewardsBtn = 68;
        public static int arena_SportsshopBtn = 69;
        public static int city_taskBtn = 70;
        public static int Mission_Rewards_getBtn = 71;
        /// <summary>
        /// The five reward boxes take 72 to 76, and each value is 71 plus the name's number divided
        /// by 20: box60 gives 71 + 3 = 74.
        /// </summary>
        public static int daily_task_box20Btn = 72;
        public static int daily_task_box40Btn = 73;
        public static int daily_task_box60Btn = 74;
        public static int daily_task_box80Btn = 75;
        public static int daily_task_box100Btn = 76;
        /// <summary>
        /// The bloody palace group runs 77 to 83 with no gaps, followed by mail at 84 to 87.
        /// </summary>
        public static int bloody_palaceBtn = 77;
        public static int bloody_palace_expeditionBtn = 78;
        public static int bloody_palace_FrequencybuyBtn = 79;
        public static int bloody_palace_resetBtn = 80;
        public static int bloody_palace_teamBtn = 81;
        public static int bloody_palace_bonusesBtn = 82;
        public static int bloody_palace_BackpackrecordBtn = 83;
        public static int mailBtn = 84;
        public static int mail_getBtn = 85;
        public static int mail_onekeygetBtn = 86;
        public static int mail_delete_readBtn = 87;
        /// <summary>
        /// The escort and plunder entries share the unbroken run 88 to 99.
        /// </summary>
        public static int escort_MaterialsBtn = 88;
        public static int escort_taskBtn = 89;
        public static int refresh_MaterialsBtn = 90;
        public static int onekey_legendBtn = 91;
        public static int begin_escortBtn = 92;
        public static int escort_recordBtn = 93;
        public static int player_listBtn = 94;
        public static int map_playerBtn = 95;
        public static int plunderBtn = 96;
        public static int refresh_playerBtn = 97;
        public static int intruderBtn = 98;
        public static int gotoBtn = 99;
        /// <summary>
        /// The mob place group takes 100 to 103, and the red packet entry at 104 follows it.
        /// </summary>
        public static int MobPlaceBtn = 100;
        public static int MobPlace_challengeBtn = 101;
        public static int MobPlace_challenge_EmbattleBtn = 102;
        public static int MobPlace_CinderellaManBtn = 103;
        public static int open_redpacketBtn = 104;
        public static int Ancient_ruinsBtn = 105;
        public static int Ancient_ruins_challengeBtn = 106;
        public static int Ancient_ruins_continue_challengeBtn = 107;
        /// <summary>
        /// The seven-day goal group starts at 108, and the entry for day N is 109 + N: the first
        /// day is 110 and the seventh is 116.
        /// </summary>
        public static int Days_goalBtn = 108;
        public static int Days_goal_RewardforBtn = 109;
        public static int Days_goal_firstdayBtn = 110;
        public static int Days_goal_DayTwoBtn = 111;
        public static int Days_goal_diebtertBtn = 112;
        public static int Days_goal_DayFourBtn = 113;
        public static int Days_goal_DayFiveBtn = 114;
        public static int Days_goal_DaySixBtn = 115;
        public static int Days_goal_SeventhDayBtn = 116;
        /// <summary>
        /// The account entries take 117 to 120.
        /// </summary>
        public static int photo_charBtn = 117;
        public static int switch_accountBtn = 118;
        public static int DSS_DistributedSwitchServerBtn= 119;
        public static int Change_nicknameBtn = 120;
        /// <summary>
        /// No field holds 121, so the expedition group resumes at 122. Code that walks every number
        /// from 1 to the highest value must therefore allow for numbers with no named field.
        /// </summary>
        public static int expeditionBtn = 122;
        public static int expedition_Quick_challengesBtn = 123;
        public static int expedition_Quick_challenges_makewarBtn = 124;
        public static int expedition_SkadaBtn = 125;
        public static int expedition_Combat_playbackBtn = 126;
        public static int Hang_boxBtn = 127;
        public static int Hang_box_ActivityBtn = 128;
        public static int Hang_box_drawBtn = 129;
        public static int expedition_EmbattleBtn = 130;
        /// <summary>
        /// The formation shapes take 131 to 139, and the formation using and lineup entries follow
        /// at 140 and 141.
        /// </summary>
        public static int pentacleBtn = 131;
        public static int trapezoidBtn = 132;
        public static int Resource_SubnetBtn = 133;
        public static int wall_of_ironBtn = 134;
        public static int hammerBtn = 135;
        public static int balanceBtn = 136;
        public static int doublevaneBtn = 137;
        public static int coneBtn = 138;
        public static int rageBtn = 139;
        public static int Formation_usingBtn = 140;
        public static int Lineup_combinationBtn = 141;
        public static int screening_informationBtn = 142;
        public static int screening_information_Another_challengeBtn = 143;
        public static int screening_information_challengeBtn = 144;
        /// <summary>
        /// After resource_copyBtn at 145, five copies each take three consecutive values in the
        /// order entry, challenge, sweep. The k-th copy, counting k from 0, starts at 146 + 3k, so
        /// awakening (k = 4) starts at 158 and ends at 160.
        /// </summary>
        public static int resource_copyBtn = 145;
        public static int binding_silver_copyBtn = 146;
        public static int binding_silver_copy_challengeBtn = 147;
        public static int binding_silver_copy_sweepBtn = 148;
        public static int Exploits_copyBtn = 149;
        public static int Exploits_copy_challengeBtn = 150;
        public static int Exploits_copy_sweepBtn = 151;
        public static int wash_copyBtn = 152;
        public static int wash_copy_challengeBtn = 153;
        public static int wash_copy_sweepBtn = 154;
        public static int reincarnation_copyBtn = 155;
        public static int reincarnation_copy_challengeBtn = 156;
        public static int reincarnation_copy_sweepBtn = 157;
        public static int awakening_copyBtn = 158;
        public static int awakening_copy_challengeBtn = 159;
        public static int awakening_copy_sweepBtn = 160;
        /// <summary>
        /// The BOOS entry and its three sub-entries take 161 to 164.
        /// </summary>
        public static int BOOSBtn = 161;
        public static int BOOS_goBtn = 162;
        public static int BOOS_empty_selectBtn = 163;
        public static int BOOS_voluntarily_selectBtn = 164;
        public static int newresultBtn = 165;
        public static int newresult_getBtn = 166;
        public static int expedition_taskBtn = 167;
        public static int expedition_achieveBtn = 167;
        public static int boos_challengeBtn = 168;
        /// <summary>
        /// The world map entry is 169, and its 27 place entries take 170 to 196, ending with
        /// Place_toBtn.
        /// </summary>
        public static int expedition_worldmapBtn = 169;
        public static int worldmap_cityBtn = 170;
        public static int worldmap_Linacre_forestBtn = 171;
        public static int worldmap_Fort_forestBtn = 172;
        public static int worldmap_three_valleyBtn = 173;
        public static int worldmap_Fra_hillsBtn = 174;
        public static int worldmap_Ski_hillsBtn = 175;
        public static int worldmap_Bernanke_watersBtn= 176;
        public static int worldmap_West_mountainBtn = 177;
        public static int worldmap_hk_watersBtn = 178;
        public static int worldmap_Sirenum_desertBtn = 179;
        public static int worldmap_hereby_mountainsBtn = 180;
        public static int worldmap_Victoria_StraitBtn = 181;
        public static int worldmap_Puya_desertBtn = 182;
        public static int worldmap_Jos_portBtn = 183;
        public static int worldmap_Vaia_mountainsBtn = 184;
        public static int worldmap_Samalga_PassBtn = 185;
        public static int worldmap_urmak_gorgeBtn = 186;
        public static int worldmap_MALA_highlandBtn = 187;
        public static int worldmap_Jaora_highlandBtn = 188;
        public static int worldmap_Gamma_mountainsBtn = 189;
        public static int worldmap_Penn_hillsBtn = 190;
        public static int worldmap_Nauru_lakesBtn = 191;
        public static int worldmap_Saffo_desertBtn = 192;
        public static int worldmap_lotus_lakeBtn = 193;
        public static int worldmap_Silkma_peakBtn = 194;
        public static int worldmap_GUAM_straitBtn = 195;
        public static int Place_toBtn = 196;
        /// <summary>
        /// The gods group starts at 198, and its sub-entries fill 199 to 237 with one gap.
        /// </summary>
        public static int godsBtn = 198;
        public static int never_impulseBtn = 199;
        public static int never_impulse_ResetonceBtn = 200;
        public static int never_impulse_ResetAllBtn = 201;
        public static int gods_replaceBtn = 202;
        public static int gods_contrastBtn = 203;
        public static int gods_plusBtn = 204;
        public static int join_PreparationsBtn = 205;
        public static int affirm_joinBtn = 206;
        public static int fetterBtn = 207;
        public static int fetter_activateBtn = 208;
        public static int gods_equipmentBtn = 209;
        public static int Onekey_bottomsBtn = 210;
        public static int Rapid_wearBtn = 211;
        /// <summary>
        /// The seven slot entries from 212 to 218 use yet another order (mail, cuish, boots,
        /// weapon, pendant, ring, wing), so they cannot be mapped by a fixed offset to EquipConst's
        /// slots or to the artifact temple entries at 13 to 18.
        /// </summary>
        public static int Healing_Mail_equipBtn = 212;
        public static int cuish_equipBtn = 213;
        public static int Boots_equipBtn = 214;
        public static int weapon_equipBtn = 215;
        public static int pendant_equipBtn = 216;
        public static int ring_equipBtn = 217;
        public static int wing_equipBtn = 218;
        public static int equipment_replace_topBtn = 219;
        public static int equipment_replace_bottomBtn = 220;
        public static int equipment_dischargeBtn = 221;
        /// <summary>
        /// Forging takes 222 to 224, the Lagna entries 225 to 227, and sophistication 228 to 230,
        /// each as a small run after its own page entry.
        /// </summary>
        public static int equipment_forgeBtn = 222;
        public static int Forging_oneBtn = 223;
        public static int forge_RepeatedlyBtn = 224;
        public static int equipment_LagnaBtn = 225;
        public static int equipment_Lagna_AutoSelectBtn = 226;
        public static int equipment_Lagna_cultivateBtn = 227;
        public static int equipment_sophisticationBtn = 228;
        public static int equipment_property_sophisticationBtn = 229;
        public static int equipment_property_replaceBtn = 230;
        /// <summary>
        /// The gods pages alternate between a page entry and its action: the upgrade page is 231
        /// with the action at 232, the metempsychosis page is 233 with wash and suicide at 234 and
        /// 235, and the awakening page is 236 with the action at 237.
        /// </summary>
        public static int gods_Upgrade_pageBtn = 231;
        public static int gods_upgradeBtn = 232;
        public static int gods_Metempsychosis_pageBtn = 233;
        public static int gods_washBtn = 234;
        public static int gods_suicideBtn = 235;
        public static int gods_awakening_pageBtn = 236;
        public static int gods_awakeningBtn = 237;
        /// <summary>
        /// The knapsack tabs take 239 to 245, and the recycle entry is 247 rather than 246.
        /// </summary>
        public static int knapsackBtn = 239;
        public static int knapsack_propBtn = 240;
        public static int knapsack_godsBtn = 241;
        public static int knapsack_equipmentBtn = 242;
        public static int knapsack_debrisBtn = 243;
        public static int knapsack_wingBtn = 244;
        public static int knapsack_compoundBtn = 245;
        public static int knapsack_recycleBtn = 247;
        /// <summary>
        /// The recycle filters run 248 to 255 in three sets: gods 248 to 251, fragments 252 to 254,
        /// and wings at 255.
        /// </summary>
        public static int Immo_Blue_spiritBtn = 248;
        public static int Immo_Purple_godsBtn = 249;
        public static int Immo_check_godsBtn = 250;
        public static int knapsack_equipment_Confirm_recyclingBtn = 251;
        public static int Immo_FragmentsBlueBtn = 252;
        public static int Immo_Purple_piecesBtn = 253;
        public static int Immo_Checkthe_debrisBtn = 254;
        public static int Backpack_wings_Confirm_recycleBtn = 255;
        /// <summary>
        /// The store group spans 257 to 266, with each shop's buy and refresh entries directly
        /// after that shop's own value.
        /// </summary>
        public static int storeBtn = 257;
        public static int General_StoreBtn = 258;
        public static int General_Store_buyBtn = 259;
        public static int General_Store_buyConfirmBtn = 260;
        public static int chip_StoreBtn = 261;
        public static int chip_Store_buyBtn = 262;
        public static int chip_Store_RefreshBtn = 263;
        public static int store_Sports_shopBtn = 264;
        public static int Sports_shop_buyBtn = 265;
        public static int store_auction_companyBtn = 266;
        /// <summary>
        /// This entry and the next four lack the Btn suffix, and their values 267 to 271 follow the
        /// store run. They are unrelated to the seven-day goal run at 108 to 116, despite the
        /// shared Days_goal prefix.
        /// </summary>
        public static int Days_goal_purchase = 267;
        public static int Main_Quest_get = 268;
        public static int achievements = 269;
        public static int achievements_get = 270;
        public static int Daily_Ques = 271;
        public static int knapsack_prop_extendBtn = 272;
        /// <summary>
        /// Declaration order breaks from numeric order here: equipment is 274 but is declared
        /// before gods at 273, and the wing entry is 276.
        /// </summary>
        public static int knapsack_equipment_extendBtn = 274;
        public static int knapsack_gods_extendBtn = 273;
        public static int knapsack_wing_extendBtn = 276;

        /// <summary>
        /// Each name with a 2 suffix repeats a world map entry from 170 to 196 in the same order,
        /// at exactly 108 higher. For example, worldmap_cityBtn 170 + 108 = 278, and Place_toBtn
        /// 196 + 108 = 304.
        /// </summary>
        public static int worldmap_cityBtn2 = 278;
        public static int worldmap_Linacre_forestBtn2 = 279;
        public static int worldmap_Fort_forestBtn2 = 280;
        public static int worldmap_three_valleyBtn2 = 281;
        public static int worldmap_Fra_hillsBtn2 = 282;
        public static int worldmap_Ski_hillsBtn2 = 283;
        public static int worldmap_Bernanke_watersBtn2 = 284;
        public static int worldmap_West_mountainBtn2 = 285;
        public static int worldmap_hk_watersBtn2 = 286;
        public static int worldmap_Sirenum_desertBtn2 = 287;
        public static int worldmap_hereby_mountainsBtn2 = 288;
        public static int worldmap_Victoria_StraitBtn2 = 289;
        public static int worldmap_Puya_desertBtn2 = 290;
        public static int worldmap_Jos_portBtn2 = 291;
        public static int worldmap_Vaia_mountainsBtn2 = 292;
        public static int worldmap_Samalga_PassBtn2 = 293;
        public static int worldmap_urmak_gorgeBtn2 = 294;
        public static int worldmap_MALA_highlandBtn2 = 295;
        public static int worldmap_Jaora_highlandBtn2 = 296;
        public static int worldmap_Gamma_mountainsBtn2 = 297;
        public static int worldmap_Penn_hillsBtn2 = 298;
        public static int worldmap_Nauru_lakesBtn2 = 299;
        public static int worldmap_Saffo_desertBtn2 = 300;
        public static int worldmap_lotus_lakeBtn2 = 301;
        public static int worldmap_Silkma_peakBtn2 = 302;
        public static int worldmap_GUAM_straitBtn2 = 303;
        public static int Place_toBtn2 = 304;
        /// <summary>
        /// The number in each online reward name is not its position. The n-th sub-entry, counting
        /// from 1, has the value 306 + n, so Online_rewards15Btn, the fourth, is 310.
        /// </summary>
        public static int Online_rewardsBtn = 306;
        public static int Online_rewards1Btn = 307;
        public static int Online_rewards5Btn = 308;
        public static int Online_rewards10Btn = 309;
        public static int Online_rewards15Btn = 310;
        public static int Online_rewards30Btn = 311;
        public static int Online_rewards45Btn = 312;
        /// <summary>
        /// The field entry and the city scene entry take 314 and 315.
        /// </summary>
        public static int fieldBtn = 314;
        public static int city_scnBtn = 315;
        /// <summary>
        /// The calendar pair takes 317 and 318.
        /// </summary>
        public static int calendar_monthBtn = 317;
        public static int calendar_month_signBtn = 318;
        /// <summary>
        /// The discount mall run at 321 to 323 sits between the custom entries at 319 and 320 and
        /// the custom task entries at 324 and 325.
        /// </summary>
        public static int customBtn = 319;
        public static int custom_signBtn = 320;
        public static int Discount_mallBtn = 321;
        public static int Discount_mall_buyBtn = 322;
        public static int Discount_mall_refreshBtn = 323;
        public static int custom_taskBtn = 324;
        /// <summary>
        /// At 325, this is the highest value in the class apart from the 1000 entry.
        /// </summary>
        public static int custom_task_getBtn = 325;
    }
}
