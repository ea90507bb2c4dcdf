using System;

public class RefWeapon {

	
    public string ITEM_NAME;
    public Int32 ITEM_NAME_INT;       // Language name 의 번호 (Global, 함수를 통해 값 접근)
    /// <summary>
    /// Byte fields only hold 0 to 255, so larger sheet values cannot be stored here.
    /// </summary>
    public byte ITEM_RARITY;          // Number of Rarity , took DataTableManager (RarityColor class )
    public Int32 ITEM_DAMAGE;         // DAMAGE
    public float ITEM_ATSPEED;        // Attacking Speed
    public Int32 ITEM_DPS;                 // Damage Per Second
    public byte ITEM_SP_NUM;          // Special Skills number
    public byte ITEM_SP_VALUE;        // Value of Special Skills
    public byte ITEM_TYPE;            // weapon type
    public Int32 ITEM_EF_TYPE;        // number of weapon effect.
    public Int32 ITEM_GLOW_TYPE;      // number of glow effect. 
    public Int32 ITEM_PRICE;          // price 
    public string ITEM_ETC;           // 기타 추가되었으면 좋겠다 하는 것 (String)
}
