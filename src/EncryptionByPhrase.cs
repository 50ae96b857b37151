/// <summary>
/// Turns each character into a pair: a shifted code and a wrap marker, both XORed with 129. Encrypt
/// and Decrypt both walk the phrase key backwards from its last character, cycling, so each pair
/// meets the key character that produced it.
/// </summary>
public static class EncryptionByPhrase
{
    private static int beginC_ = 33;
    private static int endC_ = 126;
    private static int keyXor = 129;

    public static string Encrypt(string content, string phraseKey)
    {
        char[] keyFile = phraseKey.ToCharArray();
        int currentKey_ = keyFile.Length;
        char[] result = new char[content.Length * 2];
        for (int i = 0; i < content.Length; i++)
        {
            currentKey_--;
            if (currentKey_ < 0)
            {
                currentKey_ = keyFile.Length - 1;
            }
            EncryptFunction(i, content[i], keyFile[currentKey_], result);
        }

        return new string(result);
    }
    public static string Decrypt(string content, string phraseKey)
    {
        char[] keyFile = phraseKey.ToCharArray();
        int currentKey_ = keyFile.Length;
        // An odd-length input's last character is dropped by the integer division.
        char[] result = new char[content.Length/2];
        for (int i = 0; i < content.Length/2; i++)
        {
            currentKey_--;
            if (currentKey_ < 0)
            {
                currentKey_ = keyFile.Length - 1;
            }
            DecryptFunction(i, content[i * 2], content[i * 2 + 1], keyFile[currentKey_], result);
        }

        return new string(result);
    }
    private static void EncryptFunction(int indexF, char cF, char cK, char[] result)
    {
        // With 'A' (65) and 'a' (97) the sum is 195, above 159, so it becomes 35 and the marker is
        // '1'.
        int sum = cF + cK + beginC_;

        if (sum > beginC_ + endC_)
        {
            sum -= (beginC_ + endC_ + 1);
            // With 'A' and 'A' the sum 163 wraps to 3, which is lifted to 36 and marked '2'.
            if (sum < beginC_)
            {
                //(Case - 2) - сумма кодов превысила максимальное значение таблицы и будет < beginC_
                sum += beginC_;
                result[indexF * 2 + 1] = (char)(50^keyXor);
            }
            else
            {
                //(Case - 1) - сумма кодов превысила максимальное значение таблицы и будет >= beginC_
                result[indexF * 2 + 1] = (char)(49^keyXor);
            }
        }
        else
        {
            //(Case - 0) - сумма кодов НЕ превысила максимальное значение таблицы
            result[indexF * 2 + 1] = (char)(48^keyXor);
        }
        result[indexF * 2] = (char)(sum^keyXor);
    }
    private static void DecryptFunction(int indexF, char cF, char cCase, char cK, char[] result)
    {
        int sum = cF^keyXor;
        // The marker picks what to add back: 160 for '1', 127 for '2' (undoing both the wrap and
        // the lift), and nothing for '0'.
        switch ((char)(cCase^keyXor))
        {
            case '1':
                sum += beginC_ + endC_ + 1;
                break;
            case '2':
                sum += endC_ + 1;
                break;
        }
        // For 35 with marker '1' and key 'a': 35 + 160 - 97 - 33 = 65, giving 'A' again.
        result[indexF] = (char)(sum - cK - beginC_);
    }
}
