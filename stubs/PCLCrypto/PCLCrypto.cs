// Replacement of PCLCrypto (not served on NuGet): the members Funzioni.Md5 calls, hashing for real with System.Security.Cryptography.
namespace PCLCrypto
{
    public enum HashAlgorithm
    {
        Md5
    }

    public interface IHashAlgorithmProvider
    {
        byte[] HashData(byte[] data);
    }

    public interface IHashAlgorithmProviderFactory
    {
        IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm);
    }

    public static class WinRTCrypto
    {
        public static IHashAlgorithmProviderFactory HashAlgorithmProvider { get; } = new Factory();

        private class Factory : IHashAlgorithmProviderFactory
        {
            /// <summary>
            /// The algorithm argument is ignored and MD5 is always given, whereas PCLCrypto opens
            /// the algorithm asked for.
            /// </summary>
            public IHashAlgorithmProvider OpenAlgorithm(HashAlgorithm algorithm) => new Md5Provider();
        }

        private class Md5Provider : IHashAlgorithmProvider
        {
            public byte[] HashData(byte[] data) => System.Security.Cryptography.MD5.HashData(data);
        }
    }

    public partial class Resource
    {
        public partial class String
        {
            public static int ApplicationName = 2130968576;
            public static int Hello = 2130968577;
        }
    }
}
