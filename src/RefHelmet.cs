using System;

/// <summary>
/// One row of the helmet sheet.
/// </summary>
public class RefHelmet {

    public Int32 NAME_INT;              // Language name 의 번호 (Global, 함수를 통해 값 접근)
}
