/*
 * Lazily created single instances of the two AES APIs the decryptors use. AesEncryptionApiFactory
 * takes IAesEncryption straight from InstanceCreator. AesEncryptionCppLikeApiFactory first fetches a
 * static key from IArchivDecryptNetApi and passes it when creating IAesEncryptionCppLike. After
 * the first call both return the cached object.
 */
namespace ArchivDecryptNet.Decryption
{
    using ArchivInterface;
    using ArchivInterface.Encryption;

    internal class AesEncryptionApiFactory
    {
        private static IAesEncryption _aesEncryptionApi;

        public static IAesEncryption GetInstance()
        {
            return _aesEncryptionApi ?? (_aesEncryptionApi = InstanceCreator.GetInstanceOf<IAesEncryption>());
        }
    }

    internal class AesEncryptionCppLikeApiFactory
    {
        private static IAesEncryptionCppLike _aesEncryptionApi;

        public static IAesEncryptionCppLike GetInstance()
        {
            if (_aesEncryptionApi == null)
            {
                // The key is fetched only on the first call; later calls reuse the instance built
                // with it.
                var staticKey = InstanceCreator.GetInstanceOf<IArchivDecryptNetApi>()
                                               .GetDecryptStaticKey();
                _aesEncryptionApi = InstanceCreator.GetInstanceOf<IAesEncryptionCppLike>(staticKey);
            }

            return _aesEncryptionApi;
        }
    }
}
