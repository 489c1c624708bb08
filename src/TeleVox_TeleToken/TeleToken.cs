using System;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace TeleVox_TeleToken
{
    /// <summary>
    /// TVTT dll lib wrapper class.
    /// </summary>
    public class TeleToken
    {
        #region TVTT define block

        /// <summary>
        /// Block numbers for the BlockNr argument of TVTT_CryptBlock. Each number gives a different
        /// cipher input under the same key.
        /// </summary>
        public const byte TVTT_BLOCK_A = 0;
        public const byte TVTT_BLOCK_B = 1;

        /// <summary>
        /// Direction values for the Direction argument of TVTT_CryptBlock. The two directions
        /// therefore build different cipher inputs for the same key and block.
        /// </summary>
        public const byte TVTT_PC2T = 0;
        public const byte TVTT_T2PC = 1;

        /// <summary>
        /// Four rows of 16 bytes: the table that TVTT_RandInit reads and TVTT_RandGetInit fills.
        /// </summary>
        public const byte TVTT_RAND_INIT_TBL_SIZE = 64;
        #endregion

        #region TVTT Status block
        ///<summary>no error</summary>
        public const byte TVTTS_OK = 0x00;

        /// <summary>invalid handle of token, send back with TVTT_FindToken</summary>
        public const ushort TVTTS_INVALID_HANDLE = 0x100;
        /// <summary>null pointer passed to dll</summary>
        public const ushort TVTTS_NULL_PTR = 0x200;
        /// <summary>one or more parameters passed to dll are outside of allowed range</summary>
        public const ushort TVTTS_BAD_PARAM = 0x300;
        /// <summary>too many tokens are opened by TVTT_FindToken</summary>
        public const ushort TVTTS_TOO_MANY_OPEN_TOKENS = 0x400;
        /// <summary>no driver is loaded</summary>
        public const ushort TVTTS_USB_DOES_NOT_EXIST = 0x500;
        /// <summary>no token discovered</summary>
        public const ushort TVTTS_TOKEN_NOT_FOUND = 0x600;
        /// <summary>timeout during communication</summary>
        public const ushort TVTTS_TIME_OUT = 0x700;
        /// <summary>session has expired</summary>
        public const ushort TVTTS_SEQ_EXPIRED = 0x800;
        /// <summary>operation not permitted for token (if token is already opened)</summary>
        public const ushort TVTTS_ALREADY_OPENED = 0x900;
        /// <summary>unknown error, FreeLibrary() is needed to detach TVTT dll</summary>
        public const ushort TVTTS_UNKNOWN_ERROR = 0x1000;
        /// <summary>could not load TVTT dll</summary>
        public const ushort TVTTS_DLL_INIT_FAILED = 0xFF00;

        /// <summary>no session opened</summary>
        public const byte TVTTS_NO_OPEN = 0x11;
        /// <summary>
        /// Like its neighbours, this token status fits in one byte, while the dll codes above all
        /// have a zero low byte.
        /// </summary>
        public const byte TVTTS_EXPIRED = 0x12;
        /// <summary>damaged token</summary>
        public const byte TVTTS_DAMAGED = 0x13;

        /// <summary>method or command not supported by token</summary>
        public const byte TVTTS_NOT_SUPPORTED = 0x21;
        /// <summary>token address outside of range</summary>
        public const byte TVTTS_OUT_OF_RANGE = 0x22;
        /// <summary>token address not protected</summary>
        public const byte TVTTS_PROTECTION_NOT_SUPPORTED = 0x23;

        /// <summary>no permission with password</summary>
        public const byte TVTTS_PASS_NOT_PERMITTED = 0x31;

        /// <summary>no permission to do method of command</summary>
        public const byte TVTTS_NOT_PERMITTED = 0x32;
        /// <summary>session expired because of exceeding number of accesses</summary>
        public const byte TVTTS_ACCESS_EXPIRED = 0x33;
        #endregion

        #region TVTT Info block
        /// <summary>TVTT ID number</summary>
        public const byte TVTTTI_ID = 0;
        /// <summary>non volatile memory size in bytes</summary>
        public const byte TVTTTI_NV_MEM_SIZE = 1;
        /// <summary>virtual memory size in bytes</summary>
        public const byte TVTTTI_RAM_SIZE = 2;
        /// <summary>memory protection section size in bytes</summary>
        public const byte TVTTTI_PROTECT_MEM_SIZE = 3;
        /// <summary>password table size in bytes</summary>
        public const byte TVTTTI_PASS_TABLE_SIZE = 4;
        /// <summary>number of bits used for passwords in table</summary>
        public const byte TVTTTI_BITS_PER_PASS = 5;
        /// <summary>number of counters implemented on token</summary>
        public const byte TVTTTI_COUNTERS = 6;
        /// <summary>number of bits used for counters</summary>
        public const byte TVTTTI_BITS_PER_COUNTER = 7;
        /// <summary>token specific info about implemented functions</summary>
        public const byte TVTTTI_EXT_VERSION = 8;
        /// <summary>table size in bytes for GetInfo</summary>
        public const byte TVTTTI_TABLE_SIZE = 9;

        #endregion

        #region TVTT Data block

        // Token data block definitions //

        /// <summary>command or return status to/from token</summary>
        public const byte TVTTD_CMD = 0, TVTTD_STATUS = 0;
        /// <summary>1. parameter</summary>
        public const byte TVTTD_PARAM1 = 1;
        /// <summary>2. parameter</summary>
        public const byte TVTTD_PARAM2 = 2;
        /// <summary>3. parameter</summary>
        public const byte TVTTD_PARAM3 = 3;
        /// <summary>authenticator</summary>
        public const byte TVTTD_AUTH = 4;

        #endregion

        #region TVTT Cmd block

        // Token command definitions //
        /// <summary>open session</summary>
        public const byte TVTTC_OPEN = 1;
        /// <summary>close session</summary>
        public const byte TVTTC_CLOSE = 2;
        /// <summary>format token</summary>
        public const byte TVTTC_FORMAT = 15;

        /// <summary>NvMem read</summary>
        public const byte TVTTC_NVMEM_READ = 17;
        /// <summary>NvMem write</summary>
        public const byte TVTTC_NVMEM_WRITE = 18;
        /// <summary>NvMem write protect</summary>
        public const byte TVTTC_NVMEM_WRITE_PROTECT = 19;
        /// <summary>NvMem protect</summary>
        public const byte TVTTC_NVMEM_PROTECT = 20;
        /// <summary>NvMem decrypt write</summary>
        public const byte TVTTC_NVMEM_DECRYPT_WRITE = 21;

        /// <summary>VMem read</summary>
        public const byte TVTTC_VMEM_READ = 0x91;
        /// <summary>VMem write </summary>
        public const byte TVTTC_VMEM_WRITE = 0x92;

        /// <summary>encrypt data block</summary>
        public const byte TVTTC_ENCRYPT = 33;
        /// <summary>decrypt data block</summary>
        public const byte TVTTC_DECRYPT = 34;

        public const byte TVTTC_CNT_READ = 49;
        public const byte TVTTC_CNT_INC_READ = 50;
        public const byte TVTTC_CNT_DEC_READ = 51;
        public const byte TVTTC_CNT_WRITE = 52;
        public const byte TVTTC_CNT_INC_ENCRYPT_READ = 53;
        public const byte TVTTC_CNT_WRITE_CONFIG = 54;
        public const byte TVTTC_CNT_SET_CONFIG = 55;
        public const byte TVTTC_CNT_CLR_CONFIG = 56;
        public const byte TVTTC_CNT_DECRYPT_WRITE = 57;
        public const byte TVTTC_PASS_WRITE = 65;
        public const byte TVTTC_PASS_WRITE_CONFIG = 66;
        public const byte TVTTC_PASS_SET_CONFIG = 67;
        public const byte TVTTC_PASS_CLR_CONFIG = 68;

        public const byte TVTTCS_CNT_WRITE = 0;
        public const byte TVTTCS_CNT_INC = 1;
        public const byte TVTTCS_CNT_DEC = 2;

        #endregion

        #region Token Configuration block
        //PassConfig
        /// <summary>token expires immediately</summary>
        public const byte TVTTPC0_TOKEN = 1 << 0;
        /// <summary>token expires immediately if password compare fails</summary>
        public const byte TVTTPC0_PASS_WRITE = 1 << 1;
        /// <summary>token expires immediately if config tries to flip bits</summary>
        public const byte TVTTPC0_PASS_CONFIG = 1 << 2;
        /// <summary>token expires immediately if mem read tries to read outside VMem</summary>
        public const byte TVTTPC0_MEM_READ = 1 << 3;
        /// <summary>token expires immediately if mem write tries to write outside defined window</summary>
        public const byte TVTTPC0_MEM_WRITE = 1 << 4;
        /// <summary>encrypt method not permitted</summary>
        public const byte TVTTPC0_ENCRYPT = 1 << 5;
        /// <summary>decrypt method not permitted</summary>
        public const byte TVTTPC0_DECRYPT = 1 << 6;
        /// <summary>decrypt write method not permitted</summary>
        public const byte TVTTPC0_DECRYPT_WRITE = 1 << 7;

        /// <summary>cnt read method not permitted</summary>
        public const byte TVTTPC1_CNT_READ = 1 << 0;
        /// <summary>cnt write method not permitted</summary>
        public const byte TVTTPC1_CNT_WRITE = 1 << 1;
        /// <summary>cnt configure operation not permitted</summary>
        public const byte TVTTPC1_CNT_CONFIG = 1 << 2;
        /// <summary>encrypt with password method not permitted</summary>
        public const byte TVTTPC1_ENCRYPT_PASS = 1 << 3;
        /// <summary>decrypt with password method not permitted</summary>
        public const byte TVTTPC1_DECRYPT_PASS = 1 << 4;
        /// <summary>cnt decrypt method not permitted</summary>
        public const byte TVTTPC1_CNT_ENCRYPT_PASS = 1 << 5;
        /// <summary>applies to TVTT_Set/ClearCnt, TVTT_Set/ClearPass, TVTT_NvMemProtect,...</summary>
        public const byte TVTTPC1_WRITE_ENABLED = 1 << 6;
        /// <summary>applies to TVTT_Set/ClearPassConfig, TVTT_Set/ClearCntConfig,...(pass or cnt configure operations enabled)</summary>
        public const byte TVTTPC1_CONFIG_ENABLED = 1 << 7;

        //CntConfig0
        /// <summary>counter write, TVTT_CntWrite,...</summary>
        public const byte TVTTCC0_WRITE = 1 << 0;
        /// <summary>counter read, TVTT_CntRead,TVTT_CntIncRead,...</summary>
        public const byte TVTTCC0_READ = 1 << 1;
        /// <summary>counter incremental read, TVTT_CntIncRead,...</summary>
        public const byte TVTTCC0_INC_READ = 1 << 2;
        /// <summary>counter decremental read, TVTT_CntDecRead,...</summary>
        public const byte TVTTCC0_DEC_READ = 1 << 3;
        /// <summary>counter incremental encrypt read, TVTT_CntIncEncryptRead,...</summary>
        public const byte TVTTCC0_INC_ENCRYPT_READ = 1 << 4;
        /// <summary>when decrementing, counter stops at zero; access expires</summary>
        public const byte TVTTCC0_STOP_AT_ZERO = 1 << 5;
        /// <summary>read counter value from NvMem at startup</summary>
        public const byte TVTTCC0_NVMEM_READ = 1 << 6;
        /// <summary>save counter value into NvMem after every increment/decrement</summary>
        public const byte TVTTCC0_NVMEM_WRITE = 1 << 7;

        //CntConfig1
        /// <summary>only ones found in Pass are changed in Cnt</summary>
        public const byte TVTTCC1_PASS = 1 << 0;
        /// <summary>encrypt from NvMem counter data and decrement it afterwards</summary>
        public const byte TVTTCC1_NVMEM_DECRYPT_WRITE = 1 << 1;
        /// <summary>(counter config operations not permitted)(applies only to write lock bits in cnt)</summary>
        public const byte TVTTCC1_CONFIG_ENABLED = 1 << 7;
        #endregion

        #region Help Wrapper
        /// <summary>
        /// Initialize runs from both constructors. The static one runs before first use of any
        /// static member, and the instance one runs on every construction.
        /// </summary>
        public TeleToken()
        {
            LicensingRuntime.ModuleInitializer.Initialize();
        }

        static TeleToken()
        {
            LicensingRuntime.ModuleInitializer.Initialize();
        }

        /// <summary>calculate data block checksum (for verification), DataB is updated</summary>
        public static void TVTT_Calc(byte[] DataA, ref byte[] DataB)
        {
            // DataA and DataB are 16-byte blocks. DataB[0..3] hold the command and three
            // parameters (TVTTD_CMD..TVTTD_PARAM3), and DataB[4..15] is the 12-byte authenticator
            // (TVTTD_AUTH) that this method overwrites.
            int k = 0;
            int i;
            // Start from all 0xFF, so that TVTT_Check, which folds the same bytes in again, ends
            // at all 0xFF for an unchanged block.
            for (i = 0; i < 12; i++)
                DataB[4 + i] = 0xFF;
            // Fold the 16 bytes of DataA round the 12 authenticator bytes. DataA[0] and DataA[12]
            // both land in DataB[4], and DataA[3] and DataA[15] both land in DataB[7].
            for (i = 0; i < 16; i++)
            {
                DataB[4 + k] ^= DataA[i];
                k = (k + 1) % 12;
            }
            // k is 4 here (16 mod 12), so the header bytes DataB[0..3] land in DataB[8..11].
            for (i = 0; i < 4; i++)
            {
                DataB[4 + k] ^= DataB[i];
                k = (k + 1) % 12;
            }
        }
        /// <summary>returns '0' if checksum is ok</summary>
        public static byte TVTT_Check(byte[] DataA, ref byte[] DataB)
        {
            // Same fold as TVTT_Calc, applied to the received authenticator instead of 0xFF. XOR
            // cancels every matching byte, so DataB[4..15] is changed in place. It ends as all
            // 0xFF only when DataA and the header match those given to TVTT_Calc. The received
            // authenticator is lost after this call.
            int k = 0;
            int i;
            for (i = 0; i < 16; i++)
            {
                DataB[4 + k] ^= DataA[i];
                k = (k + 1) % 12;
            }
            for (i = 0; i < 4; i++)
            {
                DataB[4 + k] ^= DataB[i];
                k = (k + 1) % 12;
            }
            // Returns 1 at the first authenticator byte that is not 0xFF; 0 means all twelve came
            // back.
            for (k = 0; k < 12; k++)
                if (DataB[4 + k] != 0xFF)
                    return 1;

            return 0;
        }

        /// <summary>
        /// SessionKey = rijndaelEncrypt(PassT, RandPC) XOR rijndaelEncrypt(PassPC, RandT). The
        /// result goes into the first 16 bytes of the caller's array, which must already hold at
        /// least 16 bytes; the four inputs are read as 16 bytes each.
        /// </summary>
        public static void TVTT_CalcSessionKey(ref byte[] SessionKey, byte[] PassPC, byte[] RandPC,
                                        byte[] PassT, byte[] RandT)
        {
            // Work on a copy, because rijndaelEncrypt takes the block by ref and the result is
            // read back from it; RandPC and RandT stay unchanged.
            byte[] Data = new byte[16];
            int i;
            for (i = 0; i < 16; i++)
                Data[i] = RandPC[i];
            rijndael.rijndaelEncrypt(PassT, ref Data);
            for (i = 0; i < 16; i++)
                SessionKey[i] = Data[i];
            for (i = 0; i < 16; i++)
                Data[i] = RandT[i];
            rijndael.rijndaelEncrypt(PassPC, ref Data);
            for (i = 0; i < 16; i++)
                SessionKey[i] ^= Data[i];
            // Clear the scratch block so the intermediate cipher output is not left in it.
            for (i = 0; i < 16; i++)
                Data[i] = 0;
        }

        /// <summary>
        /// XORs Block with a keystream made from Key, BlockNr and Direction under Pass. The same
        /// call with the same arguments therefore both encrypts and decrypts. Block must hold at
        /// least 16 bytes.
        /// </summary>
        public static void TVTT_CryptBlock(ref byte[] Block, uint Key, byte[] Pass, byte BlockNr, byte Direction)
        {
            byte[] Data = new byte[16];
            int i;

            // Key 0 means no session key, and Block is returned unchanged.
            if (Key == 0)
                return;

            for (i = 0; i < 16; i++)
                Data[i] = 0;

            // Only the low 24 bits of Key are used, low byte first. For example, 0x11223344 gives
            // Data[0..2] = 44 33 22, and 11 is dropped. A nonzero Key whose low 24 bits are zero
            // still passes the check above.
            Data[0] = (byte)Key;
            Key >>= 8;
            Data[1] = (byte)Key;
            Key >>= 8;
            Data[2] = (byte)Key;
            Data[3] = BlockNr;
            Data[4] = Direction;

            rijndael.rijndaelEncrypt(Pass, ref Data);

            for (i = 0; i < 16; i++)
            {
                Block[i] ^= Data[i];
                Data[i] = 0;
            }
        }

        #region TVTT Random functions

        /// <summary>
        /// Generator state shared by every caller in the process. It holds two 16-byte keys, a
        /// 128-bit counter, 32 pools of 16 bytes (RandRand), the next pool for each of 256 source
        /// numbers (RandRandNr), and an event count per pool (RandRandCnt).
        /// </summary>
        public static byte[] RandKeyA = new byte[16];
        public static byte[] RandKeyB = new byte[16];
        public static byte[] RandCnt = new byte[16];
        public static byte[] RandRand = new byte[32 * 16];
        public static byte[] RandRandNr = new byte[256];
        public static uint[] RandRandCnt = new uint[32];

        /// <summary>
        /// Init holds four 16-byte rows. Row 0 is the key that decrypts rows 1 to 3 in place, so
        /// the caller's rows 1 to 3 are changed. Pools and their counts are not reset.
        /// </summary>
        public static void TVTT_RandInit(ref byte[][] Init)
        {
            uint i;

            for (i = 1; i < 4; i++)
                rijndael.rijndaelDecrypt(Init[0], ref Init[i]);

            // i runs over table offsets 16..63 and is XORed into its own byte. Row 1 byte 0 gets
            // 16 and row 3 byte 15 gets 63; row 0 is left as is.
            for (i = 16; i < 64; i++)
                Init[i / 16][i % 16] ^= (byte)i;

            // Row 1 becomes key A, row 2 key B, and row 3 the counter.
            for (i = 0; i < 16; i++)
            {
                RandKeyA[i] = Init[1][i];
                RandKeyB[i] = Init[2][i];
                RandCnt[i] = Init[3][i];
            }

        }

        /// <summary>
        /// Each row comes from a separate TVTT_Rand call, and each call replaces both keys before
        /// the next.
        /// </summary>
        public static void TVTT_RandGetInit(ref byte[][] Init)
        {
            TVTT_Rand(ref Init[0]);
            TVTT_Rand(ref Init[1]);
            TVTT_Rand(ref Init[2]);
            TVTT_Rand(ref Init[3]);
        }

        /// <summary>
        /// Mixes one event (source SrcNr, 32-bit Data) into one pool. Successive events from one
        /// source go round all 32 pools in turn.
        /// </summary>
        public static void TVTT_Randomize(byte SrcNr, uint Data)
        {
            byte[] TmpData = new byte[16];
            byte[] RandTmp = new byte[16];
            int i;
            uint k;
            // The count stops at 0xFFFFFFFF instead of wrapping to 0, which would hold the pool
            // back from reseeding in TVTT_Rand.
            if (RandRandCnt[RandRandNr[SrcNr] & 0x1F] != 0xFFFFFFFF)
                RandRandCnt[RandRandNr[SrcNr] & 0x1F]++;
            // The offset must be taken before RandRandNr advances. For example, pool 31 gives k =
            // 496, and the source's next pool becomes 0.
            k = ((RandRandNr[SrcNr] & 0x1Fu) * 16u);
            RandRandNr[SrcNr] = (byte)((RandRandNr[SrcNr] + 1) & 0x1F);
            for (i = 0; i < 16; i++)
                TmpData[i] = 0;
            // Event block: SrcNr, then Data low byte first, and zeros for the rest.
            TmpData[0] = SrcNr;
            TmpData[1] = (byte)Data;
            Data >>= 8;
            TmpData[2] = (byte)Data;
            Data >>= 8;
            TmpData[3] = (byte)Data;
            Data >>= 8;
            TmpData[4] = (byte)Data;
            // The pool's current content is the key, and the encrypted event becomes its new
            // content.
            for (i = 0; i < 16; i++)
                RandTmp[i] = RandRand[i + k];
            rijndael.rijndaelEncrypt(RandTmp, ref TmpData);
            for (i = 0; i < 16; i++)
            {
                RandRand[i + k] = TmpData[i];
                TmpData[i] = 0;
            }
        }

        /// <summary>
        /// Writes 16 random bytes into Rand starting at offset, so Rand must hold at least offset +
        /// 16 bytes. Each call consumes three counter values: one for the output and two for the
        /// next keys.
        /// </summary>
        public static void TVTT_Rand(ref byte[] Rand, int offset)
        {
            int i;
            byte k;
            byte[] RndA = new byte[16];
            byte[] RndB = new byte[16];

            // Pool i feeds the keys once its count exceeds 2^i: pool 0 after 2 events, pool 5
            // after 33. The count is not reset, so from then on the pool is drained on every call.
            for (i = 0; i < 32; i++)
            {
                if (RandRandCnt[i] > (ulong)(1L << i))
                {
                    for (k = 0; k < 8; k++)
                    {
                        // The first half of the pool feeds key A and the second half key B, each
                        // zero-padded to 16 bytes. The pool bytes are cleared once taken.
                        RndA[k] = RandRand[k + i * 16];
                        RndB[k] = RandRand[k + 8 + i * 16];
                        RndA[k + 8] = 0;
                        RndB[k + 8] = 0;
                        RandRand[k + i * 16] = 0;
                        RandRand[k + 8 + i * 16] = 0;
                    }
                    rijndael.rijndaelEncrypt(RandKeyA, ref RndA);
                    rijndael.rijndaelEncrypt(RandKeyB, ref RndB);
                    for (k = 0; k < 16; k++)
                    {
                        RandKeyA[k] = RndA[k];
                        RandKeyB[k] = RndB[k];
                        RndA[k] = 0;
                        RndB[k] = 0;
                    }
                }
            }

            // The output is the counter encrypted under key A, then key B (in RndA), written at
            // offset.
            for (i = 0; i < 16; i++)
                RndA[i] = RandCnt[i];

            // 128-bit increment, low byte first. A byte carries into the next only when it wraps
            // to 0, so FF FF 00 becomes 00 00 01.
            RandCnt[0]++;
            for (i = 1; i < 16; i++)
            {
                if (RandCnt[i - 1] != 0)
                    break;
                RandCnt[i]++;
            }

            rijndael.rijndaelEncrypt(RandKeyA, ref RndA);
            rijndael.rijndaelEncrypt(RandKeyB, ref RndA);
            for (i = 0; i < 16; i++)
                Rand[i + offset] = RndA[i];

            // Two more counter values, encrypted the same way, become the next keys, so each
            // output uses fresh keys. For example, starting at 0, the output uses 0, the keys use
            // 1 and 2, and the counter ends at 3.
            for (i = 0; i < 16; i++)
                RndA[i] = RandCnt[i];

            RandCnt[0]++;
            for (i = 1; i < 16; i++)
            {
                if (RandCnt[i - 1] != 0)
                    break;
                RandCnt[i]++;
            }

            rijndael.rijndaelEncrypt(RandKeyA, ref RndA);
            rijndael.rijndaelEncrypt(RandKeyB, ref RndA);

            for (i = 0; i < 16; i++)
                RndB[i] = RandCnt[i];

            RandCnt[0]++;
            for (i = 1; i < 16; i++)
            {
                if (RandCnt[i - 1] != 0)
                    break;
                RandCnt[i]++;
            }

            rijndael.rijndaelEncrypt(RandKeyA, ref RndB);
            rijndael.rijndaelEncrypt(RandKeyB, ref RndB);

            for (i = 0; i < 16; i++)
            {
                RandKeyA[i] = RndA[i];
                RandKeyB[i] = RndB[i];
                RndA[i] = 0;
                RndB[i] = 0;
            }
        }
        /// <summary>
        /// Offset 0, so Rand must hold at least 16 bytes.
        /// </summary>
        public static void TVTT_Rand(ref byte[] Rand)
        {
            TVTT_Rand(ref Rand, 0);
        }
        #endregion

        #endregion

        #region TVTT External function interface

        public static uint GetLastError()
        {
            return LibWrap.GetLastError();
        }

        public static void SetLastError(uint dwErrCode)
        {
            LibWrap.SetLastError(dwErrCode);
        }

        /// <summary>get TVTT dll version number</summary>
        public static uint TVTT_GetVersion(ref uint Ver, ref uint SubVer, ref uint ApiVer)
        {
            return LibWrap.TVTT_GetVersion(ref Ver, ref SubVer, ref ApiVer);
        }

        /// <summary>
        /// transfer command/data to token and retransfer return data and status
        /// </summary>
        /// <param name="TokenH">token handle</param>
        /// <param name="TimeOut">time in microseconds for talking to the token (higher timeout is needed when generating session key)</param>
        /// <param name="OutKey">session key</param>
        /// <param name="OutDataA">command and its parameters to token</param>
        /// <param name="OutDataB">pointer to token command and token parameters checksum</param>
        /// <param name="InKey">pointer to session key generated by the token</param>
        /// <param name="InDataA">pointer to data received from token after command execution</param>
        /// <param name="InDataB">pointer to status and data received from token after command execution</param>
        public static uint TVTT_Talk(uint TokenH, uint TimeOut, uint OutKey,
                                     ref byte OutDataA, ref byte OutDataB,
                                     ref uint InKey, ref byte InDataA, ref byte InDataB)
        {
            return LibWrap.TVTT_Talk(TokenH, TimeOut, OutKey, ref OutDataA, ref OutDataB, ref InKey, ref InDataA, ref InDataB);
        }

        /// <summary>find token (RefreshToken function),
        /// FeatureTbl,ser PassTblSize is changed</summary>
        public static uint TVTT_FindToken(ref uint TokenH,
                                          uint TimeOut,
                                          uint OwnerID,
                                          byte OwnerMsk,
                                          byte Skip,
                                          ref uint FeatureTblSize,
                                          ref uint FeatureTbl)
        {
            return LibWrap.TVTT_FindToken(ref TokenH, TimeOut, OwnerID, OwnerMsk, Skip, ref FeatureTblSize, ref FeatureTbl);
        }

        /// <summary>open session</summary>
        public static uint TVTT_StartSession(uint TokenH, uint TimeOut)
        {
            return LibWrap.TVTT_StartSession(TokenH, TimeOut);
        }

        /// <summary>close session</summary>
        public static uint TVTT_EndSession(uint TokenH)
        {
            return LibWrap.TVTT_EndSession(TokenH);
        }

        /// <summary>on WinNT remove server, so the port could be used by other applications</summary>
        public static uint TVTT_FreeToken(uint TokenH)
        {
            return LibWrap.TVTT_FreeToken(TokenH);
        }

        /// <summary>read token serial number</summary>
        public static uint TVTT_GetSerialNr(uint TokenH, uint TimeOut, ref byte SerialNr)
        {
            return LibWrap.TVTT_GetSerialNr(TokenH, TimeOut, ref SerialNr);
        }

        #endregion
    }
}
