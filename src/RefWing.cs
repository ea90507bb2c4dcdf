using System;

/// <summary>
/// One row of the wing sheet.
/// </summary>
public class RefWing {

    public Int32 NAME_INT;              // Language name 의 번호 (Global, 함수를 통해 값 접근)
}
