/*
 * Thin wrapper over SecKeyChain. Add and remove turn any non-success status into a
 * KeyChainAccessException that carries the status, while load returns null for any non-success
 * status.
 */
using System;
using Security;

namespace LantaVo.iOS.Services.Security
{
    public class KeyChainRecordRepository
    {
        public void SaveRecord(SecRecord recordToStore)
        {
            var returnCode = SecKeyChain.Add(recordToStore);

            if (returnCode != SecStatusCode.Success)
            {
                throw new KeyChainAccessException(string.Format("Attempt to save record to keychain failed with status: {0}", returnCode));
            }
        }

        public SecRecord LoadRecord(SecRecord recordTemplate)
        {
            SecStatusCode returnCode;
            // Every failure status, not only item-not-found, gives null, so a failed query looks
            // the same as an empty keychain.
            var returnedRecord = SecKeyChain.QueryAsRecord(recordTemplate, out returnCode);

            if (returnCode != SecStatusCode.Success)
            {
                return null;
            }
            return returnedRecord;
        }

        public void ClearRecord(SecRecord recordTemplate)
        {
            var returnCode = SecKeyChain.Remove(recordTemplate);

            if (returnCode != SecStatusCode.Success)
            {
                throw new KeyChainAccessException(string.Format("Attempt to clear record from keychain failed with status: {0}", returnCode));
            }
        }
    }

    /// <summary>
    /// Thrown by SaveRecord and ClearRecord, with the failing status written into the message.
    /// </summary>
    public class KeyChainAccessException : Exception
    {
        public KeyChainAccessException(string message)
            : base(message)
        {
        }
    }
}
