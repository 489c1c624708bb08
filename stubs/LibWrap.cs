// Stand-in for the TVTT token driver (the native dll that TeleToken wraps): a driver with no
// token attached. Finding a token answers TVTTS_TOKEN_NOT_FOUND, every call on a handle answers
// TVTTS_INVALID_HANDLE, and each call records its status for GetLastError.
namespace TeleVox_TeleToken
{
    internal static class LibWrap
    {
        private static uint lastError;

        private static uint Status(uint status)
        {
            lastError = status;
            return status;
        }

        public static uint GetLastError()
        {
            return lastError;
        }

        public static void SetLastError(uint dwErrCode)
        {
            lastError = dwErrCode;
        }

        /// <summary>Version of this stand-in: 1.0, API 1.</summary>
        public static uint TVTT_GetVersion(ref uint Ver, ref uint SubVer, ref uint ApiVer)
        {
            Ver = 1;
            SubVer = 0;
            ApiVer = 1;
            return Status(TeleToken.TVTTS_OK);
        }

        public static uint TVTT_Talk(uint TokenH, uint TimeOut, uint OutKey, ref byte OutDataA, ref byte OutDataB,
                                     ref uint InKey, ref byte InDataA, ref byte InDataB)
        {
            return Status(TeleToken.TVTTS_INVALID_HANDLE);
        }

        public static uint TVTT_FindToken(ref uint TokenH, uint TimeOut, uint OwnerID, byte OwnerMsk, byte Skip,
                                          ref uint FeatureTblSize, ref uint FeatureTbl)
        {
            TokenH = 0;
            return Status(TeleToken.TVTTS_TOKEN_NOT_FOUND);
        }

        public static uint TVTT_StartSession(uint TokenH, uint TimeOut)
        {
            return Status(TeleToken.TVTTS_INVALID_HANDLE);
        }

        public static uint TVTT_EndSession(uint TokenH)
        {
            return Status(TeleToken.TVTTS_INVALID_HANDLE);
        }

        public static uint TVTT_FreeToken(uint TokenH)
        {
            return Status(TeleToken.TVTTS_INVALID_HANDLE);
        }

        public static uint TVTT_GetSerialNr(uint TokenH, uint TimeOut, ref byte SerialNr)
        {
            return Status(TeleToken.TVTTS_INVALID_HANDLE);
        }
    }
}
