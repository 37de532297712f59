/// <summary>
/// The obfuscator's string table. Its strings were lost with the decompilation,
/// so every id reads as an empty string.
/// </summary>
internal static class StringLookup {
    public static string Get(int id) {
        return cyx(id);
    }

    public static string cyx(int id) {
        return "";
    }
}
