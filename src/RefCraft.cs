using System;

/// <summary>
/// One crafting recipe: the item it makes and its three materials with the number of each.
/// </summary>
public class RefCraft {

    public Int32 C_GETITEMNUM;          // item number made, from 1, in the table of its category
    public Int32 C_M1, C_M2, C_M3;      // material numbers
    public Int32 C_M1_N, C_M2_N, C_M3_N;
}
