namespace RepeatsAppService.Models.Results
{
    public partial class BaseResult
    {
        /// <summary>
        /// Session error codes the service puts in MessageCode (an int, so constants rather than an
        /// enum). Values as in the app's RepeatsApp.Models.ErrorCodes: 10000 no session id,
        /// 10005 security token invalid.
        /// </summary>
        public static class MessageCodes
        {
            public const int SessionIdNotFound = 10000;
            public const int SessionTokenMissMatch = 10005;
        }
    }
}
