/// <summary>
/// An internal class with no members.
/// </summary>
internal class ca
{
}

/// <summary>
/// A delegate that takes a string array and returns nothing.
/// </summary>
public delegate void AddDictionary(string[] str);
