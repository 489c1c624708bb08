using System;
using System.Collections.Generic;
using System.Linq;
using NorvaRo.Licensing;
using TeleVox_TeleToken;
using WCFServiceWebRole1;
using Xunit;

// Compare codes, token helpers, the licence-service client and the service-call log.
public class LibraryTests
{
    [Fact]
    public void Compare_code_and_reduced_version()
    {
        Assert.Equal(28890, ProtectionExecute.CalcCompareCode(new List<int> { 5 }, "1.2.3", 0, 2));
        Assert.Equal("1.2", ProtectionExecute.ReducedVersion("1.2.3", 2));

        // The position picks the scale by swapping it to the front of the caller's list.
        List<int> scales = new List<int> { 7, 5 };
        // Getting 28890 again, as the single scale 5 did, shows that only the scale moved to the
        // front enters the result.
        Assert.Equal(28890, ProtectionExecute.CalcCompareCode(scales, "1.2.3", 1, 2));
        Assert.Equal(new List<int> { 5, 7 }, scales);
    }

    /// <summary>
    /// Gives sixteen consecutive byte values from first, e.g. Bytes(9) is 9 to 24, so keys and
    /// blocks in one test differ.
    /// </summary>
    static byte[] Bytes(int first)
    {
        return Enumerable.Range(first, 16).Select(i => (byte)i).ToArray();
    }

    [Fact]
    public void Rijndael_is_AES_128_in_place()
    {
        // FIPS-197, appendix C.1.
        byte[] block = Bytes(0).Select(b => (byte)(b * 0x11)).ToArray();
        rijndael.rijndaelEncrypt(Bytes(0), ref block);
        Assert.Equal("69C4E0D86A7B0430D8CDB78070B4C55A", BitConverter.ToString(block).Replace("-", ""));
        // Decrypting with the same key restores the plaintext in the same array.
        rijndael.rijndaelDecrypt(Bytes(0), ref block);
        Assert.Equal(Bytes(0).Select(b => (byte)(b * 0x11)), block);
    }

    [Fact]
    public void Checksum_CryptBlock_and_session_key()
    {
        byte[] data = Bytes(1);
        byte[] sum = new byte[16];
        sum[TeleToken.TVTTD_CMD] = TeleToken.TVTTC_ENCRYPT;
        TeleToken.TVTT_Calc(data, ref sum);
        // TVTT_Check takes its array by ref and may change it, so the first check gets a copy and
        // sum stays as computed for the second check.
        byte[] received = (byte[])sum.Clone();
        Assert.Equal(0, TeleToken.TVTT_Check(data, ref received));
        // Flipping the low bit of byte 7 must make the check return 1; 0 means the checksum
        // matches.
        data[7] ^= 1;
        Assert.Equal(1, TeleToken.TVTT_Check(data, ref sum));

        byte[] block = Bytes(40);
        TeleToken.TVTT_CryptBlock(ref block, 0x123456, Bytes(9), TeleToken.TVTT_BLOCK_A, TeleToken.TVTT_PC2T);
        Assert.NotEqual(Bytes(40), block);
        // Running CryptBlock again with the same counter, key, block and direction restores the
        // input, so one call both encrypts and decrypts.
        TeleToken.TVTT_CryptBlock(ref block, 0x123456, Bytes(9), TeleToken.TVTT_BLOCK_A, TeleToken.TVTT_PC2T);
        Assert.Equal(Bytes(40), block);

        byte[] pcSide = new byte[16], tokenSide = new byte[16];
        TeleToken.TVTT_CalcSessionKey(ref pcSide, Bytes(1), Bytes(2), Bytes(3), Bytes(4));
        // The token side passes the same four blocks with the two pairs swapped and must reach the
        // same session key.
        TeleToken.TVTT_CalcSessionKey(ref tokenSide, Bytes(3), Bytes(4), Bytes(1), Bytes(2));
        Assert.Equal(pcSide, tokenSide);
    }

    static void RandInit()
    {
        // Fixed seeds make the sequence repeatable, which the offset check relies on.
        byte[][] init = { Bytes(1), Bytes(2), Bytes(3), Bytes(4) };
        TeleToken.TVTT_RandInit(ref init);
    }

    [Fact]
    public void Rand_gives_fresh_blocks_and_the_same_block_at_an_offset()
    {
        RandInit();
        byte[] first = new byte[16], second = new byte[16];
        TeleToken.TVTT_Rand(ref first);
        TeleToken.TVTT_Rand(ref second);
        Assert.NotEqual(first, second);

        RandInit();
        byte[] shifted = new byte[20];
        // With offset 4 the first four bytes stay zero and the next 16 equal the first block drawn
        // after the same seeding.
        TeleToken.TVTT_Rand(ref shifted, 4);
        Assert.Equal(new byte[4], shifted.Take(4));
        Assert.Equal(first, shifted.Skip(4));
    }

    [Fact]
    public void Service_client_gets_the_stand_ins_refusals()
    {
        using (Ui.Service())
        {
            Service1Client client = new Service1Client();
            Assert.Equal(ErrorsCodes.NoUserCodeFind, client.Activate("P", "K", "C", "io", "pw", "chk"));
            Assert.Equal(ErrorsCodes.NoUserCodeFind, client.GetLicenseType("P", "K", "io", "pw", "chk").LicenseInfoErrorsCode);
            Assert.Equal(ErrorsCodes.NoUserCodeFind, client.GetModuleStatus("P", "K", "M", "C", "io", "pw", "chk").ModuleInfoErrorsCode);
            Assert.Equal(ErrorsCodes.TrialAlreadyExist, client.StartTrial("P", "C", "a@example.com", "io", "pw", "chk"));
            Assert.Equal(ErrorsCodes.NoNetworkLic, client.GetNetworkLicense("P", "K", "C", "io", "pw", "chk"));
            Assert.Empty(client.GetKnownTypes());
            client.Close();
        }
    }

    [Fact]
    public void Every_refusal_has_an_error_id_and_a_message()
    {
        // Each refusal name maps to an id by prefix, e.g. NoNetworkLic to ERR_NoNetworkLic, whose
        // text is TXT_ERR_NoNetworkLic.
        foreach (ErrorsCodes code in Enum.GetValues(typeof(ErrorsCodes)).Cast<ErrorsCodes>().Where(c => c != ErrorsCodes.OK))
            Assert.True(Enum.IsDefined(typeof(ProtTools.ErrId), "ERR_" + code), code.ToString());
        foreach (string id in Enum.GetNames(typeof(ProtTools.ErrId)))
            Assert.False(string.IsNullOrEmpty(Ui.Text("TXT_" + id)), id);
    }

    [Fact]
    public void Log_has_one_line_per_call_with_its_outcome()
    {
        LogService log = new LogService();
        log.Start("GetLicenseType");
        log.EndOK();
        log.Start("Activate");
        log.EndError("NoUserCodeFind");

        Assert.Equal(2, log.LogList.Count);
        Assert.Contains(" --- GetLicenseType --- OK --- ", log.LogList[0]);
        // An error line ends with the error text passed to EndError.
        Assert.Matches(" --- Activate --- ERR --- .* --- NoUserCodeFind$", log.LogList[1]);
    }
}
