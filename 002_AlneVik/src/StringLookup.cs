/// <summary>
/// The SDK's string table: it holds no strings, so every id reads as an empty string.
/// </summary>
internal static class StringLookup {
    public static string Get(int id) {
        return "";
    }
}
