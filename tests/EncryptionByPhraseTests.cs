using Xunit;

public class EncryptionByPhraseTests
{
    // "Hid" with the phrase "a1" takes the keys '1', 'a', '1' (index 1, 0, then back to 1).
    // 'H'+'1'+33 = 154: case 0, 154^129 = 27, mark '0'^129 = 177.
    // 'i'+'a'+33 = 235 -> 75: case 1, 75^129 = 202, mark '1'^129 = 176.
    // 'd'+'1'+33 = 182 -> 22 -> 55: case 2, 55^129 = 182, mark '2'^129 = 179.
    private static readonly string Cipher = new string(new[] { (char)27, (char)177, (char)202, (char)176, (char)182, (char)179 });

    [Fact]
    public void Encrypt_CodesEachCharacterWithItsCaseMark()
    {
        Assert.Equal(Cipher, EncryptionByPhrase.Encrypt("Hid", "a1"));
    }

    [Fact]
    public void Decrypt_RestoresTheText()
    {
        Assert.Equal("Hid", EncryptionByPhrase.Decrypt(Cipher, "a1"));
    }

    [Fact]
    public void KeyStepsThroughThePhraseAndStartsAgain()
    {
        string half = EncryptionByPhrase.Encrypt("AA", "ab");
        Assert.Equal(half + half, EncryptionByPhrase.Encrypt("AAAA", "ab"));
        Assert.Equal("AAAA", EncryptionByPhrase.Decrypt(half + half, "ab"));
    }
}
