// Stand-in for the CodeStage Anti-Cheat Toolkit's obscured types: only the crypto keys the
// client sets at start; each type keeps the key it is given.
namespace CodeStage.AntiCheat.ObscuredTypes
{
    /// <summary>
    /// These structs hold no value and only record the key they are given. In the library, each
    /// obscured type stores its value encrypted, converts to and from its plain type, and uses the
    /// key for new instances.
    /// </summary>
    public struct ObscuredBool { public static byte CryptoKey { get; private set; } public static void SetNewCryptoKey(byte newKey) { CryptoKey = newKey; } }
    public struct ObscuredByte { public static byte CryptoKey { get; private set; } public static void SetNewCryptoKey(byte newKey) { CryptoKey = newKey; } }
    public struct ObscuredDecimal { public static long CryptoKey { get; private set; } public static void SetNewCryptoKey(long newKey) { CryptoKey = newKey; } }
    public struct ObscuredDouble { public static long CryptoKey { get; private set; } public static void SetNewCryptoKey(long newKey) { CryptoKey = newKey; } }
    public struct ObscuredFloat { public static int CryptoKey { get; private set; } public static void SetNewCryptoKey(int newKey) { CryptoKey = newKey; } }
    public struct ObscuredInt { public static int CryptoKey { get; private set; } public static void SetNewCryptoKey(int newKey) { CryptoKey = newKey; } }
    public struct ObscuredLong { public static long CryptoKey { get; private set; } public static void SetNewCryptoKey(long newKey) { CryptoKey = newKey; } }
    public struct ObscuredSByte { public static sbyte CryptoKey { get; private set; } public static void SetNewCryptoKey(sbyte newKey) { CryptoKey = newKey; } }
    public struct ObscuredShort { public static short CryptoKey { get; private set; } public static void SetNewCryptoKey(short newKey) { CryptoKey = newKey; } }
    public struct ObscuredUInt { public static uint CryptoKey { get; private set; } public static void SetNewCryptoKey(uint newKey) { CryptoKey = newKey; } }
    public struct ObscuredULong { public static ulong CryptoKey { get; private set; } public static void SetNewCryptoKey(ulong newKey) { CryptoKey = newKey; } }
    public struct ObscuredUShort { public static ushort CryptoKey { get; private set; } public static void SetNewCryptoKey(ushort newKey) { CryptoKey = newKey; } }
}
