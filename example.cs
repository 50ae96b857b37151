/*
 * Encrypts the first argument with the second as phrase, then prints the cipher and its
 * decryption.
 */
#:project src/Security.csproj

string cipher = EncryptionByPhrase.Encrypt(args[0], args[1]);
Console.WriteLine(cipher);
Console.WriteLine(EncryptionByPhrase.Decrypt(cipher, args[1]));
