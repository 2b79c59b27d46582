/*
 * Checks two values Startup derives with MD5: the salted password hash and the machine unique code
 * taken from the MachineGuid registry value when no UUID is found.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using EvriVio.InteractionForElectron;
using Microsoft.Win32;
using Xunit;

public class MachineCodeTests
{
    readonly Startup startup = new Startup();

    /// <summary>
    /// Lowercase hex MD5 of the UTF-8 bytes, the format both expected values use; any input gives
    /// 32 hex digits.
    /// </summary>
    static string Md5(string text)
    {
        using (var md5 = MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLower();
    }

    [Fact]
    public void PasswordIsHashedTwiceWithTheSalt()
    {
        // Non-ASCII characters are hashed as UTF-8, and the salt is appended to the first hex
        // digest before hashing again.
        Assert.Equal(Md5(Md5("密码abc") + "SALT_PLACEHOLDER"), startup.Md5stringbychar("密码abc").Result);
    }

    [Fact]
    public void UniqueCodeIsTheMd5OfTheMachineGuidWhereNoUuidIsFound()
    {
        const string cryptography = @"SOFTWARE\Microsoft\Cryptography";
        string guid = Guid.NewGuid().ToString();
        // A fresh GUID makes the expected code known; the finally block deletes it, with false
        // ignoring an absent value.
        using (var key = Registry.LocalMachine.CreateSubKey(cryptography))
            key.SetValue("MachineGuid", guid);
        try
        {
            Assert.Equal(Md5(guid), startup.GetWindowsUniqueCode(null).Result);
        }
        finally
        {
            using (var key = Registry.LocalMachine.CreateSubKey(cryptography))
                key.DeleteValue("MachineGuid", false);
        }
    }
}
