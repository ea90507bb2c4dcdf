using System;

/// <summary>
/// One row of the skin sheet; rarity and buy type share their meaning with RefSkill.
/// </summary>
public class RefSkin {

    public string SKIN_NAME;
    public Int32 SKIN_RARE;             // Number of Rarity , took DataTableManager (RarityColor class )
    public Int32 SKIN_TYPE;             // skin type
    public Int32 SKIN_MSPEED;           // Move Speed
    public Int32 SKIN_SPNUM;            // Special Skill Number
    public Int32 SKIN_SPVAL;            // Special Skill Value
    public Int32 SKIN_BUYTYPE;          // 0 : Def currency | 1 : Mythologger Shard 
    public Int32 SKIN_PRICE;            // Skin Price
    public string SKIN_ETC;             // etc
    /// <summary>
    /// Index into refLanguage for the translated skin name.
    /// </summary>
    public Int32 NAME_INT;              // Language name 의 번호 (Global, 함수를 통해 값 접근)
}
