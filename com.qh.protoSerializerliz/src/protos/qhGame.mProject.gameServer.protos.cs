// The game's network proto types, in their plainest working form: the .proto schema is not part
// of the project, so each type has its name only. A message derives from Extensible and keeps
// the fields it receives; a nested name is an enum with no members of its own.
using ProtoBuf;

namespace qhGame.mProject.gameServer.protos
{
    [ProtoContract] public partial class Cm_Activities : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_AntiqueRisesAstral : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_AntiqueUpgrade : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_AutoBattleScript : Extensible { public enum Action { } public enum ScriptType { } }
    [ProtoContract] public partial class Cm_Barracks : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Blacksmith : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Buildings : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_CityHallAffairs : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Consortia : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_CountryWar : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_CountryWarPost : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_CountryWarPost_Army : Extensible { }
    [ProtoContract] public partial class Cm_EnergyRule : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_EquipmentReinforce : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_EquipmentWash : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Example : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_FuncionSwitch : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_GmCommand : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Grab : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Grab_myHeroInfo : Extensible { }
    [ProtoContract] public partial class Cm_HeroOfRoad : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Heros : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_ItemBag : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Lieutenant : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Login_GameServer : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Logout_GameServer : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Mail : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Market : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Mission : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_MysteryCavern : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_NewBarracks : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_NewCityHallAffairs : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_NewPlayerGuides : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_OnlineRewards : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Order : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Order_Details : Extensible { }
    [ProtoContract] public partial class Cm_PayMent : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Payment : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Player : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Present : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Pve : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Pvp : Extensible { public enum Action { } public enum BattleType { } }
    [ProtoContract] public partial class Cm_Residences : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_ResourceBuy : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_ResourcePoint : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Sawmills : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_ServerTime : Extensible { }
    [ProtoContract] public partial class Cm_Signin : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Storehouse : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_Tavern : Extensible { public enum Action { } }
    [ProtoContract] public partial class Cm_TrialTower : Extensible { public enum Action { } }
    [ProtoContract] public partial class ProtoCodes : Extensible { public enum Code { } }
    [ProtoContract] public partial class Sm_Activities : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Activities_CompletePojos : Extensible { }
    [ProtoContract] public partial class Sm_Activities_Group : Extensible { }
    [ProtoContract] public partial class Sm_Activities_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_Activities_OnePojoOfGroup : Extensible { }
    [ProtoContract] public partial class Sm_Activities_PojoHasDone : Extensible { }
    [ProtoContract] public partial class Sm_AntiqueRisesAstral : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_AntiqueUpgrade : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_AutoBattleScript : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Barracks : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Barracks_BigSoldier : Extensible { }
    [ProtoContract] public partial class Sm_Barracks_Info : Extensible { }
    [ProtoContract] public partial class Sm_Blacksmith : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Blacksmith_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_Building : Extensible { public enum Status { } }
    [ProtoContract] public partial class Sm_Buildings : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Businessman : Extensible { }
    [ProtoContract] public partial class Sm_CityHallAffairs : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_CityHallAffairsInfo : Extensible { }
    [ProtoContract] public partial class Sm_CityHallAffairs_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_Common_Battle_Attr : Extensible { }
    [ProtoContract] public partial class Sm_Common_Battle_Hero : Extensible { }
    [ProtoContract] public partial class Sm_Common_Battle_NewSolider : Extensible { }
    [ProtoContract] public partial class Sm_Common_Battle_Skill : Extensible { }
    [ProtoContract] public partial class Sm_Consortia : Extensible { public enum Action { } public enum Job { } public enum LogAction { } }
    [ProtoContract] public partial class Sm_Consortia_Base : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Base1_Info : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_ConsortiaInfo : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Contribute_Info : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Contribute_Log : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Goods : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_JoinConsortia_List : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_JoinPlayer_List : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_List : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Log : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Log_List : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Market : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_PlayerInfo : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Tech_Pojo : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_WorshipPlayerId_List : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Worship_NameAndResource : Extensible { }
    [ProtoContract] public partial class Sm_Consortia_Worship_Resource : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_CountryWarPost : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_CountryWarPost_Goods : Extensible { }
    [ProtoContract] public partial class Sm_CountryWarPost_Market : Extensible { }
    [ProtoContract] public partial class Sm_CountryWarPost_Player_Hero : Extensible { }
    [ProtoContract] public partial class Sm_CountryWarPost_Player_Left : Extensible { }
    [ProtoContract] public partial class Sm_CountryWarPost_Player_Right : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_Army : Extensible { public enum ArmyStatus { } }
    [ProtoContract] public partial class Sm_CountryWar_Army_On_The_Way : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City : Extensible { public enum CityStatus { } }
    [ProtoContract] public partial class Sm_CountryWar_CityRewards : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_CityRewards_Goods : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Base : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Battling_Member : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Battling_Member_Base : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Info : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Member : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Member_Page : Extensible { public enum Country { } public enum MemberSide { } }
    [ProtoContract] public partial class Sm_CountryWar_City_Info_In_Battle_Message : Extensible { public enum MessageType { } }
    [ProtoContract] public partial class Sm_CountryWar_Goods : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_Hero_And_Loc : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_KillPlayerAndOccupiedCity : Extensible { public enum RewardsType { } }
    [ProtoContract] public partial class Sm_CountryWar_KillPlayerAndOccupiedCity_Info : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_Market : Extensible { }
    [ProtoContract] public partial class Sm_CountryWar_Self_Base_Info : Extensible { }
    [ProtoContract] public partial class Sm_DebugText : Extensible { }
    [ProtoContract] public partial class Sm_EnergyRule : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_EquipmentReinforce : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_EquipmentWash : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Example : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Feast : Extensible { }
    [ProtoContract] public partial class Sm_FuncionStatus : Extensible { public enum FuncionName { } public enum Status { } }
    [ProtoContract] public partial class Sm_FuncionSwitch : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Goods : Extensible { }
    [ProtoContract] public partial class Sm_Grab : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Grab_BattleGoods : Extensible { }
    [ProtoContract] public partial class Sm_Grab_DropGoods : Extensible { }
    [ProtoContract] public partial class Sm_Grab_PlayerInfo : Extensible { }
    [ProtoContract] public partial class Sm_Grab_heroInfo : Extensible { }
    [ProtoContract] public partial class Sm_Hero : Extensible { }
    [ProtoContract] public partial class Sm_HeroAttrChange : Extensible { }
    [ProtoContract] public partial class Sm_HeroEquipmentInfo : Extensible { }
    [ProtoContract] public partial class Sm_HeroFragment : Extensible { }
    [ProtoContract] public partial class Sm_HeroOfRoad : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_HeroOfRoad_ChapterInfo : Extensible { }
    [ProtoContract] public partial class Sm_HeroOfRoad_GiveGoods : Extensible { }
    [ProtoContract] public partial class Sm_HeroSkillInfo : Extensible { }
    [ProtoContract] public partial class Sm_Hero_Solider : Extensible { }
    [ProtoContract] public partial class Sm_Heros : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_ItemBag : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_ItemBag_ItemPojo : Extensible { }
    [ProtoContract] public partial class Sm_Lieutenant : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Login_GameServer : Extensible { public enum Action { } public enum Result { } }
    [ProtoContract] public partial class Sm_Mail : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Mail_Attachment_Pojo : Extensible { }
    [ProtoContract] public partial class Sm_Mail_Pojo : Extensible { public enum MailType { } }
    [ProtoContract] public partial class Sm_Market : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Marquee : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Mission : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Mission_Complete : Extensible { }
    [ProtoContract] public partial class Sm_Mission_Pojo : Extensible { }
    [ProtoContract] public partial class Sm_Mission_Pojos : Extensible { }
    [ProtoContract] public partial class Sm_MysteryCavern : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_MysteryCavern_Total : Extensible { }
    [ProtoContract] public partial class Sm_NewBarracks : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_NewCityHallAffairs : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_NewCityHallAffairsInfo : Extensible { }
    [ProtoContract] public partial class Sm_NewCityHallAffairsQuestion : Extensible { }
    [ProtoContract] public partial class Sm_NewCityHallAffairsRewards : Extensible { }
    [ProtoContract] public partial class Sm_NewCityHallAffairsRewardsInfo : Extensible { }
    [ProtoContract] public partial class Sm_NewPlayerGuides : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_NoticeOnlyKey : Extensible { }
    [ProtoContract] public partial class Sm_OnlineRewards : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_OnlineRewards_Info : Extensible { }
    [ProtoContract] public partial class Sm_Order : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Order_Details : Extensible { public enum Status { } }
    [ProtoContract] public partial class Sm_Order_NewOrder : Extensible { }
    [ProtoContract] public partial class Sm_PayMent : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_PayMent_CardInfo : Extensible { }
    [ProtoContract] public partial class Sm_Payment : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Payment_CardInfo : Extensible { }
    [ProtoContract] public partial class Sm_PlainCell : Extensible { }
    [ProtoContract] public partial class Sm_Player : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_PlayerUpgrade : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Present : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Present_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_Pve : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Pve_Chapter : Extensible { }
    [ProtoContract] public partial class Sm_Pve_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_Pve_OnePveRewards : Extensible { }
    [ProtoContract] public partial class Sm_Pve_Stage : Extensible { }
    [ProtoContract] public partial class Sm_Pvp : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Pvp_AfterBattleGetRewards : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_BattleRankChangeInfo : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Battle_Data : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Enemy : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Goods : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Hero : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_HeroIdAndLoc : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Info : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Market : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_PlayerInfo : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_PostRewards : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_RankInfo : Extensible { }
    [ProtoContract] public partial class Sm_Pvp_Record : Extensible { }
    [ProtoContract] public partial class Sm_ReinforceCd : Extensible { }
    [ProtoContract] public partial class Sm_Reinforce_OneClick : Extensible { }
    [ProtoContract] public partial class Sm_ReplaceWashAttrsResult : Extensible { }
    [ProtoContract] public partial class Sm_ResidencePojo : Extensible { }
    [ProtoContract] public partial class Sm_Residences : Extensible { public enum Action { } public enum Action_Res { } }
    [ProtoContract] public partial class Sm_ResourceBuy : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_ResourceBuy_Money : Extensible { }
    [ProtoContract] public partial class Sm_ResourcePoint : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_ResourcePointItem : Extensible { }
    [ProtoContract] public partial class Sm_SawmillPojo : Extensible { }
    [ProtoContract] public partial class Sm_Sawmills : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_ServerTime : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Sigin : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Sigin_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_SpecialCell : Extensible { }
    [ProtoContract] public partial class Sm_SpecialItem : Extensible { }
    [ProtoContract] public partial class Sm_SpecialItemExtInfo : Extensible { public enum KeyType { } }
    [ProtoContract] public partial class Sm_Storehouse : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_StorehousePojo : Extensible { }
    [ProtoContract] public partial class Sm_Tavern : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_Tavern_IdAndCount : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower : Extensible { public enum Action { } }
    [ProtoContract] public partial class Sm_TrialTower_BattleResult : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Battle_Data : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Enemy : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Goods : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Hero : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Item : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_LayerInfo : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_LayerInfoDetails : Extensible { }
    [ProtoContract] public partial class Sm_TrialTower_Market : Extensible { }
    [ProtoContract] public partial class Sm_WashResult : Extensible { }
}
