using System;

/// <summary>
/// One row of the skill sheet; the Int32 fields hold the sheet's numeric columns.
/// </summary>
public class RefSkill {

    public string SKILL_NAME;
    public Int32 SKILL_TYPE;                // 0 : 공격, 1 : 방어, 2 : 업글형
    public Int32 SKILL_RARE;                // Number of Rarity , took DataTableManager (RarityColor class )
    public Int32 SKILL_VALUE;               // Value of Skill
    public Int32 SKILL_SKILLNUM;            // Skills Number 
    public Int32 SKILL_COLDTIME;            // C.T
    public Int32 SKILL_F_COLDTIME;          // First C.T
    public Int32 SKILL_BUYTYPE;             // 0 : Def currency | 1 : Mythologger Shard 
    public Int32 SKILL_PRICE_BUY;           // Price for buying the skill
    public Int32 SKILL_PRICE_UPGRADE;       // Price for upgrading the skill
    public string SKILL_INFOR_F;
    public string SKILL_INFOR_B;
    public Int32 SKILL_ETC;                 // etc
    /// <summary>
    /// Index into refLanguage for the translated name, instead of using SKILL_NAME directly.
    /// </summary>
    public Int32 NAME_INT;                   // Language name 의 번호 (Global, 함수를 통해 값 접근)
}
