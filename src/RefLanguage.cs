/// <summary>
/// Plain record of ten public string fields, read field by field.
/// </summary>
public class RefLanguage {

    public string EN, KO, JP, CN, TI, IN,RU, VI, PO, GE;

}
